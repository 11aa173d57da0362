namespace TelreVia.UI.Refined
{
    partial class BaseFixedWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseFixedWindow));
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.LicensingFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.UpperBuyNow = new System.Windows.Forms.Button();
            this.LicensingMore = new System.Windows.Forms.Button();
            this.LicenseStatus = new System.Windows.Forms.Label();
            this.HeaderPanel.SuspendLayout();
            this.LicensingFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(32, 64, 112);
            this.HeaderPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HeaderPanel.BackgroundImage")));
            this.HeaderPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.HeaderPanel.Controls.Add(this.LicensingFlowLayout);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(759, 69);
            this.HeaderPanel.TabIndex = 0;
            // 
            // LicensingFlowLayout
            // 
            this.LicensingFlowLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LicensingFlowLayout.BackColor = System.Drawing.Color.Transparent;
            this.LicensingFlowLayout.Controls.Add(this.UpperBuyNow);
            this.LicensingFlowLayout.Controls.Add(this.LicensingMore);
            this.LicensingFlowLayout.Controls.Add(this.LicenseStatus);
            this.LicensingFlowLayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.LicensingFlowLayout.Location = new System.Drawing.Point(304, 19);
            this.LicensingFlowLayout.Name = "LicensingFlowLayout";
            this.LicensingFlowLayout.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.LicensingFlowLayout.Size = new System.Drawing.Size(445, 31);
            this.LicensingFlowLayout.TabIndex = 0;
            // 
            // UpperBuyNow
            // 
            this.UpperBuyNow.AutoSize = true;
            this.UpperBuyNow.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpperBuyNow.Location = new System.Drawing.Point(372, 3);
            this.UpperBuyNow.Name = "UpperBuyNow";
            this.UpperBuyNow.Size = new System.Drawing.Size(67, 25);
            this.UpperBuyNow.TabIndex = 7;
            this.UpperBuyNow.Text = "Buy Now";
            this.UpperBuyNow.UseVisualStyleBackColor = true;
            this.UpperBuyNow.Click += new System.EventHandler(MainWindow.UpperBuyNow_Click);
            // 
            // LicensingMore
            // 
            this.LicensingMore.AutoSize = true;
            this.LicensingMore.Location = new System.Drawing.Point(299, 3);
            this.LicensingMore.Name = "LicensingMore";
            this.LicensingMore.Size = new System.Drawing.Size(67, 25);
            this.LicensingMore.TabIndex = 0;
            this.LicensingMore.Text = "More...";
            this.LicensingMore.UseVisualStyleBackColor = true;
            this.LicensingMore.Click += new System.EventHandler(this.LicensingMore_Click);
            // 
            // LicenseStatus
            // 
            this.LicenseStatus.BackColor = System.Drawing.Color.Transparent;
            this.LicenseStatus.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseStatus.ForeColor = System.Drawing.Color.White;
            this.LicenseStatus.Location = new System.Drawing.Point(82, 0);
            this.LicenseStatus.Name = "LicenseStatus";
            this.LicenseStatus.Size = new System.Drawing.Size(211, 30);
            this.LicenseStatus.TabIndex = 1;
            this.LicenseStatus.Text = "Loading...";
            this.LicenseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BaseFixedWindow
            // 
            this.ClientSize = new System.Drawing.Size(759, 503);
            this.Controls.Add(this.HeaderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BaseFixedWindow";
            this.HeaderPanel.ResumeLayout(false);
            this.LicensingFlowLayout.ResumeLayout(false);
            this.LicensingFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.FlowLayoutPanel LicensingFlowLayout;
        protected internal System.Windows.Forms.Button UpperBuyNow;
        protected internal System.Windows.Forms.Button LicensingMore;
        protected internal System.Windows.Forms.Label LicenseStatus;
    }
}
