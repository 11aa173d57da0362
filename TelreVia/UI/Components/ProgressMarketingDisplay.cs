using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelreVia.UI.Components
{
    /// <summary>
    /// Shows the loaded messages one at a time, each for its DisplayTimeSeconds, round and round.
    /// </summary>
    public partial class ProgressMarketingDisplay : UserControl
    {
        private Queue<DisplayMessage> Messages = new Queue<DisplayMessage>();

        public ProgressMarketingDisplay()
        {
            this.InitializeComponent();
        }

        #region Methods

        public void LoadDisplayMessages(Queue<DisplayMessage> Messages)
        {
            this.Messages = Messages;
            this.ShowCurrentMessage();
        }

        /// <summary>
        /// The message at the head of the queue is the one shown; the timer waits its time.
        /// </summary>
        private void ShowCurrentMessage()
        {
            this.MessageTimer.Stop();
            if (this.Messages.Count > 0)
            {
                this.MessageTimer.Interval = this.Messages.Peek().DisplayTimeSeconds * 1000;
                this.MessageTimer.Start();
            }
            this.Invalidate();
        }

        /// <summary>
        /// The shown message goes to the back of the queue, so the messages turn round and round.
        /// </summary>
        private void MessageTimer_Tick(object sender, EventArgs e)
        {
            this.Messages.Enqueue(this.Messages.Dequeue());
            this.ShowCurrentMessage();
        }

        /// <summary>
        /// A text message shows its Title at its FontSize, an image message its DisplayImage, and
        /// any other its SpecialSubtitle over its SpecialTitle.
        /// </summary>
        private void ProgressMarketingDisplay_Paint(object sender, PaintEventArgs e)
        {
            if (this.Messages.Count == 0)
                return;

            DisplayMessage Message = this.Messages.Peek();
            StringFormat Centered = new StringFormat();
            Centered.Alignment = StringAlignment.Center;
            Centered.LineAlignment = StringAlignment.Center;

            if (Message.Title != null)
            {
                using (Font TitleFont = new Font("Calibri", Message.FontSize))
                    e.Graphics.DrawString(Message.Title, TitleFont, Brushes.DimGray, this.ClientRectangle, Centered);
            }
            else if (Message.DisplayImage != null)
            {
                e.Graphics.DrawImage(Message.DisplayImage, (this.Width - Message.DisplayImage.Width) / 2, (this.Height - Message.DisplayImage.Height) / 2, Message.DisplayImage.Width, Message.DisplayImage.Height);
            }
            else
            {
                Rectangle Upper = new Rectangle(0, 0, this.Width, this.Height / 3);
                Rectangle Lower = new Rectangle(0, this.Height / 3, this.Width, this.Height * 2 / 3);
                using (Font SubtitleFont = new Font("Calibri", 12F))
                using (Font TitleFont = new Font("Calibri", 20F, FontStyle.Bold))
                {
                    e.Graphics.DrawString(Message.SpecialSubtitle, SubtitleFont, Brushes.DimGray, Upper, Centered);
                    e.Graphics.DrawString(Message.SpecialTitle, TitleFont, Brushes.SteelBlue, Lower, Centered);
                }
            }
        }

        #endregion
    }
}
