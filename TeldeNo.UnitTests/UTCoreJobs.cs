/*
 * Exercises the core scan, repair, reversal, configuration and logging singletons against the live
 * registry. Each test seeds registry keys or store entries, drives Scan, RepairManager or
 * ConfigurationManager, asserts on the registry or the reloaded store, and then deletes the tree
 * it seeded. Scan runs in the background, so the tests poll Scan.Instance.Running before they read
 * Errors. ScanAndRepair chains a one-section scan straight into RepairManager.RepairErrors. All
 * tests share the singletons' state, so each resets what it relies on, such as IgnoredErrors or
 * MostRecentRepairCollection, before use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

        // The parsers check only paths on a fixed drive; the tests' paths are on C:.
        static readonly FieldInfo HardDrives = typeof(RegistryScanSection).GetField("HardDrives", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Holds whatever list the fixture replaced. It is typed as object because it is only read
        /// and written back through reflection, and SetUp overwrites it before every test.
        /// </summary>
        object SavedHardDrives;

        [SetUp]
        public void SeedDriveC()
        {
            // Read before the overwrite, so TearDown can put back the exact value the class held,
            // even if that value is null.
            SavedHardDrives = HardDrives.GetValue(null);
            // GetValue and SetValue take null as their target because the field is static.
            HardDrives.SetValue(null, new List<string> { @"C:\" });
        }

        [TearDown]
        public void RestoreDrives()
        {
            // NUnit runs TearDown whenever SetUp has succeeded, so the drive list is restored even
            // after a failing test.
            HardDrives.SetValue(null, SavedHardDrives);
        }

        // Runs the section alone, then repairs every error it reports.
        static void ScanAndRepair(ScanSection Section)
        {
            // Cleared first, so errors that an earlier test stored as ignored do not carry over
            // into this scan.
            ConfigurationManager.Instance.Store.IgnoredErrors.Clear();
            // A one-element list limits the scan to the given section.
            Scan.Instance.Sections = new List<ScanSection> { Section };
            // Run returns while the scan is still going. The loop below polls Running every 50 ms
            // until it turns false.
            Scan.Instance.Run();
            while (Scan.Instance.Running) Thread.Sleep(50);
            // The reported errors become the repair list unchanged, so every reported error is
            // repaired.
            RepairManager.Instance.ErrorsToRepair = Scan.Instance.Errors;
            // A fresh collection keeps this run's repairs apart from those of earlier tests.
            RepairManager.Instance.MostRecentRepairCollection = new RepairCollection();
            RepairManager.Instance.RepairErrors();
        }

        /// <summary>
        /// The 30-second limit fails the test instead of letting it hang if Save or Load blocks.
        /// </summary>
        [Test, Timeout(30000)]
        public void SaveThenLoadKeepsSectionsIgnoredErrorsAndRepairs()
        {
            ConfigurationManager cm = ConfigurationManager.Instance;
            // One RegistryError serves both as the ignored error and as the error the repair
            // fixed, so both lists are checked against the same values.
            RegistryError err = new RegistryError { Hive = "HKEY_CURRENT_USER", Key = @"Software\UTCoreJobs", Value = "V", RepairAction = RegistryError.RepairActions.DeleteValue, Priority = Error.Priorities.Critical };
            RepairCollection rc = new RepairCollection();
            // Two backup bytes are enough to show that the array survives the round trip element
            // by element.
            rc.Repairs.Add(new RegistryRepair { ErrorRepaired = err, BackupFileData = new byte[] { 1, 2 } });
            cm.Store.Sections = new List<ScanSection> { new SharedDLLs() };
            cm.Store.IgnoredErrors = new List<Error> { err };
            cm.Store.Repairs = new List<RepairCollection> { rc };

            cm.Save();
            cm.Load();

            // Checks that the concrete ScanSection subclass, not just the base type, comes back
            // from Load.
            Assert.IsInstanceOf<SharedDLLs>(cm.Store.Sections[0]);
            Assert.AreEqual(err, cm.Store.IgnoredErrors[0]);
            // The repair is cast back to RegistryRepair to reach its BackupFileData.
            CollectionAssert.AreEqual(new byte[] { 1, 2 }, ((RegistryRepair)cm.Store.Repairs[0].Repairs[0]).BackupFileData);
        }

        [Test]
        public void ScanReportsSeededSharedDLLsAndRunMRU()
        {
            ConfigurationManager.Instance.Store.IgnoredErrors.Clear();
            // SharedDLLs keeps a DLL path as the value name, with a count as the data. The path
            // lies on C:, which SetUp seeded as the only drive, so the parser checks it.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs").SetValue(@"C:\UTCoreJobs\gone.dll", 1);
            RegistryKey mru = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\RunMRU");
            // Entry a, named by MRUList, whose data string the privacy section should report.
            mru.SetValue("a", @"notepad\1");
            mru.SetValue("MRUList", "a");

            // Both sections run in one scan, so Errors collects the findings of both.
            Scan.Instance.Sections = new List<ScanSection> { new SharedDLLs(), new PrivacyScan() };
            Scan.Instance.Run();
            while (Scan.Instance.Running) Thread.Sleep(50);

            // AreEquivalent ignores order but not count. Exactly these two Data strings must
            // appear, in either order.
            CollectionAssert.AreEquivalent(new[] { @"C:\UTCoreJobs\gone.dll", @"notepad\1" }, Scan.Instance.Errors.Select(E => E.Data));
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs");
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\RunMRU");
        }

        [Test]
        public void RepairDeletesKeyAndReverseBringsItBack()
        {
            // Seeds a key with one value, so the reversal can be checked by reading that value
            // back.
            Registry.CurrentUser.CreateSubKey(@"Software\UTCoreJobs\Broken").SetValue("Path", @"C:\gone.exe");
            RepairManager rm = RepairManager.Instance;
            // DeleteKey needs no Value, because the whole Broken key is the target.
            rm.ErrorsToRepair = new List<Error> { new RegistryError { Hive = "HKEY_CURRENT_USER", Key = @"Software\UTCoreJobs\Broken", RepairAction = RegistryError.RepairActions.DeleteKey } };
            rm.MostRecentRepairCollection = new RepairCollection();

            // The repair is recorded in MostRecentRepairCollection, which is then handed back for
            // reversal.
            rm.RepairErrors();
            Assert.IsNull(Registry.CurrentUser.OpenSubKey(@"Software\UTCoreJobs\Broken"));

            // ReverseRepairs works on RepairCollectionToReverse, so the collection just filled is
            // assigned there first.
            rm.RepairCollectionToReverse = rm.MostRecentRepairCollection;
            rm.ReverseRepairs();
            Assert.AreEqual(@"C:\gone.exe", Registry.CurrentUser.OpenSubKey(@"Software\UTCoreJobs\Broken").GetValue("Path"));
            // Deleting the parent tree also removes the restored Broken key.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\UTCoreJobs");
        }

        [Test]
        public void ParseFilePathKeepsUppercaseExtensions()
        {
            // Everything after the extension is dropped, and the extension keeps its case. For
            // example, C:\UT\A.EXE -run gives C:\UT\A.EXE.
            Assert.AreEqual(@"C:\UT\A.EXE", RegistryScanSection.ParseFilePath(@"C:\UT\A.EXE -run"));
            // A comma and icon index are dropped the same way: C:\UT\A.ICO,1 gives C:\UT\A.ICO.
            Assert.AreEqual(@"C:\UT\A.ICO", RegistryScanSection.ParseFilePath(@"C:\UT\A.ICO,1"));
        }

        [Test]
        public void ReverseKeepsEnvironmentReferencesOfExpandableValue()
        {
            // An ExpandString value holding an unexpanded %HOME% reference. The reversal must
            // write back this raw text, not its expansion.
            Registry.CurrentUser.CreateSubKey(@"Software\UTCoreJobs").SetValue("P", @"%HOME%\ut.exe", RegistryValueKind.ExpandString);
            RepairManager rm = RepairManager.Instance;
            rm.ErrorsToRepair = new List<Error> { new RegistryError { Hive = "HKEY_CURRENT_USER", Key = @"Software\UTCoreJobs", Value = "P", RepairAction = RegistryError.RepairActions.DeleteValue } };
            rm.MostRecentRepairCollection = new RepairCollection();
            rm.RepairErrors();
            rm.RepairCollectionToReverse = rm.MostRecentRepairCollection;
            rm.ReverseRepairs();

            // DoNotExpandEnvironmentNames reads the stored text as it is. Without it, GetValue
            // would expand %HOME% and the comparison could not show what was restored.
            Assert.AreEqual(@"%HOME%\ut.exe", Registry.CurrentUser.OpenSubKey(@"Software\UTCoreJobs").GetValue("P", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\UTCoreJobs");
        }

        [Test]
        public void MissingToolboxBitmapRepairKeepsTheClass()
        {
            const string Clsid = @"SOFTWARE\Classes\CLSID\{UTCoreJobs}";
            // The class key gets two subkeys: InprocServer32, which must stay, and
            // ToolboxBitmap32, which names a bitmap path under C:\UTCoreJobs.
            Registry.LocalMachine.CreateSubKey(Clsid + @"\InprocServer32").SetValue("", "ut.dll");
            Registry.LocalMachine.CreateSubKey(Clsid + @"\ToolboxBitmap32").SetValue("", @"C:\UTCoreJobs\gone.bmp");

            ScanAndRepair(new CustomControls());
            // The null-conditional gives null if the whole class key was deleted, which fails the
            // comparison. IgnoreCase lets the remaining subkey name come back in any case.
            Assert.That(Registry.LocalMachine.OpenSubKey(Clsid)?.GetSubKeyNames(), Is.EqualTo(new[] { "InprocServer32" }).IgnoreCase);
            Registry.LocalMachine.DeleteSubKeyTree(Clsid);
        }

        [Test]
        public void StaleAppPathFolderRepairKeepsTheExecutable()
        {
            const string App = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\UTCoreJobs.exe";
            // An App Paths entry whose default value names the executable and whose Path value
            // names a folder.
            RegistryKey k = Registry.LocalMachine.CreateSubKey(App);
            k.SetValue("", "ut.exe");
            k.SetValue("Path", @"C:\UTCoreJobs\gone");

            ScanAndRepair(new SoftwareLocations());
            // Only the default value, the executable, stays.
            CollectionAssert.AreEqual(new[] { "" }, Registry.LocalMachine.OpenSubKey(App)?.GetValueNames());
            Registry.LocalMachine.DeleteSubKeyTree(App);
        }

        [Test]
        public void ExceptionLoggerWritesTheLog()
        {
            // Thrown through a control's method, whose Mono wrapper frame carries no method.
            System.Windows.Forms.Button b = new System.Windows.Forms.Button();
            // The handler throws inside the Click event, so the exception passes through
            // PerformClick's frames before it reaches the catch.
            b.Click += (s, e) => { throw new InvalidOperationException(); };
            try { b.PerformClick(); }
            catch (Exception ex) { ExceptionLogger.LogExceptionDetail(ex); }

            // The log is read from the working directory. It is deleted before the asserts, so it
            // is removed even if they fail.
            string log = File.ReadAllText("pcmm2009.error.log");
            File.Delete("pcmm2009.error.log");
            StringAssert.Contains("Exception Type: System.InvalidOperationException", log);
            // The test method's own name must appear in the logged stack trace.
            StringAssert.Contains("ExceptionLoggerWritesTheLog()", log);
        }

    } // UTCoreJobs
    #endregion
}
