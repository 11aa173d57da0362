namespace TelreVia.UI.Components
{
    partial class ProgressMarketingDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MessageTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MessageTimer
            // 
            this.MessageTimer.Tick += new System.EventHandler(this.MessageTimer_Tick);
            // 
            // ProgressMarketingDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "ProgressMarketingDisplay";
            this.Size = new System.Drawing.Size(453, 86);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressMarketingDisplay_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer MessageTimer;
    }
}
