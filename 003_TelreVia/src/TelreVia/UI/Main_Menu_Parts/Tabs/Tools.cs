namespace TelreVia.UI.Main_Menu_Parts.Tabs
{
    // SKELETON: filled in by issue 4.
    public class Tools : TabBase
    {
    }
}
