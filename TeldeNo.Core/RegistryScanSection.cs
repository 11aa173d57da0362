/*
 * Base for registry scan sections, giving them a way to build RegistryError objects and to pull a
 * file or folder path out of registry text. The two parsers share one drive list, filled on the
 * first call with the roots of fixed drives. Both return "" for empty text, for text that the
 * system's default code page cannot hold unchanged, and for text not starting on a fixed drive.
 * Callers treat "" as nothing to check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Text.RegularExpressions;

namespace TeldeNo.Core
{
    [Serializable]
    public class RegistryScanSection : ScanSection
    {
        /// <summary>
        /// The list is static, so it is shared by all sections. It is filled once and never
        /// refreshed, so drives added after the first parse are not seen.
        /// </summary>
        static List<string> HardDrives;

        public RegistryError BuildRegistryError(Error.Priorities Priority, bool EnabledInDemo, string Location, string Data, string Hive, string Key, string Value, RegistryError.RepairActions Action, string Description)
        {
            RegistryError r = new RegistryError();
            r.Data = Data;
            r.EnabledInDemo = EnabledInDemo;
            r.Location = Location;
            r.Priority = Priority;
            r.Description = Description;
            r.Hive = Hive;
            r.Key = Key;
            r.Value = Value;
            r.RepairAction = Action;
            return r;
        }

        public static string ParseFilePath(string Data)
        {
            if (HardDrives == null)
            {
                HardDrives = new List<string>();
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.DriveType == DriveType.Fixed)
                        HardDrives.Add(d.Name);
                }
            }

            if (string.IsNullOrEmpty(Data))
                return "";

            // Round-tripping through the default code page changes any character it cannot
            // represent, and such strings are skipped.
            byte[] bytes = Encoding.Default.GetBytes(Data);
            string unicodeString = Encoding.Default.GetString(bytes);
            if (unicodeString != Data)
                return "";

            bool mayBeValid = false;
            foreach (string s in HardDrives)
            {
                // Drive names end in a backslash, e.g. "C:\", so "C:" alone or a relative path
                // does not pass.
                if (Data.ToUpper().StartsWith(s.ToUpper()))
                {
                    mayBeValid = true; break;
                }
            }

            if (mayBeValid == false)
                return "";

            // The following patterns strip trailing arguments one after another, e.g.
            // "C:\x\a.dll,-101" becomes "C:\x\a.dll" and "C:\x\a.exe %1" becomes "C:\x\a.exe".
            // Each applies only when its suffix ends the string.
            if (Regex.IsMatch(Data, @"(.+?(\.dll|\.exe|\.ocx|\.cpl)),\s*\-{0,1}[0-9]+$", RegexOptions.IgnoreCase))
            {
                Data = Regex.Match(Data, @"(.+?(\.dll|\.exe|\.ocx|\.cpl)),\s*\-{0,1}[0-9]+$", RegexOptions.IgnoreCase).Groups[1].Value;
            }

            if (Regex.IsMatch(Data, @"(.+?(\.com|\.exe))\s+\^\.[a-z]{1,4}$", RegexOptions.IgnoreCase))
            {
                Data = Regex.Match(Data, @"(.+?(\.com|\.exe))\s+\^\.[a-z]{1,4}$", RegexOptions.IgnoreCase).Groups[1].Value;
            }

            if (Regex.IsMatch(Data, @"(.+?(\.com|\.exe)),$", RegexOptions.IgnoreCase))
            {
                Data = Regex.Match(Data, @"(.+?(\.com|\.exe)),$", RegexOptions.IgnoreCase).Groups[1].Value;
            }

            if (Regex.IsMatch(Data, @"(.+?\.exe) -([^\.\\])+$", RegexOptions.IgnoreCase))
            {
                Data = Regex.Match(Data, @"(.+?\.exe) -([^\.\\])+$", RegexOptions.IgnoreCase).Groups[1].Value;
            }

            if (Regex.IsMatch(Data, @"(.+?(\.exe|\.dll|\.ico|\.cpl))\s*,[0-9]+$", RegexOptions.IgnoreCase))
            {
                Data = Regex.Match(Data, @"(.+?(\.exe|\.dll|\.ico|\.cpl))\s*,[0-9]+$", RegexOptions.IgnoreCase).Groups[1].Value;
            }

            if (Regex.IsMatch(Data, @"(.+?(\.dll|\.exe|\.ocx))\s+%[0-9]+$", RegexOptions.IgnoreCase))
            {
                Data = Regex.Match(Data, @"(.+?(\.dll|\.exe|\.ocx))\s+%[0-9]+$", RegexOptions.IgnoreCase).Groups[1].Value;
            }

            // The final match needs a drive, a file name with an extension of at most eight
            // characters, and then the end of the text, a dash, a slash, or a comma, space and
            // digit. Its first group is the path returned.
            if (Regex.IsMatch(Data, @"(([A-Z]{1,2}:\\([^<>:""/]+\\)*)[^<>:""/\\]+\.[^<>:""/\\]{1,8})\s*($|-|/|(,\s[0-9]))", RegexOptions.IgnoreCase))
                return Regex.Match(Data, @"(([A-Z]{1,2}:\\([^<>:""/]+\\)*)[^<>:""/\\]+\.[^<>:""/\\]{1,8})\s*($|-|/|(,\s[0-9]))", RegexOptions.IgnoreCase).Groups[1].Value;
            else
                return "";
        }

        public static string ParseFolderPath(string Data)
        {
            if (HardDrives == null)
            {
                HardDrives = new List<string>();
                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.DriveType == DriveType.Fixed)
                        HardDrives.Add(d.Name);
                }
            }

            if (string.IsNullOrEmpty(Data))
                return "";

            byte[] bytes = Encoding.Default.GetBytes(Data);
            string unicodeString = Encoding.Default.GetString(bytes);
            if (unicodeString != Data)
                return "";

            bool mayBeValid = false;
            foreach (string s in HardDrives)
            {
                if (Data.ToUpper().StartsWith(s.ToUpper()))
                {
                    mayBeValid = true; break;
                }
            }

            if (mayBeValid == false)
                return "";


            // Returns the first drive-rooted run of text with no <, >, colon, double quote or
            // forward slash after the drive, e.g. "C:\Apps\Tool" stays whole.
            if (Regex.IsMatch(Data, @"(([A-Z]{1,2}:\\([^<>:""/]+\\)*)[^<>:""/\\]+[^<>:""/]+)", RegexOptions.IgnoreCase))
                return Regex.Match(Data, @"(([A-Z]{1,2}:\\([^<>:""/]+\\)*)[^<>:""/\\]+[^<>:""/]+)", RegexOptions.IgnoreCase).Groups[1].Value;
            else
                return "";
        }

        public string GetRegistryStringValue(RegistryKey Key, string Value)
        {
            if (Key == null)
                return "";

            // A missing value gives the "" default, and a non-string value becomes its ToString
            // text.
            return Key.GetValue(Value, "").ToString();
        }
    }
}
