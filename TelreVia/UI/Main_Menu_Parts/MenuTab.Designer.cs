namespace TelreVia.UI.Main_Menu_Parts {
    partial class MenuTab {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuTab));
            this.SuspendLayout();
            // 
            // MenuTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Name = "MenuTab";
            this.Size = new System.Drawing.Size(113, 44);
            this.Load += new System.EventHandler(this.MenuTab_Load);
            this.MouseLeave += new System.EventHandler(this.MenuTab_MouseLeave);
            this.Click += new System.EventHandler(this.MenuTab_Click);
            this.MouseEnter += new System.EventHandler(this.MenuTab_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
