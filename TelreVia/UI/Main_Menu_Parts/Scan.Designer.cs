namespace TelreVia.UI.Main_Menu_Parts
{
    using TelreVia.Properties;
    using System;
    using System.Windows.Forms;

    public partial class Scan : TelreVia.UI.Main_Menu_Parts.Tabs.TabBase
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel GrandLayout;
        private System.Windows.Forms.Panel MainScanPanel;
        private RadioButton ScanSettingQuick;
        private RadioButton ScanSettingFull;
        private RadioButton ScanSettingBalanced;
        private Label LastTotalProblemsFound;
        private Label LastRegistryScanTime;
        private Button StartScanNow;
        private System.Windows.Forms.Panel ScanAltHelp;
        private RadioButton ScanSettingsCustom;
        private LinkLabel EditCustomConfig;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scan));
            this.GrandLayout = new TableLayoutPanel();
            this.MainScanPanel = new System.Windows.Forms.Panel();
            this.EditCustomConfig = new LinkLabel();
            this.ScanSettingsCustom = new RadioButton();
            this.ScanSettingQuick = new RadioButton();
            this.ScanSettingFull = new RadioButton();
            this.ScanSettingBalanced = new RadioButton();
            this.LastTotalProblemsFound = new Label();
            this.LastRegistryScanTime = new Label();
            this.StartScanNow = new Button();
            this.ScanAltHelp = new System.Windows.Forms.Panel();
            this.GrandLayout.SuspendLayout();
            this.MainScanPanel.SuspendLayout();
            base.SuspendLayout();
            this.GrandLayout.BackColor = System.Drawing.Color.Transparent;
            this.GrandLayout.ColumnCount = 2;
            this.GrandLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 450f));
            this.GrandLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.GrandLayout.Controls.Add(this.MainScanPanel, 0, 0);
            this.GrandLayout.Controls.Add(this.ScanAltHelp, 1, 0);
            this.GrandLayout.Dock = DockStyle.Fill;
            this.GrandLayout.Location = new System.Drawing.Point(0, 0);
            this.GrandLayout.Name = "GrandLayout";
            this.GrandLayout.RowCount = 2;
            this.GrandLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 254f));
            this.GrandLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.GrandLayout.Size = new System.Drawing.Size(0x2d5, 0x102);
            this.GrandLayout.TabIndex = 0;
            this.MainScanPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainScanPanel.BackgroundImage = (System.Drawing.Image)resources.GetObject("MainScanPanel.BackgroundImage");
            this.MainScanPanel.BackgroundImageLayout = ImageLayout.None;
            this.MainScanPanel.Controls.Add(this.EditCustomConfig);
            this.MainScanPanel.Controls.Add(this.ScanSettingsCustom);
            this.MainScanPanel.Controls.Add(this.ScanSettingQuick);
            this.MainScanPanel.Controls.Add(this.ScanSettingFull);
            this.MainScanPanel.Controls.Add(this.ScanSettingBalanced);
            this.MainScanPanel.Controls.Add(this.LastTotalProblemsFound);
            this.MainScanPanel.Controls.Add(this.LastRegistryScanTime);
            this.MainScanPanel.Controls.Add(this.StartScanNow);
            this.MainScanPanel.Dock = DockStyle.Fill;
            this.MainScanPanel.Location = new System.Drawing.Point(0, 0);
            this.MainScanPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainScanPanel.Name = "MainScanPanel";
            this.MainScanPanel.Size = new System.Drawing.Size(450, 0xfe);
            this.MainScanPanel.TabIndex = 0;
            this.EditCustomConfig.AutoSize = true;
            this.EditCustomConfig.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.EditCustomConfig.LinkColor = System.Drawing.Color.FromArgb(0x18, 130, 0xd4);
            this.EditCustomConfig.Location = new System.Drawing.Point(100, 0xc6);
            this.EditCustomConfig.Name = "EditCustomConfig";
            this.EditCustomConfig.Size = new System.Drawing.Size(0x2c, 0x13);
            this.EditCustomConfig.TabIndex = 0x1d;
            this.EditCustomConfig.TabStop = true;
            this.EditCustomConfig.Text = "[Edit]";
            this.EditCustomConfig.LinkClicked += new LinkLabelLinkClickedEventHandler(this.EditCustomConfig_LinkClicked);
            this.ScanSettingsCustom.BackColor = System.Drawing.Color.Transparent;
            this.ScanSettingsCustom.Font = new System.Drawing.Font("Calibri", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ScanSettingsCustom.Location = new System.Drawing.Point(30, 0xc5);
            this.ScanSettingsCustom.Name = "ScanSettingsCustom";
            this.ScanSettingsCustom.Size = new System.Drawing.Size(80, 0x17);
            this.ScanSettingsCustom.TabIndex = 0x1c;
            this.ScanSettingsCustom.Text = "Custom";
            this.ScanSettingsCustom.UseVisualStyleBackColor = false;
            this.ScanSettingsCustom.CheckedChanged += new System.EventHandler(this.ScanSettingsCustom_CheckedChanged);
            this.ScanSettingQuick.BackColor = System.Drawing.Color.Transparent;
            this.ScanSettingQuick.Font = new System.Drawing.Font("Calibri", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ScanSettingQuick.Location = new System.Drawing.Point(30, 0x85);
            this.ScanSettingQuick.Name = "ScanSettingQuick";
            this.ScanSettingQuick.Size = new System.Drawing.Size(0xb8, 0x17);
            this.ScanSettingQuick.TabIndex = 0x1b;
            this.ScanSettingQuick.Text = "Quick";
            this.ScanSettingQuick.UseVisualStyleBackColor = false;
            this.ScanSettingQuick.CheckedChanged += new System.EventHandler(this.ScanSettingQuick_CheckedChanged);
            this.ScanSettingFull.BackColor = System.Drawing.Color.Transparent;
            this.ScanSettingFull.Font = new System.Drawing.Font("Calibri", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ScanSettingFull.Location = new System.Drawing.Point(30, 0xae);
            this.ScanSettingFull.Name = "ScanSettingFull";
            this.ScanSettingFull.Size = new System.Drawing.Size(0xb8, 0x17);
            this.ScanSettingFull.TabIndex = 0x1a;
            this.ScanSettingFull.Text = "Complete";
            this.ScanSettingFull.UseVisualStyleBackColor = false;
            this.ScanSettingFull.CheckedChanged += new System.EventHandler(this.ScanSettingFull_CheckedChanged);
            this.ScanSettingBalanced.BackColor = System.Drawing.Color.Transparent;
            this.ScanSettingBalanced.Checked = true;
            this.ScanSettingBalanced.Font = new System.Drawing.Font("Calibri", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ScanSettingBalanced.Location = new System.Drawing.Point(30, 0x99);
            this.ScanSettingBalanced.Name = "ScanSettingBalanced";
            this.ScanSettingBalanced.Size = new System.Drawing.Size(0xb8, 0x15);
            this.ScanSettingBalanced.TabIndex = 0x19;
            this.ScanSettingBalanced.TabStop = true;
            this.ScanSettingBalanced.Text = "Balanced";
            this.ScanSettingBalanced.UseVisualStyleBackColor = false;
            this.ScanSettingBalanced.CheckedChanged += new System.EventHandler(this.ScanSettingBalanced_CheckedChanged);
            this.LastTotalProblemsFound.BackColor = System.Drawing.Color.Transparent;
            this.LastTotalProblemsFound.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LastTotalProblemsFound.Location = new System.Drawing.Point(240, 0x85);
            this.LastTotalProblemsFound.Name = "LastTotalProblemsFound";
            this.LastTotalProblemsFound.Size = new System.Drawing.Size(0xb8, 30);
            this.LastTotalProblemsFound.TabIndex = 0x18;
            this.LastTotalProblemsFound.Text = "Loading...";
            this.LastTotalProblemsFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LastRegistryScanTime.BackColor = System.Drawing.Color.Transparent;
            this.LastRegistryScanTime.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LastRegistryScanTime.Location = new System.Drawing.Point(240, 0xc1);
            this.LastRegistryScanTime.Name = "LastRegistryScanTime";
            this.LastRegistryScanTime.Size = new System.Drawing.Size(0xb8, 0x1f);
            this.LastRegistryScanTime.TabIndex = 0x17;
            this.LastRegistryScanTime.Text = "Loading...";
            this.LastRegistryScanTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StartScanNow.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.StartScanNow.Image = (System.Drawing.Image)resources.GetObject("StartScanNow.Image");
            this.StartScanNow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StartScanNow.Location = new System.Drawing.Point(0x19, 0x1b);
            this.StartScanNow.Name = "StartScanNow";
            this.StartScanNow.Size = new System.Drawing.Size(0x18f, 0x31);
            this.StartScanNow.TabIndex = 0x16;
            this.StartScanNow.Text = "Start Scan";
            this.StartScanNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StartScanNow.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.StartScanNow.UseVisualStyleBackColor = true;
            this.StartScanNow.Click += new System.EventHandler(this.StartScanNow_Click);
            this.ScanAltHelp.BackColor = System.Drawing.Color.Transparent;
            this.ScanAltHelp.BackgroundImage = (System.Drawing.Image)resources.GetObject("ScanAltHelp.BackgroundImage");
            this.ScanAltHelp.BackgroundImageLayout = ImageLayout.None;
            this.ScanAltHelp.Dock = DockStyle.Fill;
            this.ScanAltHelp.Location = new System.Drawing.Point(450, 0);
            this.ScanAltHelp.Margin = new System.Windows.Forms.Padding(0);
            this.ScanAltHelp.Name = "ScanAltHelp";
            this.ScanAltHelp.Size = new System.Drawing.Size(0x113, 0xfe);
            this.ScanAltHelp.TabIndex = 1;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.Controls.Add(this.GrandLayout);
            base.Name = "Scan";
            base.Load += new System.EventHandler(this.Scan_Load);
            this.GrandLayout.ResumeLayout(false);
            this.MainScanPanel.ResumeLayout(false);
            this.MainScanPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
