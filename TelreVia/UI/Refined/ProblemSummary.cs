using System.Drawing;
using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    /// <summary>
    /// The results window's summary strip. It paints SummaryMessage, the warning icon before it
    /// when DisplayWarningIcon is set, and CurrentPercent at the right while Loading is set. The
    /// window invalidates it after changing these.
    /// </summary>
    public class ProblemSummary : UserControl
    {
        #region Properties

        public string SummaryMessage { get; set; }
        public bool DisplayWarningIcon { get; set; }
        public int CurrentPercent { get; set; }
        public bool Loading { get; set; }

        #endregion

        public ProblemSummary()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.Font = new Font("Calibri", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(64, 64, 64);
        }

        #region Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Leaves a 12-pixel margin on each side, so a 700-wide control draws text from x=12
            // across 676 pixels.
            Rectangle TextArea = new Rectangle(12, 0, this.Width - 24, this.Height);
            StringFormat Format = new StringFormat();
            Format.LineAlignment = StringAlignment.Center;

            if (this.DisplayWarningIcon)
            {
                Image Icon = Properties.Resources.WarningIcon;
                e.Graphics.DrawImage(Icon, TextArea.Left, (this.Height - Icon.Height) / 2, Icon.Width, Icon.Height);
                // X and Width change by the same amount, which keeps the right edge fixed so the
                // percent stays put. A 32-pixel icon shifts the text 40 pixels right.
                TextArea.X += Icon.Width + 8;
                TextArea.Width -= Icon.Width + 8;
            }

            using (Brush TextBrush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.SummaryMessage, this.Font, TextBrush, TextArea, Format);
                if (this.Loading)
                {
                    // Reuses the message rectangle and its vertical centring but aligns right, so
                    // both strings share one line.
                    Format.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString("Loading... " + this.CurrentPercent + "%", this.Font, TextBrush, TextArea, Format);
                }
            }
        }

        #endregion
    }
}
