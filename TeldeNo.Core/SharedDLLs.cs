/*
 * Reports SharedDLLs entries whose file is gone. Each value name under the machine's SharedDLLs
 * key is parsed as a file path. A name that parses but does not exist on disk yields an error
 * whose repair deletes that value.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace TeldeNo.Core
{
    [Serializable]
    public class SharedDLLs : RegistryScanSection
    {
        public SharedDLLs()
        {
            Name = "Shared DLLs";
            Description = "Finds errors in the Shared DLLs registry section.";
            ID = new Guid("4bc152f9-f81a-489b-89dc-4fbfdf405384");
        }

        public override void Run()
        {
            base.Run();

            try
            {
                // If the key cannot be opened, the null key throws on the next call and the outer
                // handler logs it, so nothing is reported.
                RegistryKey k = Registry.LocalMachine.OpenSubKey(ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\SharedDLLs");

                foreach (string s in k.GetValueNames())
                {
                    // There is no Cancel check; a name that fails to parse becomes "" and, as in
                    // the other sections, is not checked, so paths not on a fixed drive are kept.
                    string data = RegistryScanSection.ParseFilePath(s);
                    Data = s;
                    if (data != "" && File.Exists(data) == false)
                    {
                        // Only the value name is used as the path; the value's data is never read.
                        RegistryError reg = this.BuildRegistryError(Error.Priorities.Stability_Slowdown, true, @"HKEY_LOCAL_MACHINE\" + ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\SharedDLLs", s, "HKEY_LOCAL_MACHINE", ScanSectionGeneral.SoftwareRoot + @"\Microsoft\Windows\CurrentVersion\SharedDLLs", s, RegistryError.RepairActions.DeleteValue, "Missing SharedDLL Entry");
                        if (!IsOnIgnoreList(reg))
                            OnNewError(reg);
                    }
                }
                k.Close();
            }
            catch (Exception ex) { if (ExceptionLogger.Enabled) ExceptionLogger.LogExceptionDetail(ex); }
        }
    }
}
