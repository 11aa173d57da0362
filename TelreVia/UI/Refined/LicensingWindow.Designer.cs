namespace TelreVia.UI.Refined
{
    partial class LicensingWindow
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
            this.LicenseState = new System.Windows.Forms.Label();
            this.LicenseKeyTitle = new System.Windows.Forms.Label();
            this.LicenseKey = new System.Windows.Forms.TextBox();
            this.ActivateKey = new System.Windows.Forms.Button();
            this.ActivationResult = new System.Windows.Forms.Label();
            this.BuyNow = new System.Windows.Forms.Button();
            this.SynchronizeLicenseState = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LicenseState
            // 
            this.LicenseState.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseState.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.LicenseState.Location = new System.Drawing.Point(20, 15);
            this.LicenseState.Name = "LicenseState";
            this.LicenseState.Size = new System.Drawing.Size(460, 50);
            this.LicenseState.TabIndex = 0;
            this.LicenseState.Text = "Unregistered Version";
            // 
            // LicenseKeyTitle
            // 
            this.LicenseKeyTitle.AutoSize = true;
            this.LicenseKeyTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseKeyTitle.Location = new System.Drawing.Point(20, 78);
            this.LicenseKeyTitle.Name = "LicenseKeyTitle";
            this.LicenseKeyTitle.Size = new System.Drawing.Size(88, 19);
            this.LicenseKeyTitle.TabIndex = 1;
            this.LicenseKeyTitle.Text = "License Key:";
            // 
            // LicenseKey
            // 
            this.LicenseKey.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseKey.Location = new System.Drawing.Point(120, 75);
            this.LicenseKey.Name = "LicenseKey";
            this.LicenseKey.Size = new System.Drawing.Size(250, 27);
            this.LicenseKey.TabIndex = 2;
            // 
            // ActivateKey
            // 
            this.ActivateKey.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActivateKey.Location = new System.Drawing.Point(380, 73);
            this.ActivateKey.Name = "ActivateKey";
            this.ActivateKey.Size = new System.Drawing.Size(100, 31);
            this.ActivateKey.TabIndex = 3;
            this.ActivateKey.Text = "Activate";
            this.ActivateKey.UseVisualStyleBackColor = true;
            this.ActivateKey.Click += new System.EventHandler(this.ActivateKey_Click);
            // 
            // ActivationResult
            // 
            this.ActivationResult.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActivationResult.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.ActivationResult.Location = new System.Drawing.Point(20, 115);
            this.ActivationResult.Name = "ActivationResult";
            this.ActivationResult.Size = new System.Drawing.Size(460, 45);
            this.ActivationResult.TabIndex = 4;
            // 
            // BuyNow
            // 
            this.BuyNow.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BuyNow.Location = new System.Drawing.Point(300, 170);
            this.BuyNow.Name = "BuyNow";
            this.BuyNow.Size = new System.Drawing.Size(180, 40);
            this.BuyNow.TabIndex = 5;
            this.BuyNow.Text = "Buy Now";
            this.BuyNow.UseVisualStyleBackColor = true;
            this.BuyNow.Click += new System.EventHandler(this.BuyNow_Click);
            // 
            // SynchronizeLicenseState
            // 
            this.SynchronizeLicenseState.Interval = 500;
            this.SynchronizeLicenseState.Tick += new System.EventHandler(this.SynchronizeLicenseState_Tick);
            // 
            // LicensingWindow
            // 
            this.AcceptButton = this.ActivateKey;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 225);
            this.Controls.Add(this.LicenseState);
            this.Controls.Add(this.LicenseKeyTitle);
            this.Controls.Add(this.LicenseKey);
            this.Controls.Add(this.ActivateKey);
            this.Controls.Add(this.ActivationResult);
            this.Controls.Add(this.BuyNow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LicensingWindow";
            this.Text = "Licensing";
            this.Load += new System.EventHandler(this.LicensingWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicensingWindow_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LicenseState;
        private System.Windows.Forms.Label LicenseKeyTitle;
        private System.Windows.Forms.TextBox LicenseKey;
        private System.Windows.Forms.Button ActivateKey;
        private System.Windows.Forms.Label ActivationResult;
        private System.Windows.Forms.Button BuyNow;
        private System.Windows.Forms.Timer SynchronizeLicenseState;
    }
}
