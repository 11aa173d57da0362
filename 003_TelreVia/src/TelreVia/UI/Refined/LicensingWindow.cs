namespace TelreVia.UI.Refined
{
    // SKELETON: filled in by issue 5.
    public class LicensingWindow : BaseWindow
    {
    }
}
