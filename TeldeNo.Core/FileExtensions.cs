/*
 * Checks the current user's per-extension Open With lists against the program IDs registered under
 * the machine's Classes key. Run first collects every subkey name of the HKLM Classes key in
 * lowercase. Then, for each extension under the user's FileExts key, it reads the value names of
 * its OpenWithProgids subkey. A name that does not start with CLSID\ and has no matching program
 * ID, compared without case, is reported as an error whose repair deletes that one value.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace TeldeNo.Core
{
    [Serializable]
    public class FileExtensions : RegistryScanSection
    {
        public FileExtensions()
        {
            Name = "Program Associations";
            Description = "Finds errors with specific file extensions.";
            ID = new Guid("c042ceb1-2633-4a48-9423-344813266222");
        }

        public override void Run()
        {
            base.Run();
            try
            {
                RegistryKey FileExts = Registry.CurrentUser.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Explorer\FileExts");

                // Names are lowercased here and again at lookup, so the match ignores case.
                // List.Contains is a linear search, so each lookup makes one pass over all
                // registered names.
                string[] progIdHKLM = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Classes").GetSubKeyNames();
                List<string> allProgIds = new List<string>();
                foreach (string s in progIdHKLM)
                {
                    allProgIds.Add(s.ToLower());
                }

                foreach (string s in FileExts.GetSubKeyNames())
                {
                    // One extension that cannot be opened or read is skipped; the others are still
                    // scanned.
                    try
                    {
                        RegistryKey k = FileExts.OpenSubKey(s);
                        Data = @"HKEY_LOCAL_MACHINE\" + ScanSectionGeneral.SoftwareRoot + @"\Classes\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + s;

                        foreach (string s2 in k.GetSubKeyNames())
                        {
                            // Subkey names are compared exactly, so only a subkey spelled
                            // OpenWithProgids in this case is read.
                            if (s2 == "OpenWithProgids")
                            {
                                RegistryKey OpenWithProgids = k.OpenSubKey("OpenWithProgids");
                                foreach (string s3 in OpenWithProgids.GetValueNames())
                                {
                                    // Names beginning with CLSID\ are not looked up in the program
                                    // ID list, whatever their case.
                                    if (s3.StartsWith("CLSID\\", StringComparison.InvariantCultureIgnoreCase) == false)
                                    {
                                        if (allProgIds.Contains(s3.ToLower()) == false)
                                        {
                                            // Data shows the program ID followed by the extension
                                            // in brackets, e.g. "foo.bar (.txt)". Key points at
                                            // the OpenWithProgids subkey, so the repair removes
                                            // only this value and leaves the extension's other
                                            // settings in place.
                                            RegistryError reg = this.BuildRegistryError(Error.Priorities.Security, true, @"HKEY_CURRENT_USER\" + ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + s, s3 + " (" + s + ")", "HKEY_CURRENT_USER", ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\Explorer\FileExts" + "\\" + s + "\\OpenWithProgids", s3, RegistryError.RepairActions.DeleteValue, "Invalid File Extension Program ID");
                                            if (!IsOnIgnoreList(reg))
                                                OnNewError(reg);
                                        }
                                    }
                                }
                                OpenWithProgids.Close();
                            }
                        }
                        k.Close();
                    }
                    catch (Exception ex)
                    {
                        if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex);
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
