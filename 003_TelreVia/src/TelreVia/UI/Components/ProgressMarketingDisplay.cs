using System.Collections.Generic;
using System.Windows.Forms;

namespace TelreVia.UI.Components
{
    // SKELETON: filled in by issue 3.
    public class ProgressMarketingDisplay : UserControl
    {
        public void LoadDisplayMessages(Queue<DisplayMessage> Messages) { }
    }
}
