/*
 * Checks App Paths entries, each naming an executable in its default value and optionally a list
 * of folders in a Path value. Run reports a subkey for deletion when its executable path parses to
 * a missing file. Separately, it reports the Path value for deletion when any listed folder is
 * missing. Both checks use values read from the key once, and the subkey names are collected
 * before the parent key is closed.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace TeldeNo.Core
{
    [Serializable]
    public class SoftwareLocations : RegistryScanSection
    {
        public SoftwareLocations()
        {
            Name = "Software Locations";
            Description = "Finds errors related to specific software programs.";
            ID = new Guid("bae8003f-dd06-45a1-af7a-b097e93c866c");
        }

        public override void Run()
        {
            base.Run();

            try
            {
                RegistryKey appPaths = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\App Paths");
                // The names are copied first, so the parent key can be closed before each entry is
                // opened by its full path.
                string[] keys = appPaths.GetSubKeyNames();
                appPaths.Close();

                foreach (string s in keys)
                {
                    var k = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\App Paths" + "\\" + s);
                    Data = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + s;
                    // An empty name reads the key's default value; a missing key gives "" for both
                    // reads.
                    string installLocation = GetRegistryStringValue(k, "");
                    string path = GetRegistryStringValue(k, "Path");
                    if (k != null) k.Close();
                    // A literal "Default" Path is treated as having no folders.
                    if (path == "Default")
                        path = "";

                    string installLocationFile = RegistryScanSection.ParseFilePath(installLocation);

                    if (installLocationFile != "")
                    {
                        if (File.Exists(installLocationFile) == false)
                        {
                            // A missing executable deletes the whole subkey, Path value included,
                            // while a missing folder below deletes only Path; both can be reported
                            // for the same key.
                            RegistryError reg = this.BuildRegistryError(Error.Priorities.Security, true, @"HKEY_LOCAL_MACHINE\" + ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\App Paths" + "\\" + s, installLocation, "HKEY_LOCAL_MACHINE", ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\App Paths" + "\\" + s, "", RegistryError.RepairActions.DeleteKey, "Missing Software Reference");
                            if (!IsOnIgnoreList(reg))
                                OnNewError(reg);
                        }
                    }


                    // Environment references are expanded before splitting on semicolons, e.g.
                    // "%ProgramFiles%\A;C:\B" gives two folders. Empty pieces parse to "" and are
                    // skipped.
                    string pathExpanded = Environment.ExpandEnvironmentVariables(path);
                    string[] dirs = pathExpanded.Split(';');

                    foreach (string s2 in dirs)
                    {
                        string parsedFolder = RegistryScanSection.ParseFolderPath(s2);

                        if (parsedFolder != "")
                        {
                            if (Directory.Exists(parsedFolder) == false)
                            {
                                // A missing folder deletes only the Path value, so the executable
                                // entry is kept; the key is reported once, as that one repair
                                // covers every folder in the list.
                                RegistryError reg = this.BuildRegistryError(Error.Priorities.Security, true, @"HKEY_LOCAL_MACHINE\" + ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\App Paths" + "\\" + s, path, "HKEY_LOCAL_MACHINE", ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\App Paths" + "\\" + s, "Path", RegistryError.RepairActions.DeleteValue, "Missing Software Folder");
                                if (!IsOnIgnoreList(reg))
                                    OnNewError(reg);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex); }
        }
    }
}
