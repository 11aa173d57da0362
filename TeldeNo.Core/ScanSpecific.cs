/*
 * These scan sections each walk one fixed part of the registry or disk, turn every broken
 * reference they find into an error object, and pass it to OnNewError. The registry sections first
 * call base.Run, then drop any error that IsOnIgnoreList matches. Their work runs inside try
 * blocks that log exceptions through ExceptionLogger only when it is enabled, and most loops check
 * Cancel so a scan can stop early. Every registry path is built from
 * ScanSectionGeneral.SoftwareRoot. TempFiles instead sums directory sizes, and its TempFileError
 * repair empties those directories and returns a FileRepair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace TeldeNo.Core
{
    // The Custom Controls Scan Section
    [Serializable()]
    public class CustomControls : RegistryScanSection
    {
        /// <summary>
        /// Name and Description are display text; ID is a constant Guid, so every instance of this
        /// class carries the same one.
        /// </summary>
        public CustomControls()
        {
            Name = "Custom Controls";
            Description = "Finds problems with custom controls installed on your computer.";
            ID = new Guid("26748d40-3da2-4218-8f81-aaa5798eb947");
        }

        /// <summary>
        /// Runs four passes, each in its own try block, so an exception ends only that pass and the
        /// next still runs: Classes keys whose CLSID is unregistered, CLSID keys with a dangling
        /// ProgID or missing server files, AppID keys with a missing DllSurrogate, and TypeLib
        /// versions with a missing win32 file.
        /// </summary>
        public override void Run()
        {
            base.Run();

            try
            {
                // Pass one checks each key directly under Classes that has a CLSID subkey, and
                // flags it when that CLSID has no key of its own under Classes\CLSID.
                string[] ClassesList =
                    Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes").GetSubKeyNames();
                string[] CLSIDList =
                    Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID").GetSubKeyNames();
                // Registry key names are matched without regard to case, so the CLSID names are
                // lowercased once here and each candidate is lowercased at the comparison; a value
                // stored in upper case still matches a key stored in lower case.
                List<string> CLSIDListLower = new List<string>();

                foreach (string CLSIDItem in CLSIDList) CLSIDListLower.Add(CLSIDItem.ToLower());

                foreach (string ItemName in ClassesList)
                {
                    // Cancel is checked once per item, so a stop takes effect before the next key
                    // is opened, and errors already raised stay raised.
                    if (Cancel) break;

                    // If a listed key can no longer be opened, CurrentItem is null and the
                    // exception ends this whole pass, not just this item.
                    RegistryKey CurrentItem =
                        Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes")
                        .OpenSubKey(ItemName);
                    // Data is set to the key being read, then narrowed to its CLSID subkey once
                    // the value is in hand.
                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\" + ItemName;
                    // The second argument names the value to read, and "" is the key's default
                    // value; a result of "" means there is nothing to check.
                    string ControlCLSID = GetRegistryStringValue(CurrentItem.OpenSubKey("CLSID"), "");
                    CurrentItem.Close();
                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\" + ItemName + "\\CLSID";

                    if (ControlCLSID != "" && !CLSIDListLower.Contains(ControlCLSID.ToLower()))
                    {
                        // The first path and ItemName describe the finding, while the DeleteKey
                        // path handed with it is ItemName's own key, one level above the CLSID
                        // subkey that is shown.
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                    "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\" + ItemName + "\\CLSID", ItemName,
                                                                    "HKEY_LOCAL_MACHINE",
                                                                    ScanSectionGeneral.SoftwareRoot + "\\Classes\\" + ItemName, "",
                                                                    RegistryError.RepairActions.DeleteKey,
                                                                    "Invalid Custom Control Program ID");
                        // Only errors that IsOnIgnoreList does not match reach OnNewError, and
                        // every finding below follows this same pattern.
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged only when ExceptionLogger is enabled; otherwise it is
                // dropped silently and Run moves on to the next pass.
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }

            try
            {
                // Pass two works in the reverse direction: every CLSID key is checked for a ProgID
                // with no key under Classes, and for InprocServer32, ToolboxBitmap32 and
                // LocalServer32 files that do not exist.
                string[] CLSIDList =
                    Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID").GetSubKeyNames();
                string[] ClassesList =
                    Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes").GetSubKeyNames();
                List<string> ClassesListLower = new List<string>();

                // Class names are lowercased once here for the case-insensitive ProgID lookup
                // below.
                foreach (string ClassItem in ClassesList) ClassesListLower.Add(ClassItem.ToLower());

                foreach (string ItemName in CLSIDList)
                {
                    if (Cancel) break;

                    RegistryKey CurrentItem =
                        Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName);
                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName;
                    // Each of the four subkeys' default value is read before the key is closed,
                    // and a value that comes back empty makes its check below skip.
                    string InprocServerLocation = GetRegistryStringValue(CurrentItem.OpenSubKey("InprocServer32"), "");
                    string ToolboxBitmapLocation = GetRegistryStringValue(CurrentItem.OpenSubKey("ToolboxBitmap32"), "");
                    string LocalServerLocation = GetRegistryStringValue(CurrentItem.OpenSubKey("LocalServer32"), "");
                    string ProgID = GetRegistryStringValue(CurrentItem.OpenSubKey("ProgID"), "");
                    CurrentItem.Close();
                    // Quotes are stripped before the lookup, so a value stored as "Foo.Bar" with
                    // quotes is looked up as Foo.Bar.
                    ProgID = ProgID.Replace("\"", "");

                    // ParseFilePath turns each raw registry string into a file name to test; the
                    // checks below require a non-empty result, so only values that parse to a name
                    // can be flagged.
                    string InprocServerFileName = RegistryScanSection.ParseFilePath(InprocServerLocation);
                    string ToolboxBitmapFileName = RegistryScanSection.ParseFilePath(ToolboxBitmapLocation);
                    string LocalServerFileName = RegistryScanSection.ParseFilePath(LocalServerLocation);

                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName + "\\ProgID";

                    // A ProgID that names no key under Classes, compared without regard to case,
                    // is reported against its CLSID.
                    if (ProgID != "" && !ClassesListLower.Contains(ProgID.ToLower()))
                    {
                        // The ProgID and server findings delete the whole CLSID key; a missing
                        // toolbox bitmap deletes only its ToolboxBitmap32 subkey.
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                    "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName +
                                                                    "\\ProgID", ProgID,
                                                                    "HKEY_LOCAL_MACHINE",
                                                                    ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName, "",
                                                                    RegistryError.RepairActions.DeleteKey,
                                                                    "Invalid Custom Control Program ID");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }

                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName + "\\InprocServer32";

                    // File.Exists returns false for a directory, so an InprocServer32 entry that
                    // names a folder is reported as missing as well.
                    if (InprocServerFileName != "" && !File.Exists(InprocServerFileName))
                    {
                        // The error carries the raw InprocServer32 string, not the parsed file
                        // name, so the user sees the text as it is stored in the registry.
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                    "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName +
                                                                    "\\InprocServer32", InprocServerLocation,
                                                                    "HKEY_LOCAL_MACHINE",
                                                                    ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName, "",
                                                                    RegistryError.RepairActions.DeleteKey,
                                                                    "Missing Custom Control Component");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }

                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName +
                           "\\ToolboxBitmap32";

                    // This is the only finding in the pass whose repair path is the subkey itself
                    // rather than the CLSID key.
                    if (ToolboxBitmapFileName != "" && !File.Exists(ToolboxBitmapFileName))
                    {
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                    "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName +
                                                                    "\\ToolboxBitmap32", ToolboxBitmapLocation,
                                                                    "HKEY_LOCAL_MACHINE",
                                                                    ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName + "\\ToolboxBitmap32", "",
                                                                    RegistryError.RepairActions.DeleteKey,
                                                                    "Missing Custom Control Component");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }

                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName + "\\LocalServer32";

                    // A CLSID with several missing files yields one error per missing file, and
                    // the ProgID and server errors all name the same CLSID key for deletion.
                    if (LocalServerFileName != "" && !File.Exists(LocalServerFileName))
                    {
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                    "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName +
                                                                    "\\LocalServer32", LocalServerLocation,
                                                                    "HKEY_LOCAL_MACHINE",
                                                                    ScanSectionGeneral.SoftwareRoot + "\\Classes\\CLSID\\" + ItemName, "",
                                                                    RegistryError.RepairActions.DeleteKey,
                                                                    "Missing Custom Control Component");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }

            try
            {
                // Scan AppID classes
                string[] AppIDList =
                    Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\AppID").GetSubKeyNames();

                // Each AppID key's DllSurrogate is read as a named value on the key itself, not
                // from a subkey, and a key where it parses to an empty name is skipped.
                foreach (string ItemName in AppIDList)
                {
                    if (Cancel) break;

                    RegistryKey CurrentItem =
                        Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\AppID\\" + ItemName);
                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\AppID\\" + ItemName;
                    string ComponentLocation = GetRegistryStringValue(CurrentItem, "DllSurrogate");
                    CurrentItem.Close();

                    string FileName = RegistryScanSection.ParseFilePath(ComponentLocation);
                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\AppID\\" + ItemName + "\\DllSurrogate";

                    if (FileName != "" && !File.Exists(FileName))
                    {
                        // Here the path shown is the AppID key itself, and the repair deletes that
                        // whole AppID key.
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                    "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot +
                                                                    "\\Classes\\AppID\\" + ItemName, ComponentLocation,
                                                                    "HKEY_LOCAL_MACHINE",
                                                                    ScanSectionGeneral.SoftwareRoot + "\\Classes\\AppID\\" + ItemName, "",
                                                                    RegistryError.RepairActions.DeleteKey,
                                                                    "Missing Custom Control Component");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }

            try
            {
                // Scan TypeLib classes
                string[] TypeLibList =
                    Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\TypeLib").GetSubKeyNames();

                // Each TypeLib key is opened once and kept open while its versions are examined,
                // then closed after the inner loop.
                foreach (string ItemName in TypeLibList)
                {
                    if (Cancel) break;

                    RegistryKey CurrentItem =
                        Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Classes\\TypeLib\\" + ItemName);
                    Data = "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Classes\\TypeLib\\" + ItemName;
                    string[] TypeLibVersionList = CurrentItem.GetSubKeyNames();

                    foreach (string TypeLibVersion in TypeLibVersionList)
                    {
                        // Only subkeys containing a dotted number such as 1.0 are treated as
                        // versions; IsMatch is not anchored, so a name like 2.0a also passes.
                        if (System.Text.RegularExpressions.Regex.IsMatch(TypeLibVersion, @"[0-9]+\.[0-9]+") == true)
                        {
                            // ComponentLocation starts empty, so a version with no numeric locale,
                            // or with no win32 path under any of them, is never reported.
                            string ComponentLocation = "";
                            RegistryKey VersionKey = CurrentItem.OpenSubKey(TypeLibVersion);
                            string[] LocaleList = VersionKey.GetSubKeyNames();

                            // The loop stops at the first numeric locale whose win32 file is
                            // missing, so that path is the one reported below; otherwise the last
                            // locale's path is checked.
                            foreach (string Locale in LocaleList)
                            {
                                // Any name containing a digit counts as a locale, for example 0 or
                                // 409.
                                if (System.Text.RegularExpressions.Regex.IsMatch(Locale, @"[0-9]+") == true)
                                {
                                    // The win32 subkey's default value holds the library path, and
                                    // each numeric locale overwrites ComponentLocation in turn.
                                    ComponentLocation = GetRegistryStringValue(VersionKey.OpenSubKey(Locale).OpenSubKey("win32"), "");
                                    string LocaleFileName = RegistryScanSection.ParseFilePath(ComponentLocation);
                                    if (LocaleFileName != "" && !File.Exists(LocaleFileName)) break;
                                }
                            }
                            VersionKey.Close();

                            // The path is parsed again from whichever locale the loop ended on:
                            // with locales 0 (file present) and 9 (file missing), 9's path is
                            // reported; with 0 missing and 9 present, the loop stops at 0; with
                            // both present, nothing is reported.
                            string FileName = RegistryScanSection.ParseFilePath(ComponentLocation);

                            if (FileName != "" && !File.Exists(FileName))
                            {
                                // One error is raised per broken version, and the repair deletes
                                // that version key only, leaving the TypeLib key and its other
                                // versions alone.
                                RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                                            "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot +
                                                                            "\\Classes\\TypeLib\\" + ItemName + "\\" + TypeLibVersion,
                                                                            ComponentLocation, "HKEY_LOCAL_MACHINE",
                                                                            ScanSectionGeneral.SoftwareRoot + "\\Classes\\TypeLib\\" +
                                                                            ItemName + "\\" + TypeLibVersion, "",
                                                                            RegistryError.RepairActions.DeleteKey,
                                                                            "Missing Type Library");
                                if (!IsOnIgnoreList(NewError))
                                    OnNewError(NewError);
                            }
                        }
                    }
                    CurrentItem.Close();
                }
            }
            catch (Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }
        }

    }

    // Registry Startup Programs Scan Section
    [Serializable()]
    public class RegistryStartupPrograms : RegistryScanSection
    {
        /// <summary>
        /// ID is a constant Guid shared by every instance of this section.
        /// </summary>
        public RegistryStartupPrograms()
        {
            Name = "Startup Programs";
            Description = "Finds errors related to startup programs.";
            ID = new Guid("e1c813ee-f9ad-47f3-ac6f-e4d6caa55b4e");
        }

        /// <summary>
        /// Four Run and RunOnce keys are scanned, machine-wide first and then per-user. They share
        /// one try block, so an exception in one key skips the keys after it.
        /// </summary>
        public override void Run()
        {
            base.Run();

            try
            {
                // OpenSubKey returns null when the key is absent, and ScanStartupKey treats null
                // as nothing to scan.
                ScanStartupKey(Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows\\CurrentVersion\\Run"), "HKEY_LOCAL_MACHINE");
                ScanStartupKey(Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows\\CurrentVersion\\RunOnce"), "HKEY_LOCAL_MACHINE");
                ScanStartupKey(Registry.CurrentUser.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows\\CurrentVersion\\Run"), "HKEY_CURRENT_USER");
                ScanStartupKey(Registry.CurrentUser.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows\\CurrentVersion\\RunOnce"), "HKEY_CURRENT_USER");
            }
            catch (Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }
        }

        /// <summary>
        /// Hive is the root name that prefixes StartupKey.Name, and stripping "Hive\" gives the
        /// relative path the error needs; for example, HKEY_CURRENT_USER\SOFTWARE\...\Run becomes
        /// SOFTWARE\...\Run.
        /// </summary>
        private void ScanStartupKey(RegistryKey StartupKey, string Hive)
        {
            // Verify that there is a key before proceeding
            if (StartupKey == null) return;
            
            if (StartupKey.Name != null)
                Data = StartupKey.Name;
            else
                return;
            
            // This loop has no Cancel check, so every value in the key is tested once scanning has
            // started.
            foreach (string ValueName in StartupKey.GetValueNames())
            {
                // Every value is read as text, whatever its registry kind.
                string FilePath = StartupKey.GetValue(ValueName).ToString();
                string FileName = RegistryScanSection.ParseFilePath(FilePath);

                if (FileName != "" && !File.Exists(FileName))
                {
                    // Startup findings are Recommended rather than Critical and pass false where
                    // most other findings pass true. The repair deletes only the named value and
                    // leaves the Run key in place.
                    RegistryError NewError = BuildRegistryError(Error.Priorities.Recommended, false,
                                                                StartupKey.Name.Replace(Hive + "\\", ""), FilePath, Hive,
                                                                StartupKey.Name.Replace(Hive + "\\", ""), ValueName,
                                                                RegistryError.RepairActions.DeleteValue, "Missing Startup Program");
                    if (!IsOnIgnoreList(NewError))
                        OnNewError(NewError);
                }
            }

        }

    }

    /// <summary>
    /// This class only names and identifies the section; it does not override Run, so running it
    /// does whatever the base class's Run does.
    /// </summary>
    [Serializable()]
    public class HelpAndResources : RegistryScanSection
    {
        public HelpAndResources()
        {
            Name = "Help and Resources";
            Description = "Scans the Help and Resources areas in the Registry";
            ID = new Guid("771596ea-5aa1-4a9e-b719-4394d6f14ca8");
        }
    }

    /// <summary>
    /// This class only sets the section's name, description and ID; Run is inherited unchanged.
    /// </summary>
    [Serializable()]
    public class RegistryIntegrity : RegistryScanSection
    {
        public RegistryIntegrity()
        {
            Name = "Registry Integrity";
            Description = "Verifies that the registry integrity is in tact";
            ID = new Guid("92b6e91f-18e7-47d6-8b8f-b60f686355ef");
        }
    }

    // Privacy Issues Scan Section
    [Serializable()]
    public class PrivacyScan : RegistryScanSection
    {
        /// <summary>
        /// MruType selects how ScanMru reads a key. MRUList is its only member and the only case
        /// the switch handles.
        /// </summary>
        private enum MruType
        {
            MRUList
        };

        public PrivacyScan()
        {
            Name = "Privacy Scan";
            Description = "Clears 'Recent File Lists' and other privacy sensitive data.";
            ID = new Guid("0b99c571-4e7a-4175-a803-8e9227bd44df");
        }

        /// <summary>
        /// Only the Start menu Run box history is scanned, in a single try block.
        /// </summary>
        public override void Run()
        {
            base.Run();

            try
            {
                ScanMru("HKEY_CURRENT_USER",
                        Registry.CurrentUser.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows\\CurrentVersion\\Explorer\\RunMRU"),
                        "Start Menu 'Run' Box", MruType.MRUList);
            }
            catch (Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }
        }

        /// <summary>
        /// Each character of the MRUList value is taken as the name of a value to read; for
        /// example, "cab" reads values c, a and b in that order. Every entry collected becomes one
        /// finding.
        /// </summary>
        private void ScanMru(string Hive, RegistryKey Key, string Program, MruType MruType)
        {
            Dictionary<string, string> RecentlyUsedEntries = new Dictionary<string, string>();

            switch (MruType)
            {
                case MruType.MRUList:
                    // Key is used without a null check, so an absent RunMRU key or MRUList value
                    // throws here. Run's catch then logs it, and nothing is reported.
                    string MruListValue = Key.GetValue("MRUList").ToString();

                    foreach (char MruListCharacter in MruListValue)
                    {
                        string ValueName = MruListCharacter.ToString();

                        // A letter whose value is absent makes GetValue return null and ToString
                        // throw; a letter repeated in MRUList throws on Add. Both are swallowed by
                        // the catch below, so the first occurrence wins.
                        try
                        {
                            string FilePath = Key.GetValue(ValueName).ToString();
                            // The letter is the dictionary key, so a path listed under two letters
                            // is reported, and cleared, once for each.
                            RecentlyUsedEntries.Add(MruListCharacter.ToString(), FilePath);
                        }
                        catch
                        {
                            // Skip this value, as sometimes it doesn't actually exist.
                        }
                    }

                    break;
            }

            foreach (string MruLetter in RecentlyUsedEntries.Keys)
            {
                // Each entry is Recommended and named after Program, and its repair deletes that
                // single lettered value under the key's path relative to Hive.
                RegistryError NewError = BuildRegistryError(Error.Priorities.Recommended, true, Program + " Recent Files List",
                                                            RecentlyUsedEntries[MruLetter], Hive,
                                                            Key.Name.Replace(Hive + "\\", ""), MruLetter,
                                                            RegistryError.RepairActions.DeleteValue,
                                                            "Exposed Private Information");
                if (!IsOnIgnoreList(NewError))
                    OnNewError(NewError);
            }
        }
    }

    // Temp Files Section
    [Serializable()]
    public class TempFiles : ScanSection
    {
        /// <summary>
        /// ID is a constant Guid shared by every instance of this section.
        /// </summary>
        public TempFiles()
        {
            Name = "Temp Files";
            Description = "Removes unused temporary files to free up disk space.";
            ID = new Guid("fe130060-799b-4b3a-a823-9852019ae7dd");
        }

        /// <summary>
        /// Measures the TEMP directory and the internet cache, and raises a TempFileError for each
        /// one holding more than 1 MB. Unlike the registry sections, it calls no base.Run and
        /// checks no ignore list.
        /// </summary>
        public override void Run()
        {
            try
            {
                // If TEMP is unset, the null path makes Directory.GetFiles throw, and the catch
                // ends the whole scan, so the cache check is skipped too.
                string TempDir = Environment.GetEnvironmentVariable("TEMP");
                long TempDirSize = CalculateDirectorySize(TempDir);

                // The test is strictly greater than 1,048,576 bytes, so a directory of exactly
                // 1,048,576 bytes is not reported.
                if (TempDirSize > 1048576)
                {
                    // 1 Megabyte or more of Temp Files
                    TempFileError NewError = new TempFileError();
                    NewError.EnabledInDemo = false;
                    NewError.Location = "Windows Temporary Files Directory";
                    // FreeableMB is the byte count divided by 1,048,576 as a double; for example,
                    // 3,670,016 bytes gives 3.5, which "#.00" formats as 3.50 MB in Data.
                    NewError.FreeableMB = TempDirSize / (double) 1048576;
                    NewError.Data = NewError.FreeableMB.ToString("#.00") + " MB Space to Free";
                    NewError.Description = "Temporary Files Need to be Cleaned Up";
                    NewError.Directory = TempDir;
                    NewError.Priority = Error.Priorities.Recommended;
                    OnNewError(NewError);

                }

                string TempInternetFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
                // TempDirSize is reused for the second directory and replaced outright, not added
                // to.
                TempDirSize = CalculateDirectorySize(TempInternetFilesDir);

                if (TempDirSize > 1048576)
                {
                    // 1 Megabyte or more of Temp Internet Files
                    TempFileError NewError = new TempFileError();
                    NewError.EnabledInDemo = false;
                    NewError.Location = "Temporary Internet Files Directory";
                    NewError.FreeableMB = TempDirSize / (double) 1048576;
                    NewError.Data = NewError.FreeableMB.ToString("#.00") + " MB Space to Free";
                    NewError.Description = "Temporary Files Need to be Cleaned Up";
                    NewError.Directory = TempInternetFilesDir;
                    NewError.Priority = Error.Priorities.Recommended;
                    OnNewError(NewError);
                }
            }
            catch (Exception ex)
            {
                if(ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }
        }

        /// <summary>
        /// Sums file lengths recursively, the files at this level first and then each subdirectory.
        /// A file or subdirectory that throws inside the loops adds nothing, so the total can fall
        /// short of the real size. The top-level GetFiles and GetDirectories calls are outside any
        /// try, so an unreadable Path throws to the caller; one level down, that throw is caught
        /// and the subdirectory counts as zero.
        /// </summary>
        private long CalculateDirectorySize(string Path)
        {
            long Size = 0;

            foreach (string FileName in Directory.GetFiles(Path))
            {
                try
                {
                    // On Cancel the partial sum gathered so far is returned, and Run still
                    // compares that partial figure with the 1 MB limit.
                    if (base.Cancel) return Size;
                    Data = FileName;
					FileInfo file = new FileInfo(FileName);
					Size += file.Length;
                }
                catch
                {
                }
            }

            foreach (string DirectoryName in Directory.GetDirectories(Path))
            {
                try
                {
                    if (base.Cancel) return Size;
                    // Recursion depth follows the folder depth, and each level returns its own
                    // subtotal to be added here.
                    Size += CalculateDirectorySize(DirectoryName);
                }
                catch
                {
                }
            }

            return Size;
        }
    }

    [Serializable()]
    public class FileRepair : Repair
    {
        /// <summary>
        /// Marks every file repair as not reversible.
        /// </summary>
        public FileRepair()
        {
            CanBeReversed = false;
        }
    }

    // Temp File Error Type
    [Serializable()]
    public class TempFileError : Error
    {
        /// <summary>
        /// Two TempFileErrors are equal when their Directory strings match exactly, using ordinal,
        /// case-sensitive comparison; any other type, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is TempFileError)
            {
                TempFileError TempError = (TempFileError) obj;
                if (this.Directory == TempError.Directory) return true;
                    else return false;
            }
            else
                return false;
        }

        public string Directory { get; set; }
        public double FreeableMB { get; set; }

        /// <summary>
        /// The FileRepair record is filled in before anything is deleted. DeleteDirectory swallows
        /// each per-item failure, so the returned repair does not show whether anything was left
        /// behind, while an unreadable top directory throws before a repair is returned.
        /// </summary>
        public override Repair Repair()
        {
            FileRepair ThisRepair = new FileRepair();
            ThisRepair.ErrorRepaired = this;
            ThisRepair.RepairTime = DateTime.Now;
            ThisRepair.RequiresReboot = false;

            DeleteDirectory(Directory);

            return ThisRepair;
        }

        /// <summary>
        /// Empties Directory but keeps the directory itself: files go first, then each subdirectory
        /// is emptied recursively and removed.
        /// </summary>
        private void DeleteDirectory(string Directory)
        {
            // First Delete the Files
            foreach (string FileName in System.IO.Directory.GetFiles(Directory))
            {
                try
                {
                    File.Delete(FileName);
                }
                catch
                {
                }
            }

            // Then, Delete the Sub-Directories and their contents
            foreach (string SubDirectory in System.IO.Directory.GetDirectories(Directory))
            {
                try
                {
                    DeleteDirectory(SubDirectory);
                    // Directory.Delete without the recursive flag fails on a folder that is not
                    // empty, which is why the recursive call comes first. If a locked file
                    // survives inside, the folder stays and the catch moves on to the next one.
                    System.IO.Directory.Delete(SubDirectory);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// SoftwareRoot is the registry path under both HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER from
    /// which every scan path in these sections is built. It is a mutable static, so changing it
    /// redirects all later scans.
    /// </summary>
    public static class ScanSectionGeneral
    {
        public const bool ShowExceptions = false;
        public static string SoftwareRoot = "SOFTWARE";

        /// <summary>
        /// The order of this list is the order the sections are offered and run in.
        /// </summary>
        public static List<ScanSection> ScanSections = new List<ScanSection>()
                                                                         {
                                                                             new SoftwareLocations(),
                                                                             new RegistryIntegrity(),
                                                                             new WindowsFonts(),
                                                                             new HelpAndResources(),
                                                                             new SharedDLLs(),
                                                                             new RegistryStartupPrograms(),
                                                                             new AddRemovePrograms(),
                                                                             new FileExtensions(),
                                                                             new TempFiles(),
                                                                             new DeepScan(),
                                                                             new CustomControls(),
                                                                             new PrivacyScan()
                                                                         };
    }

	[Serializable()]
    public class DeepScan : RegistryScanSection
    {
        public DeepScan()
        {
            Name = "Deep Scan";
            Description = "Performs a deep scan to find errors not covered by other sections.";
            ID = new Guid("5cb4b9a2-c21c-414f-a560-f865dbfbc33e");
        }

        /// <summary>
        /// Starts a recursive walk at HKEY_LOCAL_MACHINE\SoftwareRoot. The single try block means
        /// an exception anywhere in the walk ends the whole scan.
        /// </summary>
        public override void Run()
        {
            base.Run();

            try
            {
                ScanKey(Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot));
            } catch(Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }
        }

        /// <summary>
        /// Works depth-first: it tests this key's own string values, then recurses into each
        /// subkey, closing the subkey once its whole subtree is done.
        /// </summary>
        private void ScanKey(RegistryKey Key)
        {
            Data = Key.Name;

            // Areas already covered by other sections are skipped, together with everything
            // beneath them, by a case-insensitive substring test on the full key name. Substring
            // matching also skips siblings that share a prefix, such as
            // CurrentVersion\RunServices.
            if (Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\CLASSES") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\RUN") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\RUNONCE") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS NT\\CURRENTVERSION\\FONTS") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\APP PATHS") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\SHAREDDLLS") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\UNINSTALL") ||
                Key.Name.ToUpper().Contains("HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot.ToUpper() + "\\MICROSOFT\\WINDOWS\\CURRENTVERSION\\INSTALLER"))
                return;


            foreach (string ValueName in Key.GetValueNames())
            {
                // Cancel is checked before each value, and the subkey loop below checks it again,
                // so a stop unwinds the recursion quickly.
                if (Cancel) return;

                RegistryValueKind ValueKind = Key.GetValueKind(ValueName);

                // Only String and ExpandString values are tested, and GetValue returns an
                // ExpandString with its environment variables already expanded.
                if (ValueKind == RegistryValueKind.String || ValueKind == RegistryValueKind.ExpandString)
                {
                    string FilePath = Key.GetValue(ValueName).ToString();
                    string FileName = RegistryScanSection.ParseFilePath(FilePath);

                    // A value naming an existing directory passes here too, unlike the other
                    // sections, which test File.Exists only.
                    if(FileName != "" && !System.IO.File.Exists(FileName) && !System.IO.Directory.Exists(FileName))
                    {
                        // The hive is fixed to HKEY_LOCAL_MACHINE to match the walk's root, and
                        // the key path is Key.Name without that prefix; the repair deletes just
                        // this value.
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, true,
                                                      Key.Name, FilePath, "HKEY_LOCAL_MACHINE",
                                                      Key.Name.Replace("HKEY_LOCAL_MACHINE\\", ""), ValueName,
                                                      RegistryError.RepairActions.DeleteValue,"Missing or Invalid File or Component");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }
                }
            }

            foreach (string SubKeyName in Key.GetSubKeyNames())
            {
                if (Cancel) break;

                // A subkey that cannot be opened, for example because access is denied, is left
                // null and skipped instead of ending the walk.
                RegistryKey SubKey = null;
                try
                {
                    SubKey = Key.OpenSubKey(SubKeyName);
                }
                catch
                {
                }

                if (SubKey != null)
                {
                    ScanKey(SubKey);
                    SubKey.Close();
                }
            }
        }
    }

    [Serializable()]
    public class WindowsFonts : RegistryScanSection
    {
        public WindowsFonts()
        {
            Name = "Windows Fonts";
            Description = "Scans the Windows Fonts section of the registry.";
            ID = new Guid("c8e8d486-1048-4ee4-8d05-cb6f20ca858b");
        }

        public override void Run()
        {
            base.Run();

            try
            {
                // An absent Fonts key leaves Key null, so the first GetValueNames throws into the
                // catch and nothing is reported.
                RegistryKey Key = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");

                // Bare font file names are resolved against WINDIR plus \fonts\; for example,
                // arial.ttf becomes C:\Windows\fonts\arial.ttf when WINDIR is C:\Windows.
                string WinDir = System.Environment.GetEnvironmentVariable("WINDIR");
                WinDir += "\\fonts\\";

                foreach (string ValueName in Key.GetValueNames())
                {
                    string FilePath = Key.GetValue(ValueName).ToString();
                    // Only values containing ":\" count as full paths. Anything else, including a
                    // relative path such as sub\x.ttf, is joined to the fonts folder.
                    if (!FilePath.Contains(":\\")) FilePath = WinDir + FilePath;
                    string FileName = RegistryScanSection.ParseFilePath(FilePath);

                    // The loop has no Cancel check, so a stop request takes effect only after
                    // every font value has been tested.
                    if (FileName != "" && !System.IO.File.Exists(FileName))
                    {
                        // The display text quotes the possibly rebuilt FilePath rather than the
                        // raw value, and the repair deletes only this font's value from the Fonts
                        // key.
                        RegistryError NewError = BuildRegistryError(Error.Priorities.Critical, false,
                                                      "HKEY_LOCAL_MACHINE\\" + ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows NT\\CurrentVersion\\Fonts", "The font '" + FilePath + "' is missing.",
                                                      "HKEY_LOCAL_MACHINE", ScanSectionGeneral.SoftwareRoot + "\\Microsoft\\Windows NT\\CurrentVersion\\Fonts", ValueName,
                                                      RegistryError.RepairActions.DeleteValue, "Missing Windows Font");
                        if (!IsOnIgnoreList(NewError))
                            OnNewError(NewError);
                    }

                }
            }
            catch (Exception ex)
            {
                if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
            }
        }
    }
}
