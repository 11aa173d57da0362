using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using NUnit.Framework;
using TeldeNo.Core;

namespace TeldeNo.UnitTests
{
    #region UTCoreJobs
    [TestFixture]
    public class UTCoreJobs
    { // UTCoreJobs

        [Test, Timeout(30000)]
        public void SaveThenLoadKeepsSectionsIgnoredErrorsAndRepairs()
        {
            ConfigurationManager cm = ConfigurationManager.Instance;
            RegistryError err = new RegistryError { Hive = "HKEY_CURRENT_USER", Key = @"Software\UTCoreJobs", Value = "V", RepairAction = RegistryError.RepairActions.DeleteValue, Priority = Error.Priorities.Critical };
            RepairCollection rc = new RepairCollection();
            rc.Repairs.Add(new RegistryRepair { ErrorRepaired = err, BackupFileData = new byte[] { 1, 2 } });
            cm.Store.Sections = new List<ScanSection> { new SharedDLLs() };
            cm.Store.IgnoredErrors = new List<Error> { err };
            cm.Store.Repairs = new List<RepairCollection> { rc };

            cm.Save();
            cm.Load();

            Assert.IsInstanceOf<SharedDLLs>(cm.Store.Sections[0]);
            Assert.AreEqual(err, cm.Store.IgnoredErrors[0]);
            CollectionAssert.AreEqual(new byte[] { 1, 2 }, ((RegistryRepair)cm.Store.Repairs[0].Repairs[0]).BackupFileData);
        }

        [Test]
        public void ScanReportsSeededSharedDLLsAndRunMRU()
        {
            ConfigurationManager.Instance.Store.IgnoredErrors.Clear();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs").SetValue(@"C:\UTCoreJobs\gone.dll", 1);
            RegistryKey mru = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\RunMRU");
            mru.SetValue("a", @"notepad\1");
            mru.SetValue("MRUList", "a");

            Scan.Instance.Sections = new List<ScanSection> { new SharedDLLs(), new PrivacyScan() };
            Scan.Instance.Run();
            while (Scan.Instance.Running) Thread.Sleep(50);

            CollectionAssert.AreEquivalent(new[] { @"C:\UTCoreJobs\gone.dll", @"notepad\1" }, Scan.Instance.Errors.Select(E => E.Data));
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs");
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\RunMRU");
        }

        [Test]
        public void RepairDeletesKeyAndReverseBringsItBack()
        {
            Registry.CurrentUser.CreateSubKey(@"Software\UTCoreJobs\Broken").SetValue("Path", @"C:\gone.exe");
            RepairManager rm = RepairManager.Instance;
            rm.ErrorsToRepair = new List<Error> { new RegistryError { Hive = "HKEY_CURRENT_USER", Key = @"Software\UTCoreJobs\Broken", RepairAction = RegistryError.RepairActions.DeleteKey } };
            rm.MostRecentRepairCollection = new RepairCollection();

            rm.RepairErrors();
            Assert.IsNull(Registry.CurrentUser.OpenSubKey(@"Software\UTCoreJobs\Broken"));

            rm.RepairCollectionToReverse = rm.MostRecentRepairCollection;
            rm.ReverseRepairs();
            Assert.AreEqual(@"C:\gone.exe", Registry.CurrentUser.OpenSubKey(@"Software\UTCoreJobs\Broken").GetValue("Path"));
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\UTCoreJobs");
        }

        [Test]
        public void ExceptionLoggerWritesTheLog()
        {
            // Thrown through a control's method, whose Mono wrapper frame carries no method.
            System.Windows.Forms.Button b = new System.Windows.Forms.Button();
            b.Click += (s, e) => { throw new InvalidOperationException(); };
            try { b.PerformClick(); }
            catch (Exception ex) { ExceptionLogger.LogExceptionDetail(ex); }

            string log = File.ReadAllText("pcmm2009.error.log");
            File.Delete("pcmm2009.error.log");
            StringAssert.Contains("Exception Type: System.InvalidOperationException", log);
            StringAssert.Contains("ExceptionLoggerWritesTheLog()", log);
        }

    } // UTCoreJobs
    #endregion
}
