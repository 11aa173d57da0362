/*
 * Lets the user pick a scan profile and start a scan. Each radio button's handler rebuilds
 * AssociatedScan.Sections and Errors, filling Sections with deep copies of scan section objects.
 * Those copies come from fixed lists for Quick, Balanced and Complete, or, for Custom, from
 * section IDs saved in the configuration store. On load the tab applies the Balanced profile and
 * shows the last error count and scan time from the store. The start button disables itself and
 * hands off to TriggerStartScan.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using TeldeNo.Core;
using System.Windows.Forms;
using TelreVia.UI.Main_Menu_Parts.Tabs;
using TelreVia.Properties;
namespace TelreVia.UI.Main_Menu_Parts
{
    public partial class Scan : TabBase
    {
        public Scan()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Replacing both lists, rather than clearing them, drops any errors gathered under the
        /// previous profile. Quick holds four sections.
        /// </summary>
        private void LoadQuickScanProfile()
        {
            AssociatedScan.Sections = new List<ScanSection>();
            AssociatedScan.Errors = new List<Error>();
            AssociatedScan.Sections.Add(DeepCopySection(new AddRemovePrograms()));
            AssociatedScan.Sections.Add(DeepCopySection(new PrivacyScan()));
            AssociatedScan.Sections.Add(DeepCopySection(new RegistryStartupPrograms()));
            AssociatedScan.Sections.Add(DeepCopySection(new SoftwareLocations()));
        }

        /// <summary>
        /// Eight sections. Unlike Quick, this profile has no AddRemovePrograms section.
        /// </summary>
        private void LoadBalancedScanProfile()
        {
            AssociatedScan.Sections = new List<ScanSection>();
            AssociatedScan.Errors = new List<Error>();
            AssociatedScan.Sections.Add(DeepCopySection(new CustomControls()));
            AssociatedScan.Sections.Add(DeepCopySection(new FileExtensions()));
            AssociatedScan.Sections.Add(DeepCopySection(new HelpAndResources()));
            AssociatedScan.Sections.Add(DeepCopySection(new PrivacyScan()));
            AssociatedScan.Sections.Add(DeepCopySection(new RegistryStartupPrograms()));
            AssociatedScan.Sections.Add(DeepCopySection(new SharedDLLs()));
            AssociatedScan.Sections.Add(DeepCopySection(new SoftwareLocations()));
            AssociatedScan.Sections.Add(DeepCopySection(new TempFiles()));
        }

        /// <summary>
        /// All twelve sections. It includes every section of Quick and Balanced, plus DeepScan,
        /// RegistryIntegrity and WindowsFonts.
        /// </summary>
        private void LoadFullScanProfile()
        {
            AssociatedScan.Sections = new List<ScanSection>();
            AssociatedScan.Errors = new List<Error>();
            AssociatedScan.Sections.Add(DeepCopySection(new AddRemovePrograms()));
            AssociatedScan.Sections.Add(DeepCopySection(new CustomControls()));
            AssociatedScan.Sections.Add(DeepCopySection(new DeepScan()));
            AssociatedScan.Sections.Add(DeepCopySection(new FileExtensions()));
            AssociatedScan.Sections.Add(DeepCopySection(new HelpAndResources()));
            AssociatedScan.Sections.Add(DeepCopySection(new PrivacyScan()));
            AssociatedScan.Sections.Add(DeepCopySection(new RegistryIntegrity()));
            AssociatedScan.Sections.Add(DeepCopySection(new RegistryStartupPrograms()));
            AssociatedScan.Sections.Add(DeepCopySection(new SharedDLLs()));
            AssociatedScan.Sections.Add(DeepCopySection(new SoftwareLocations()));
            AssociatedScan.Sections.Add(DeepCopySection(new TempFiles()));
            AssociatedScan.Sections.Add(DeepCopySection(new WindowsFonts()));
        }

        private void LoadCustomScanProfile()
        {
            AssociatedScan.Sections = new List<ScanSection>();
            AssociatedScan.Errors = new List<Error>();
            foreach (ScanSection CurrentSection in AssociatedConfigurationManager.Store.Sections)
            {
                // IDs are compared as strings. A stored section with no matching template is
                // skipped. The template's copy is added, not the stored object itself.
                ScanSection SectionTemplate = ScanSectionGeneral.ScanSections.Find(s => s.ID.ToString() == CurrentSection.ID.ToString());
                if (SectionTemplate != null)
                {
                    AssociatedScan.Sections.Add(DeepCopySection(SectionTemplate));
                }
            }
        }

        /// <summary>
        /// Round-trips the section through BinaryFormatter so that changes to the copy never reach
        /// the template it came from. For example, a template held in
        /// ScanSectionGeneral.ScanSections stays untouched.
        /// </summary>
        private ScanSection DeepCopySection(ScanSection Source)
        {

            MemoryStream stream = null;
            BinaryFormatter bf = null;
            ScanSection result = null;

            try
            {
                stream = new MemoryStream();
                bf = new BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));
                bf.Serialize(stream, Source);
                // The stream must be rewound, since after Serialize its position is at the end and
                // Deserialize would read nothing.
                stream.Seek(0, SeekOrigin.Begin);
                result = (ScanSection)bf.Deserialize(stream);
                return result;
            }
            catch (Exception)
            {
                // Any serialization failure yields null. The profile loaders add the result
                // without checking, so Sections can then hold a null entry.
                return null;
            }
            finally
            {
                stream.Close();
            }
        }

        private void ScanSettingQuick_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on uncheck as well as check. The help image changes only on
            // check, but the profile reloads either way.
            if (((RadioButton)sender).Checked)
                ScanAltHelp.BackgroundImage = Resources.ScanAltHelpQuick;
            LoadQuickScanProfile();
        }

        private void ScanSettingBalanced_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ScanAltHelp.BackgroundImage = Resources.ScanAltHelpBalanced;
            LoadBalancedScanProfile();
        }

        private void ScanSettingFull_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ScanAltHelp.BackgroundImage = Resources.ScanAltHelpComprehensive;
            LoadFullScanProfile();
        }

        private void ScanSettingsCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                ScanAltHelp.BackgroundImage = Resources.ScanAltHelpCustom;
            LoadCustomScanProfile();
        }

        private void EditCustomConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TriggerCustomScanConfiguration();
        }

        private void StartScanNow_Click(object sender, EventArgs e)
        {
            // Disabled before triggering so that further clicks are ignored. No code in this class
            // enables it again.
            StartScanNow.Enabled = false;
            TriggerStartScan();
        }

        private void Scan_Load(object sender, System.EventArgs e)
        {
            // The designer sets Balanced as checked before attaching its handler, so that handler
            // does not run at startup. This call makes the loaded sections match the default
            // selection.
            LoadBalancedScanProfile();
            Int32 iLastTotalProblemsFound = AssociatedConfigurationManager.Store.LastErrorCount;
            DateTime dLastRegistryScanTime = AssociatedConfigurationManager.Store.LastScanTime;
            LastTotalProblemsFound.Text = iLastTotalProblemsFound.ToString();
            // A DateTime that was never set has year 1, which fails the year > 1990 test and shows
            // "N/A".
            LastRegistryScanTime.Text = dLastRegistryScanTime.Year > 1990 ? dLastRegistryScanTime.ToString() : "N/A";
        }
    }
}
