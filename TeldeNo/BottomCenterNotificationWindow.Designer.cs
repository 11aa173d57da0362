namespace TeldeNo
{
    partial class BottomCenterNotificationWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BottomCenterNotificationWindow));
            this.UserClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            this.UserClose.Location = new System.Drawing.Point(455, 12);
            this.UserClose.Name = "UserClose";
            this.UserClose.Size = new System.Drawing.Size(28, 28);
            this.UserClose.TabIndex = 4;
            this.UserClose.Text = " ";
            this.UserClose.UseVisualStyleBackColor = false;
            this.UserClose.Click += new System.EventHandler(this.Close_Click);
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 100);
            this.Controls.Add(this.UserClose);
            this.Name = "BottomCenterNotificationWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PC RenvoLin 2009";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button UserClose;
    }
}
