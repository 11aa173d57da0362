using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    /// <summary>
    /// A window the user may resize, such as the scan results.
    /// </summary>
    public class BaseResizableWindow : BaseWindow
    {
        public BaseResizableWindow()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
        }
    }
}
