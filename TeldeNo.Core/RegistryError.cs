/*
 * Describes one registry problem found by a scan and carries out its repair. The hive name, key
 * path and value name locate the problem, and the repair action decides whether the value or the
 * whole key is removed. Repair first snapshots what will be removed into a RegistryKeyBackup and
 * serializes it into the returned RegistryRepair; only then does it delete, so the change can be
 * reversed later. Equality compares only location and action, not priority, description or display
 * data.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace TeldeNo.Core
{
    [Serializable]
    public class RegistryError : Error
    {
        public RepairActions RepairAction { get; set; }

        public string Hive { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Joins the hive name and the key path, e.g. "HKEY_LOCAL_MACHINE" and "SOFTWARE\A" give
        /// "HKEY_LOCAL_MACHINE\SOFTWARE\A".
        /// </summary>
        public string FullKeyName { get { return Hive + @"\" + Key; } }

        public void OpenRegedit()
        {
            // Regedit opens at the key saved in LastKey; this throws if the Applets key is
            // missing. Regedit keeps it under SOFTWARE whatever root the scan reads.
            RegistryKey k = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets", true);
            RegistryKey k2 = k.CreateSubKey("Regedit");
            k2.SetValue("LastKey", "Computer\\" + Hive + "\\" + Key);

            System.Diagnostics.Process.Start("regedit.exe");
        }

        public override bool Equals(object obj)
        {
            if (obj is RegistryError)
            {
                RegistryError other = (RegistryError)obj;

                // String == is ordinal and case-sensitive, so keys that differ only in letter case
                // count as different errors.
                if (this.Hive == other.Hive && this.Key == other.Key && this.Value == other.Value && this.RepairAction == other.RepairAction)
                    return true; else return false;
            }
            else
                return false;
        }

        public override Repair Repair()
        {
            RegistryRepair r = new RegistryRepair();
            // Every registry repair is marked as needing a reboot, whatever it removes.
            r.RequiresReboot = true;
            r.RepairTime = DateTime.Now;
            r.ErrorRepaired = this;

            RegistryKey errorKey = null;
            // Only the two hive names used by the scan sections are accepted; any other throws
            // before anything is changed.
            switch (Hive)
            {
                case "HKEY_LOCAL_MACHINE":
                    errorKey = Registry.LocalMachine.OpenSubKey(Key);
                    break;
                case "HKEY_CURRENT_USER":
                    errorKey = Registry.CurrentUser.OpenSubKey(Key);
                    break;
                default:
                    throw new Exception("Invalid Hive.");
            }

            // A key that no longer exists opens as null. The repair then returns with no backup
            // and without being marked failed.
            if (errorKey != null)
            {
                RegistryKeyBackup backup = null;

                try
                {
                    // DeleteKey backs up the key with all its values and subkeys, while
                    // DeleteValue backs up only the named value. Any failure while reading marks
                    // the repair failed before anything is deleted, and the key is closed either
                    // way.
                    if (RepairAction == RegistryError.RepairActions.DeleteKey)
                        backup = new RegistryKeyBackup(errorKey);
                    if (RepairAction == RegistryError.RepairActions.DeleteValue)
                        backup = new RegistryKeyBackup(errorKey, Value);
                }
                catch
                {
                    r.Failed = true; return r;
                }
                finally
                {
                    errorKey.Close();
                }

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                // The backup is kept as a byte array, which RegistryRepair.Reverse later
                // deserializes and restores.
                formatter.Serialize(memoryStream, backup);

                r.BackupFileData = new byte[memoryStream.Length];
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                memoryStream.Read(r.BackupFileData, 0, (int)memoryStream.Length);
                memoryStream.Close();

                switch (RepairAction)
                {
                    case RegistryError.RepairActions.DeleteKey:
                        RegistryKey parentKey = Registry.LocalMachine;
                        // The greedy match takes everything before the last backslash as the
                        // parent path, e.g. "SOFTWARE\A\B" gives path "SOFTWARE\A" and key "B".
                        string path = Regex.Match(Key, @"(.+)\\").Groups[1].Value;
                        string key = Key.Replace(path + @"\", "");
                        switch (Hive)
                        {
                            case "HKEY_LOCAL_MACHINE":
                                parentKey = Registry.LocalMachine.OpenSubKey(path, true);
                                break;
                            case "HKEY_CURRENT_USER":
                                parentKey = Registry.CurrentUser.OpenSubKey(path, true);
                                break;
                            default:
                                throw new Exception("Invalid Hive.");
                        }

                        try
                        {
                            // Removes the key and everything below it. An error here marks the
                            // repair failed, but the backup has already been stored in the repair.
                            parentKey.DeleteSubKeyTree(key);
                            parentKey.Close();
                        }
                        catch { r.Failed = true; }
                        break;
                    case RegistryError.RepairActions.DeleteValue:
                        RegistryKey valueKey = Registry.LocalMachine;
                        switch (Hive)
                        {
                            case "HKEY_LOCAL_MACHINE":
                                try
                                {
                                    valueKey = Registry.LocalMachine.OpenSubKey(Key, true);

                                }
                                catch { r.Failed = true; return r; }
                                break;
                            case "HKEY_CURRENT_USER":
                                try
                                {
                                    valueKey = Registry.CurrentUser.OpenSubKey(Key, true);
                                }
                                catch { r.Failed = true; return r; }
                                break;
                            default:
                                throw new Exception("Invalid Hive.");
                        }

                        // The value is deleted only if its name is still present, so a value that
                        // is already gone leaves the repair unfailed.
                        bool valueFound = false;
                        foreach (string s in valueKey.GetValueNames())
                        {
                            if (s == Value)
                                valueFound = true;
                        }

                        if (valueFound)
                        {
                            try
                            {
                                valueKey.DeleteValue(Value);
                            }
                            catch { r.Failed = true; }
                        }
                        valueKey.Close();
                        break;
                }
            }
            return r;
        }

        public enum RepairActions
        {
            DeleteValue = 1, DeleteKey = 2
        }
    }
}
