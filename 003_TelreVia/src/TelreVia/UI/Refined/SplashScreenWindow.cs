using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    // SKELETON: filled in by issue 3.
    public class SplashScreenWindow : Form
    {
        public SplashScreenWindow(bool FirstRun) { }
    }
}
