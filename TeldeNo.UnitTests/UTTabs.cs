/*
 * Drives the Settings and Tools tab pages inside short-lived host forms and checks that each
 * change reaches the saved configuration. Store is a shortcut to the shared ConfigurationManager
 * store. Find returns the first nested control with a given name, cast to the expected type. Each
 * test reloads the store after the page acts, so the asserts read what was written to disk and not
 * only what is in memory.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using TeldeNo.Core;
using TelreVia.UI.Main_Menu_Parts.Tabs;

namespace TeldeNo.UnitTests
{
    #region UTTabs
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public class UTTabs
    { // UTTabs

        private static ConfigurationStore Store { get { return ConfigurationManager.Instance.Store; } }

        /// <summary>
        /// Searches all nested controls. A missing name makes [0] throw, and a control of another
        /// type makes the cast throw.
        /// </summary>
        private static T Find<T>(Control Page, string Name) where T : Control
        {
            return (T)Page.Controls.Find(Name, true)[0];
        }

        [Test]
        public void SettingsChooseCustomScanSections()
        {
            // Privacy Scan is ticked first; it once shared its ID with Startup Programs.
            List<ScanSection> Sections = ScanSectionGeneral.ScanSections;
            // Starts with no stored sections, so only the two boxes ticked below end up chosen.
            Store.Sections = new List<ScanSection>();
            using (Form Host = new Form())
            {
                Settings Page = new Settings();
                Page.Parent = Host;
                Host.Show();
                // The layout's check boxes follow the order of ScanSectionGeneral.ScanSections, so
                // a section's index in that list picks its box.
                FlowLayoutPanel Layout = Find<FlowLayoutPanel>(Page, "SectionsLayout");
                ((CheckBox)Layout.Controls[Sections.FindIndex(s => s is PrivacyScan)]).Checked = true;
                ((CheckBox)Layout.Controls[0]).Checked = true;
                // Reloads what ticking the boxes saved, so the Scan page built next reads the
                // stored choice.
                ConfigurationManager.Instance.Load();
                TelreVia.UI.Main_Menu_Parts.Scan ScanPage = new TelreVia.UI.Main_Menu_Parts.Scan();
                ScanPage.Parent = Host;
                Application.DoEvents();
                // Choosing the custom profile fills Scan.Instance.Sections from the stored
                // sections.
                Find<RadioButton>(ScanPage, "ScanSettingsCustom").Checked = true;
            }
            // The expected order is list order: the section at index 0 comes before Privacy Scan,
            // even though Privacy Scan was ticked first.
            CollectionAssert.AreEqual(new string[] { Sections[0].Name, "Privacy Scan" }, Scan.Instance.Sections.ConvertAll(s => s.Name));
        }

        [Test]
        public void ToolsRestoreRepairsPutsKeyBack()
        {
            RegistryKey Seed = Registry.CurrentUser.CreateSubKey(@"Software\UTTabs");
            Seed.SetValue("Path", "x");
            Seed.Close();
            RegistryError Err = new RegistryError { Hive = "HKEY_CURRENT_USER", Key = @"Software\UTTabs", RepairAction = RegistryError.RepairActions.DeleteKey, Priority = Error.Priorities.Critical };
            RepairCollection Run = new RepairCollection();
            // Repair runs at once, deleting the key, and returns the record that Run keeps.
            Run.Repairs.Add(Err.Repair());
            Assert.IsNull(Registry.CurrentUser.OpenSubKey(@"Software\UTTabs"));
            Store.Repairs = new List<RepairCollection> { Run };
            // Saved and reloaded, so the Tools page lists the run from stored data.
            ConfigurationManager.Instance.Save();
            ConfigurationManager.Instance.Load();
            using (Form Host = new Form())
            {
                Tools Page = new Tools();
                Page.Parent = Host;
                Host.Show();
                Find<Button>(Page, "RestoreRepairsOpen").PerformClick();
                // Selects the first listed run, which Restore then reverses.
                Find<ListView>(Page, "RepairsList").Items[0].Selected = true;
                Find<Button>(Page, "RestoreRepair").PerformClick();
            }
            ConfigurationManager.Instance.Load();
            Assert.AreEqual("x", Registry.CurrentUser.OpenSubKey(@"Software\UTTabs").GetValue("Path"));
            // A RepairsNotReversedCount of 0 shows that the reversal was recorded in the store
            // that Load read back.
            Assert.AreEqual(0, Store.Repairs[0].RepairsNotReversedCount);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\UTTabs");
        }

        [Test]
        public void ToolsIgnoredErrorTakenOffListIsSaved()
        {
            Store.IgnoredErrors = new List<Error> { new RegistryError { Hive = "HKEY_CURRENT_USER", Key = "K", Value = "V", RepairAction = RegistryError.RepairActions.DeleteValue, Priority = Error.Priorities.Critical } };
            ConfigurationManager.Instance.Save();
            using (Form Host = new Form())
            {
                Tools Page = new Tools();
                Page.Parent = Host;
                Host.Show();
                Find<Button>(Page, "IgnoredErrorsOpen").PerformClick();
                Find<ListView>(Page, "IgnoredList").Items[0].Selected = true;
                Find<Button>(Page, "RemoveIgnored").PerformClick();
            }
            // The reload shows that removing the entry saved the store immediately.
            ConfigurationManager.Instance.Load();
            Assert.IsEmpty(Store.IgnoredErrors);
        }

    } // UTTabs
    #endregion
}
