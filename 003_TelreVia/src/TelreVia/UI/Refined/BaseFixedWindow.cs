using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    // SKELETON: filled in by issue 3.
    public class BaseFixedWindow : BaseWindow
    {
        protected internal Button UpperBuyNow = new Button();
        public bool LicenseDetailsVisible { get; set; }
        public bool LicenseButtonVisible { get; set; }
    }
}
