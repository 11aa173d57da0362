using System;
using System.Windows.Forms;

namespace TelreVia.UI.Testing
{
    /// <summary>
    /// Started by /SOURCE: picks the registry root every scan section reads from. OK sets
    /// ScanSectionGeneral.SoftwareRoot to the chosen source; Cancel leaves it as it is.
    /// </summary>
    public partial class SelectRegistrySource : Form
    {
        public SelectRegistrySource()
        {
            InitializeComponent();

            // The two roots where Windows keeps software keys; the first is preselected.
            Sources.Items.Add(new RegistrySource("SOFTWARE", "Native View (SOFTWARE)"));
            Sources.Items.Add(new RegistrySource(@"SOFTWARE\Wow6432Node", @"32-bit View (SOFTWARE\Wow6432Node)"));
            Sources.SelectedIndex = 0;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            TeldeNo.Core.ScanSectionGeneral.SoftwareRoot = ((RegistrySource)Sources.SelectedItem).Path;
        }
    }
}
