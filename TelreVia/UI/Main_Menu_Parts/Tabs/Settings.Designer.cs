namespace TelreVia.UI.Main_Menu_Parts.Tabs
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label CustomScanTitle;
        private System.Windows.Forms.FlowLayoutPanel SectionsLayout;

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
            this.CustomScanTitle = new System.Windows.Forms.Label();
            this.SectionsLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // CustomScanTitle
            // 
            this.CustomScanTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.CustomScanTitle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomScanTitle.Location = new System.Drawing.Point(0, 0);
            this.CustomScanTitle.Name = "CustomScanTitle";
            this.CustomScanTitle.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.CustomScanTitle.Size = new System.Drawing.Size(725, 30);
            this.CustomScanTitle.TabIndex = 0;
            this.CustomScanTitle.Text = "Custom Scan: sections to scan";
            this.CustomScanTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SectionsLayout
            // 
            this.SectionsLayout.AutoScroll = true;
            this.SectionsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SectionsLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.SectionsLayout.Location = new System.Drawing.Point(0, 30);
            this.SectionsLayout.Name = "SectionsLayout";
            this.SectionsLayout.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.SectionsLayout.Size = new System.Drawing.Size(725, 228);
            this.SectionsLayout.TabIndex = 1;
            this.SectionsLayout.WrapContents = false;
            // 
            // Settings
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.SectionsLayout);
            this.Controls.Add(this.CustomScanTitle);
            this.Name = "Settings";
            this.Size = new System.Drawing.Size(725, 258);
            this.ResumeLayout(false);
        }
    }
}
