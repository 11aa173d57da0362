/*
 * Captures a registry key, or one of its values, as plain serializable data and writes it back
 * later. Loading splits the key's full name into hive, parent path segments and leaf name. It then
 * copies the chosen values with their kinds and, for a whole-key backup, recurses into every
 * subkey. Restore recreates the parent chain from the hive root, writes the values, then lets each
 * child backup restore itself the same way.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace TeldeNo.Core
{
    [Serializable]
    public class RegistryKeyBackup
    {
        public RegistryKeyBackup()
        { }

        public RegistryKeyBackup(RegistryKey Key)
        {
            LoadKey(Key, null);
        }

        public RegistryKeyBackup(RegistryKey Key, string ValueName)
        {
            LoadKey(Key, ValueName);
        }

        private void LoadKey(RegistryKey Key, string ValueName)
        {
            // The greedy match keeps the text after the last backslash, e.g.
            // "HKEY_CURRENT_USER\Software\A\B" gives "B".
            Name = Regex.Match(Key.Name, ".+\\\\(.+)").Groups[1].Value;
            Parents = new List<string>();

            // The lazy first match drops the hive, giving "Software\A\B". Each lazy match then
            // takes one segment ending in a backslash, so Parents becomes "Software" and "A", and
            // the leaf "B" is left out.
            foreach (System.Text.RegularExpressions.Match m in Regex.Matches(Regex.Match(Key.Name, ".+?\\\\(.+)").Groups[1].Value, @"(.+?\\)"))
            {
                Parents.Add(m.Groups[1].Value.Replace(@"\", ""));
            }

            // This is the text before the first backslash, e.g. "HKEY_CURRENT_USER"; Restore
            // accepts only that and HKEY_LOCAL_MACHINE.
            Hive = Regex.Match(Key.Name, @"(.+?)\\").Groups[1].Value;


            Values = new List<RegistryValue>();

            if (ValueName == null)
            {
                foreach (string s in Key.GetValueNames())
                {
                    // Values of Unknown kind are left out of a whole-key backup and so are not
                    // recreated by Restore. A single named value below is copied without this
                    // check.
                    if (Key.GetValueKind(s) != RegistryValueKind.Unknown)
                        Values.Add(new RegistryValue(Key, s));
                }
            }
            else if (ValueName != null)
            {
                Values.Add(new RegistryValue(Key, ValueName));
            }


            // Subkeys are captured only for whole-key backups. For a single value, Keys stays
            // null, and Restore checks for that.
            if (ValueName == null)
            {
                Keys = new List<RegistryKeyBackup>();
                foreach (string s in Key.GetSubKeyNames())
                {
                    RegistryKey k = null;
                    try
                    {
                        k = Key.OpenSubKey(s);
                    }
                    catch { throw new Exception("Unable to backup registry key!"); }

                    if (k != null)
                    {
                        Keys.Add(new RegistryKeyBackup(k));
                        k.Close();
                    }
                }
            }
        }

        public void Restore()
        {
            RegistryKey root;

            switch (Hive)
            {
                case "HKEY_LOCAL_MACHINE":
                    root = Registry.LocalMachine;
                    break;
                case "HKEY_CURRENT_USER":
                    root = Registry.CurrentUser;
                    break;
                default:
                    throw new Exception("Invalid Hive.");
            }

            RegistryKey current = root;
            foreach (string p in Parents)
            {
                // Each missing parent is created, so restore works even after the parent chain has
                // been removed. The parent above is closed once its child is open; closing the root
                // hive does nothing.
                RegistryKey Parent = current;
                current = current.CreateSubKey(p);
                Parent.Close();
            }


            // CreateSubKey opens the key if it already exists, so restoring over a surviving key
            // writes the saved values into it.
            RegistryKey restored = current.CreateSubKey(Name, RegistryKeyPermissionCheck.ReadWriteSubTree);
            current.Close();
            try
            {
                foreach (RegistryValue v in Values)
                {
                    // Each value is written with its saved kind, so binary, multi-string and
                    // expandable values keep their types.
                    restored.SetValue(v.Name, v.Data, v.Kind);
                }
            }
            finally
            {
                restored.Close();
            }

            if (Keys != null)
            {
                foreach (RegistryKeyBackup k in Keys)
                {
                    // Each child carries its own full path, so it restores itself from the root
                    // rather than under the restored key.
                    k.Restore();
                }
            }
        }

        public string Hive { get; set; }
        public string Name { get; set; }
        public List<string> Parents { get; set; }
        public List<RegistryValue> Values { get; set; }
        public List<RegistryKeyBackup> Keys { get; set; }


        [Serializable]
        public class RegistryValue
        {
            public string Name { get; set; }
            public RegistryValueKind Kind { get; set; }
            public Object Data { get; set; }

            public RegistryValue(RegistryKey Key, string Value)
            {
                Name = Value;
                Kind = Key.GetValueKind(Name);
                // Read unexpanded, so an expandable string keeps its %VAR% references on restore.
                Data = Key.GetValue(Name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            }
        }
    }
}
