namespace TeldeNo
{
    partial class TrayIconForm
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

        #region Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Timer UpdateTrayText;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrayIconForm));
            this.TrayIconTimer = new System.Windows.Forms.Timer(this.components);
            UpdateTrayText = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // UpdateTrayText
            // 
            UpdateTrayText.Enabled = true;
            UpdateTrayText.Interval = 5000;
            UpdateTrayText.Tick += new System.EventHandler(this.UpdateTrayText_Tick);
            // 
            // TrayIconTimer
            // 
            this.TrayIconTimer.Enabled = true;
            this.TrayIconTimer.Interval = 5000;
            this.TrayIconTimer.Tick += new System.EventHandler(this.TrayIconTimer_Tick);
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TrayIconForm";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TrayIconForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.TrayIconForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Timer TrayIconTimer;
    }
}
