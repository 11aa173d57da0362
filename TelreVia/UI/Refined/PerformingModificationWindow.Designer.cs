namespace TelreVia.UI.Refined
{
    partial class PerformingModificationWindow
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
            this.InnerPanel = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.CurrentError = new System.Windows.Forms.Label();
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.Finish = new System.Windows.Forms.Button();
            this.SynchronizeRepairState = new System.Windows.Forms.Timer(this.components);
            this.InnerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // InnerPanel
            // 
            this.InnerPanel.BackColor = System.Drawing.Color.White;
            this.InnerPanel.Controls.Add(this.Title);
            this.InnerPanel.Controls.Add(this.CurrentError);
            this.InnerPanel.Controls.Add(this.Progress);
            this.InnerPanel.Controls.Add(this.Finish);
            this.InnerPanel.Location = new System.Drawing.Point(0, 69);
            this.InnerPanel.Name = "InnerPanel";
            this.InnerPanel.Size = new System.Drawing.Size(759, 211);
            this.InnerPanel.TabIndex = 0;
            // 
            // Title
            // 
            this.Title.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Title.Location = new System.Drawing.Point(30, 20);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(700, 35);
            this.Title.TabIndex = 0;
            this.Title.Text = "Repairing Errors...";
            // 
            // CurrentError
            // 
            this.CurrentError.AutoEllipsis = true;
            this.CurrentError.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentError.Location = new System.Drawing.Point(30, 65);
            this.CurrentError.Name = "CurrentError";
            this.CurrentError.Size = new System.Drawing.Size(700, 25);
            this.CurrentError.TabIndex = 1;
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(30, 100);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(700, 27);
            this.Progress.TabIndex = 2;
            // 
            // Finish
            // 
            this.Finish.Enabled = false;
            this.Finish.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Finish.Location = new System.Drawing.Point(550, 150);
            this.Finish.Name = "Finish";
            this.Finish.Size = new System.Drawing.Size(180, 42);
            this.Finish.TabIndex = 3;
            this.Finish.Text = "Finish";
            this.Finish.UseVisualStyleBackColor = true;
            this.Finish.Click += new System.EventHandler(this.Finish_Click);
            // 
            // SynchronizeRepairState
            // 
            this.SynchronizeRepairState.Interval = 250;
            this.SynchronizeRepairState.Tick += new System.EventHandler(this.SynchronizeRepairState_Tick);
            // 
            // PerformingModificationWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(759, 280);
            this.ControlBox = false;
            this.Controls.Add(this.InnerPanel);
            this.DoubleBuffered = true;
            this.Name = "PerformingModificationWindow";
            this.Text = "Repairing Errors";
            this.Load += new System.EventHandler(this.PerformingModificationWindow_Load);
            this.Controls.SetChildIndex(this.InnerPanel, 0);
            this.InnerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel InnerPanel;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Label CurrentError;
        private System.Windows.Forms.ProgressBar Progress;
        private System.Windows.Forms.Button Finish;
        private System.Windows.Forms.Timer SynchronizeRepairState;
    }
}
