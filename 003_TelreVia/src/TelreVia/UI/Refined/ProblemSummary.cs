using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    // SKELETON: filled in by issue 3.
    public class ProblemSummary : UserControl
    {
        public string SummaryMessage { get; set; }
        public bool DisplayWarningIcon { get; set; }
        public int CurrentPercent { get; set; }
        public bool Loading { get; set; }
    }
}
