namespace TelreVia.UI.Refined {
    partial class ExitWindow {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExitWindow));
            this.CustomPitch = new System.Windows.Forms.Label();
            this.Ok = new System.Windows.Forms.Button();
            this.OutstandingErrorCount = new System.Windows.Forms.Label();
            this.ErrorWarning = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // CustomPitch
            // 
            this.CustomPitch.BackColor = System.Drawing.Color.Transparent;
            this.CustomPitch.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomPitch.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.CustomPitch.Location = new System.Drawing.Point(19, 42);
            this.CustomPitch.Name = "CustomPitch";
            this.CustomPitch.Size = new System.Drawing.Size(490, 59);
            this.CustomPitch.TabIndex = 0;
            this.CustomPitch.Text = "Buy PC RenvoLin now to repair your 158 errors and restore your computer to good health.";
            this.CustomPitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Ok
            // 
            this.Ok.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ok.Location = new System.Drawing.Point(328, 128);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(198, 49);
            this.Ok.TabIndex = 1;
            this.Ok.Text = "Buy Now";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // OutstandingErrorCount
            // 
            this.OutstandingErrorCount.BackColor = System.Drawing.Color.Transparent;
            this.OutstandingErrorCount.Font = new System.Drawing.Font("Calibri", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OutstandingErrorCount.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.OutstandingErrorCount.Location = new System.Drawing.Point(51, 18);
            this.OutstandingErrorCount.Name = "OutstandingErrorCount";
            this.OutstandingErrorCount.Size = new System.Drawing.Size(406, 30);
            this.OutstandingErrorCount.TabIndex = 2;
            this.OutstandingErrorCount.Text = "Warning: 145 Outstanding Errors!";
            this.OutstandingErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ErrorWarning
            // 
            this.ErrorWarning.BackColor = System.Drawing.Color.Transparent;
            this.ErrorWarning.Image = ((System.Drawing.Image)(resources.GetObject("ErrorWarning.Image")));
            this.ErrorWarning.Location = new System.Drawing.Point(24, 19);
            this.ErrorWarning.Name = "ErrorWarning";
            this.ErrorWarning.Size = new System.Drawing.Size(34, 30);
            this.ErrorWarning.TabIndex = 3;
            this.ErrorWarning.TabStop = false;
            // 
            // ExitWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(539, 190);
            this.Controls.Add(this.OutstandingErrorCount);
            this.Controls.Add(this.ErrorWarning);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.CustomPitch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExitWindow";
            this.Text = "Thank You";
            this.Load += new System.EventHandler(this.ExitWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExitWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorWarning)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label CustomPitch;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Label OutstandingErrorCount;
        private System.Windows.Forms.PictureBox ErrorWarning;
    }
}
