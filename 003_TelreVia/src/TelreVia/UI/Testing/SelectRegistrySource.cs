using System.Windows.Forms;

namespace TelreVia.UI.Testing
{
    // SKELETON: filled in by issue 6.
    public class SelectRegistrySource : Form
    {
    }
}
