/*
 * Drives two windows on an STA thread and pumps the message loop until each finishes its
 * background work. One test activates a key in LicensingWindow and checks that the window ends by
 * showing the unregistered state. The other lets PerformingModificationWindow repair a seeded
 * SharedDLLs value. It then reloads the saved store and reverses the recorded repair to bring the
 * value back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using TeldeNo.Core;
using TelreVia.Licensing;
using TelreVia.UI.Refined;

namespace TeldeNo.UnitTests
{
    #region UTLicensingAndRepairWindows
    [TestFixture, Apartment(ApartmentState.STA)]
    public class UTLicensingAndRepairWindows
    { // UTLicensingAndRepairWindows

        /// <summary>
        /// DoEvents lets the window's UI updates run on this thread. Done is checked every 20 ms,
        /// and the wait gives up after 30 seconds, leaving the caller's asserts to report a
        /// timeout.
        /// </summary>
        private static void PumpUntil(Func<bool> Done)
        {
            DateTime Until = DateTime.Now.AddSeconds(30);
            while (!Done() && DateTime.Now < Until) { Application.DoEvents(); Thread.Sleep(20); }
        }

        [Test]
        public void ActivateEndsUnregistered()
        {
            // The license server cannot be reached, so the synchronization fails in License's catch.
            LicensingWindow w = new LicensingWindow();
            w.Show();
            w.Controls["LicenseKey"].Text = "UT-KEY-0000";
            ((Button)w.Controls["ActivateKey"]).PerformClick();
            // ActivateKey becoming enabled again marks the end of the activation attempt.
            PumpUntil(() => w.Controls["ActivateKey"].Enabled);
            Assert.IsFalse(LicenseManager.Instance.Current.PremiumValid);
            StringAssert.Contains("unregistered", w.Controls["ActivationResult"].Text);
            StringAssert.StartsWith("Unregistered Version", w.Controls["LicenseState"].Text);
            // Marked as a scheduled close, so Close goes through without any interaction.
            w.WindowScheduledClose = true;
            w.Close();
        }

        [Test]
        public void RepairDeletesErrorsAndRecordsTheRun()
        {
            const string Key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs", Value = @"c:\missing\ut.dll";
            Registry.LocalMachine.CreateSubKey(Key).SetValue(Value, 1);
            RepairManager.Instance.ErrorsToRepair = new List<Error> { new RegistryError { Hive = "HKEY_LOCAL_MACHINE", Key = Key, Value = Value, RepairAction = RegistryError.RepairActions.DeleteValue, Priority = Error.Priorities.High } };
            ConfigurationManager cm = ConfigurationManager.Instance;
            // Cleared so that the run this window records is the store's only entry, which the
            // Count of 1 below checks.
            cm.Store.Repairs.Clear();
            cm.Store.LastErrorCountRepaired = false;

            PerformingModificationWindow w = new PerformingModificationWindow();
            w.Show();
            // Finish becoming enabled marks the end of the repair run.
            PumpUntil(() => w.Controls.Find("Finish", true)[0].Enabled);
            w.Close();
            Assert.IsNull(Registry.LocalMachine.OpenSubKey(Key).GetValue(Value));

            // The saved store holds the run, and its backup puts the value back.
            cm.Load();
            Assert.IsTrue(cm.Store.LastErrorCountRepaired);
            Assert.AreEqual(1, cm.Store.Repairs.Count);
            // Reversing the reloaded repair shows that the backup written to disk holds enough to
            // restore the value.
            cm.Store.Repairs[0].Repairs[0].Reverse();
            Assert.AreEqual(1, Registry.LocalMachine.OpenSubKey(Key).GetValue(Value));
            Registry.LocalMachine.DeleteSubKeyTree(Key);
        }

    } // UTLicensingAndRepairWindows
    #endregion
}
