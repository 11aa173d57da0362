/*
 * Scans two machine-wide installer areas of the registry for entries that point at folders no
 * longer on disk, and reports each one as a repairable error. Run first walks every uninstall
 * subkey and reads its InstallLocation. When that value parses to a fixed-drive folder that does
 * not exist, the whole subkey is reported for deletion. Run then walks the value names of the
 * installer Folders key, where each name is itself a folder path, and reports each missing one for
 * deletion of that single value. Errors on the ignore list are dropped, and Cancel is checked
 * before each entry.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace TeldeNo.Core
{
    [Serializable]
    public class AddRemovePrograms : RegistryScanSection
    {
        public AddRemovePrograms()
        {
            Name = "Add/Remove Programs";
            Description = "Finds problems with Add/Remove Programs entries.";
            ID = new Guid("61548037-1276-4e24-bc3e-23a24d21d561");
        }

        public override void Run()
        {
            base.Run();

            try
            {
                // Only the names are kept here, and each entry is reopened by its full path below.
                // If the Uninstall key cannot be opened, OpenSubKey gives null and the call on it
                // throws. The outer handler then logs the exception, which ends the section,
                // including the Folders pass.
                string[] keys = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Uninstall").GetSubKeyNames();

                foreach (string s in keys)
                {
                    if (Cancel) return;

                    RegistryKey k = null;
                    // An entry that cannot be opened is skipped instead of ending the section.
                    try
                    {
                        k = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Uninstall" + "\\" + s);
                    }
                    catch
                    {
                        continue;
                    }
                    Data = @"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + s;
                    string installLocation = GetRegistryStringValue(k, "InstallLocation");
                    if (k != null) k.Close();
                    // An unset InstallLocation gives "" from GetRegistryStringValue.
                    // ParseFolderPath also returns "" for that, and for a path not on a fixed
                    // drive, so such entries are never reported.
                    string installLocationFolder = RegistryScanSection.ParseFolderPath(installLocation);

                    if (installLocationFolder != "")
                    {
                        if (Directory.Exists(installLocationFolder) == false)
                        {
                            // Location carries the full hive-prefixed path for display, while Hive
                            // and Key are kept separately so Repair can open them. Value is empty
                            // because DeleteKey removes the whole subkey.
                            RegistryError reg = this.BuildRegistryError(Error.Priorities.PC_Slowdown, true, @"HKEY_LOCAL_MACHINE\" + ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Uninstall" + "\\" + s, installLocation, "HKEY_LOCAL_MACHINE", ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Uninstall" + "\\" + s, "", RegistryError.RepairActions.DeleteKey, "Missing Install Source");
                            if (!IsOnIgnoreList(reg))
                                OnNewError(reg);
                        }
                    }
                }

                RegistryKey k2 = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Installer\Folders");
                foreach (string s in k2.GetValueNames())
                {
                    if (Cancel) return;

                    string installFolder = RegistryScanSection.ParseFolderPath(s);
                    Data = s;

                    // A name that fails to parse gives "" and is not checked.
                    if (installFolder != "" && Directory.Exists(installFolder) == false)
                    {
                        RegistryError reg = this.BuildRegistryError(Error.Priorities.PC_Slowdown, true, @"HKEY_LOCAL_MACHINE\" + ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Installer\Folders", s, "HKEY_LOCAL_MACHINE", ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Installer\Folders", s, RegistryError.RepairActions.DeleteValue, "Missing Installer Folder");
                        if (!IsOnIgnoreList(reg))
                            OnNewError(reg);
                    }
                }
            }
            catch (Exception ex) { if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex); }
        }
    }
}
