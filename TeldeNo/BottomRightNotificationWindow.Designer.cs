namespace TeldeNo
{
    partial class BottomRightNotificationWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BottomRightNotificationWindow));
            this.ErrorCountDisplay = new System.Windows.Forms.Label();
            this.Rescan = new System.Windows.Forms.Button();
            this.RepairNow = new System.Windows.Forms.Button();
            this.UserClose = new System.Windows.Forms.Button();
            this.CustomAutoClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // AutoCloseTimer
            // 
            this.AutoCloseTimer.Interval = 20000;
            // 
            // ErrorCountDisplay
            // 
            this.ErrorCountDisplay.BackColor = System.Drawing.Color.Transparent;
            this.ErrorCountDisplay.Font = new System.Drawing.Font("Calibri", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorCountDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(76)))), ((int)(((byte)(22)))));
            this.ErrorCountDisplay.Location = new System.Drawing.Point(15, 69);
            this.ErrorCountDisplay.Name = "ErrorCountDisplay";
            this.ErrorCountDisplay.Size = new System.Drawing.Size(170, 46);
            this.ErrorCountDisplay.TabIndex = 0;
            this.ErrorCountDisplay.Text = "----";
            this.ErrorCountDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Rescan
            // 
            this.Rescan.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Rescan.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Rescan.Location = new System.Drawing.Point(14, 152);
            this.Rescan.Name = "Rescan";
            this.Rescan.Size = new System.Drawing.Size(173, 37);
            this.Rescan.TabIndex = 1;
            this.Rescan.Text = "Rescan";
            this.Rescan.UseVisualStyleBackColor = true;
            this.Rescan.Click += new System.EventHandler(this.Rescan_Click);
            // 
            // RepairNow
            // 
            this.RepairNow.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RepairNow.Location = new System.Drawing.Point(12, 195);
            this.RepairNow.Name = "RepairNow";
            this.RepairNow.Size = new System.Drawing.Size(173, 37);
            this.RepairNow.TabIndex = 2;
            this.RepairNow.Text = "Repair Now";
            this.RepairNow.UseVisualStyleBackColor = true;
            this.RepairNow.Click += new System.EventHandler(this.RepairNow_Click);
            // 
            // UserClose
            // 
            this.UserClose.BackColor = System.Drawing.Color.Transparent;
            this.UserClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UserClose.BackgroundImage")));
            this.UserClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UserClose.FlatAppearance.BorderSize = 0;
            this.UserClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UserClose.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserClose.ForeColor = System.Drawing.Color.White;
            this.UserClose.Location = new System.Drawing.Point(155, 14);
            this.UserClose.Margin = new System.Windows.Forms.Padding(0);
            this.UserClose.Name = "UserClose";
            this.UserClose.Size = new System.Drawing.Size(28, 28);
            this.UserClose.TabIndex = 3;
            this.UserClose.Text = " ";
            this.UserClose.UseVisualStyleBackColor = false;
            this.UserClose.Click += new System.EventHandler(this.UserClose_Click);
            // 
            // CustomAutoClose
            // 
            this.CustomAutoClose.Interval = 20000;
            this.CustomAutoClose.Tick += new System.EventHandler(this.CustomAutoClose_Tick);
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(200, 300);
            this.Controls.Add(this.UserClose);
            this.Controls.Add(this.RepairNow);
            this.Controls.Add(this.Rescan);
            this.Controls.Add(this.ErrorCountDisplay);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BottomRightNotificationWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PC RenvoLin 2009";
            this.Load += new System.EventHandler(this.BottomRightNotificationWindow_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label ErrorCountDisplay;
        private System.Windows.Forms.Button Rescan;
        private System.Windows.Forms.Button RepairNow;
        private System.Windows.Forms.Button UserClose;
        private System.Windows.Forms.Timer CustomAutoClose;
    }
}
