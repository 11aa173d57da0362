using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TeldeNo.Core;

namespace TelreVia.UI.Main_Menu_Parts.Tabs
{
    /// <summary>
    /// The custom scan configuration: one check box per section of ScanSections, ticked when the
    /// stored Sections hold it. The Scan page's Custom profile scans the stored Sections.
    /// </summary>
    public partial class Settings : TabBase
    {
        public Settings()
        {
            InitializeComponent();
            foreach (ScanSection Section in ScanSectionGeneral.ScanSections)
            {
                CheckBox SectionCheck = new CheckBox();
                SectionCheck.AutoSize = true;
                SectionCheck.Text = Section.Name + " - " + Section.Description;
                SectionCheck.Tag = Section;
                // Sections match by ID, so a section loaded from the file ticks its template.
                SectionCheck.Checked = AssociatedConfigurationManager.Store.Sections.Contains(Section);
                SectionCheck.CheckedChanged += new EventHandler(this.SectionCheck_CheckedChanged);
                SectionsLayout.Controls.Add(SectionCheck);
            }
        }

        /// <summary>
        /// The check boxes stand in the order of ScanSections, so the stored Sections are rewritten
        /// in that order, then saved.
        /// </summary>
        private void SectionCheck_CheckedChanged(object sender, EventArgs e)
        {
            AssociatedConfigurationManager.Store.Sections = new List<ScanSection>();
            foreach (CheckBox SectionCheck in SectionsLayout.Controls)
            {
                if (SectionCheck.Checked)
                    AssociatedConfigurationManager.Store.Sections.Add((ScanSection)SectionCheck.Tag);
            }
            AssociatedConfigurationManager.Save();
        }
    }
}
