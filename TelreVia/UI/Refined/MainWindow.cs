/*
 * Builds the main menu window: a header with the logo, three tab buttons and license controls, a
 * framed content area, and a footer with scan status and version. Choosing a tab creates a new
 * page and swaps it into ContentPanel in place of the old one, then sets the header image and the
 * Back button. Each page raises events that start a scan, request the custom scan settings or
 * enable Back, and this window routes them. License state and the last scan results come from
 * shared singletons when the window loads. Unlicensed users who close the window are sent to the
 * exit window through MoveTo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    /// <summary>
    /// Main window. It swaps one tab page at a time into ContentPanel and sends scan, licensing and
    /// exit flows elsewhere through the inherited MoveTo.
    /// </summary>
    public class MainWindow : BaseWindow
    {

        #region " Windows Form Designer generated code "

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the component container; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                // The container can be null when no component needed one, so the check avoids a
                // null dereference.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Three columns of 350, stretch and 407 pixels. At the designed 757-pixel client width the
        /// fixed columns take all 757 pixels, so MiddleRepeat gets width only as the window grows
        /// past that.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel HeaderTable;
        private System.Windows.Forms.PictureBox MiddleRepeat;

        /// <summary>
        /// Rows of 110 absolute, 100% and 45 absolute: at the designed 501-pixel height the middle
        /// row gets 501 - 110 - 45 = 346 pixels, which is TabContentLayout's height.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel GrandLayout;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Label ComputerStatusValue;
        private System.Windows.Forms.Label ComputerStatusTitle;
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.Panel LogoAndTabsPanel;
        private System.Windows.Forms.Panel RightHeaderPanel;
        /// <summary>
        /// These licensing controls are protected internal so derived windows and
        /// UpdateLicenseUIState can reach them.
        /// </summary>
        protected internal System.Windows.Forms.FlowLayoutPanel LicensingFlowLayout;
        protected internal System.Windows.Forms.Button UpperBuyNow;
        protected internal System.Windows.Forms.Button LicensingMore;
        protected internal System.Windows.Forms.Label LicenseStatus;
        /// <summary>
        /// A 3x4 grid of image panels frames the content: 16-pixel side columns, and rows of 8, 63,
        /// stretch and 17. From 757x346 this leaves ContentPanel 757 - 32 = 725 wide and 346 - 8 -
        /// 63 - 17 = 258 high.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TabContentLayout;
        private System.Windows.Forms.Panel CornerBR;
        private System.Windows.Forms.Panel CornerBL;
        private System.Windows.Forms.Panel CornerTR;
        private System.Windows.Forms.Panel CornerTL;
        private System.Windows.Forms.Panel FixedTL;
        private System.Windows.Forms.Panel FixedTR;
        private System.Windows.Forms.Panel TopFixed;
        private System.Windows.Forms.Panel StretchLeft;
        private System.Windows.Forms.Panel StretchBottom;
        private System.Windows.Forms.Panel StretchRight;
        /// <summary>
        /// Parent of the one tab page on show; LoadTabContent docks each new page here to fill it.
        /// </summary>
        private System.Windows.Forms.Panel ContentPanel;
        /// <summary>
        /// Columns of 144 and 581 add up to the 725-pixel content width, so HeaderStretchRepeat
        /// widens only when the window grows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel ContentHeaderLayout;
        private System.Windows.Forms.Panel BackPanel;
        private System.Windows.Forms.PictureBox HeaderPicture;
        private System.Windows.Forms.Panel HeaderStretchRepeat;
        private System.Windows.Forms.FlowLayoutPanel TabsFlowLayout;
        private TelreVia.UI.Main_Menu_Parts.MenuTab ScanTab;
        private TelreVia.UI.Main_Menu_Parts.MenuTab ToolsTab;
        private TelreVia.UI.Main_Menu_Parts.MenuTab SettingsTab;
        /// <summary>
        /// Starts hidden and disabled; the tab handlers, TabCanGoBack and ToolsBack_Click alone
        /// change it after load.
        /// </summary>
        private System.Windows.Forms.Button ToolsBack;
        private TeldeNo.Core.Scan AssociatedScan;
        private TeldeNo.Core.RepairManager AssociatedRepairManager;
        private TeldeNo.Core.ConfigurationManager AssociatedConfigurationManager;
        private TelreVia.Licensing.LicenseManager AssociatedLicenseManager;
        /// <summary>
        /// The page in ContentPanel. It is null until the first tab is chosen, and LoadTabContent
        /// disposes it when another page replaces it.
        /// </summary>
        private UI.Main_Menu_Parts.Tabs.TabBase LastSelectedTab;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.HeaderTable = new System.Windows.Forms.TableLayoutPanel();
            this.RightHeaderPanel = new System.Windows.Forms.Panel();
            this.LicensingFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.UpperBuyNow = new System.Windows.Forms.Button();
            this.LicensingMore = new System.Windows.Forms.Button();
            this.LicenseStatus = new System.Windows.Forms.Label();
            this.MiddleRepeat = new System.Windows.Forms.PictureBox();
            this.LogoAndTabsPanel = new System.Windows.Forms.Panel();
            this.TabsFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.ScanTab = new TelreVia.UI.Main_Menu_Parts.MenuTab();
            this.ToolsTab = new TelreVia.UI.Main_Menu_Parts.MenuTab();
            this.SettingsTab = new TelreVia.UI.Main_Menu_Parts.MenuTab();
            this.GrandLayout = new System.Windows.Forms.TableLayoutPanel();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.ComputerStatusValue = new System.Windows.Forms.Label();
            this.ComputerStatusTitle = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.Label();
            this.TabContentLayout = new System.Windows.Forms.TableLayoutPanel();
            this.StretchRight = new System.Windows.Forms.Panel();
            this.StretchBottom = new System.Windows.Forms.Panel();
            this.StretchLeft = new System.Windows.Forms.Panel();
            this.TopFixed = new System.Windows.Forms.Panel();
            this.FixedTR = new System.Windows.Forms.Panel();
            this.FixedTL = new System.Windows.Forms.Panel();
            this.CornerTR = new System.Windows.Forms.Panel();
            this.CornerTL = new System.Windows.Forms.Panel();
            this.CornerBL = new System.Windows.Forms.Panel();
            this.CornerBR = new System.Windows.Forms.Panel();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.ContentHeaderLayout = new System.Windows.Forms.TableLayoutPanel();
            this.HeaderStretchRepeat = new System.Windows.Forms.Panel();
            this.BackPanel = new System.Windows.Forms.Panel();
            this.ToolsBack = new System.Windows.Forms.Button();
            this.HeaderPicture = new System.Windows.Forms.PictureBox();
            this.HeaderTable.SuspendLayout();
            this.RightHeaderPanel.SuspendLayout();
            this.LicensingFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MiddleRepeat)).BeginInit();
            this.LogoAndTabsPanel.SuspendLayout();
            this.TabsFlowLayout.SuspendLayout();
            this.GrandLayout.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.TabContentLayout.SuspendLayout();
            this.ContentHeaderLayout.SuspendLayout();
            this.BackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // HeaderTable
            // 
            this.HeaderTable.ColumnCount = 3;
            this.HeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350.0F));
            this.HeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.HeaderTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 407.0F));
            this.HeaderTable.Controls.Add(this.RightHeaderPanel, 2, 0);
            this.HeaderTable.Controls.Add(this.MiddleRepeat, 1, 0);
            this.HeaderTable.Controls.Add(this.LogoAndTabsPanel, 0, 0);
            this.HeaderTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderTable.Location = new System.Drawing.Point(0, 0);
            this.HeaderTable.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderTable.Name = "HeaderTable";
            this.HeaderTable.RowCount = 1;
            this.HeaderTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100.0F));
            this.HeaderTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
            this.HeaderTable.Size = new System.Drawing.Size(757, 110);
            this.HeaderTable.TabIndex = 0;
            // 
            // RightHeaderPanel
            // 
            this.RightHeaderPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RightHeaderPanel.BackgroundImage")));
            this.RightHeaderPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RightHeaderPanel.Controls.Add(this.LicensingFlowLayout);
            this.RightHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightHeaderPanel.Location = new System.Drawing.Point(350, 0);
            this.RightHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RightHeaderPanel.Name = "RightHeaderPanel";
            this.RightHeaderPanel.Size = new System.Drawing.Size(407, 110);
            this.RightHeaderPanel.TabIndex = 4;
            // 
            // LicensingFlowLayout
            // 
            this.LicensingFlowLayout.BackColor = System.Drawing.Color.Transparent;
            this.LicensingFlowLayout.Controls.Add(this.UpperBuyNow);
            this.LicensingFlowLayout.Controls.Add(this.LicensingMore);
            this.LicensingFlowLayout.Controls.Add(this.LicenseStatus);
            this.LicensingFlowLayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.LicensingFlowLayout.Location = new System.Drawing.Point(-45, 53);
            this.LicensingFlowLayout.Name = "LicensingFlowLayout";
            this.LicensingFlowLayout.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.LicensingFlowLayout.Size = new System.Drawing.Size(445, 31);
            this.LicensingFlowLayout.TabIndex = 19;
            // 
            // UpperBuyNow
            // 
            this.UpperBuyNow.AutoSize = true;
            this.UpperBuyNow.Font = new System.Drawing.Font("Calibri", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpperBuyNow.Location = new System.Drawing.Point(372, 3);
            this.UpperBuyNow.Name = "UpperBuyNow";
            this.UpperBuyNow.Size = new System.Drawing.Size(67, 25);
            this.UpperBuyNow.TabIndex = 7;
            this.UpperBuyNow.Text = "Buy Now";
            this.UpperBuyNow.UseVisualStyleBackColor = true;
            this.UpperBuyNow.Click += new System.EventHandler(UpperBuyNow_Click);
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
            this.LicenseStatus.Font = new System.Drawing.Font("Calibri", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LicenseStatus.ForeColor = System.Drawing.Color.White;
            this.LicenseStatus.Location = new System.Drawing.Point(82, 0);
            this.LicenseStatus.Name = "LicenseStatus";
            this.LicenseStatus.Size = new System.Drawing.Size(211, 30);
            this.LicenseStatus.TabIndex = 1;
            this.LicenseStatus.Text = "Loading...";
            this.LicenseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MiddleRepeat
            // 
            this.MiddleRepeat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MiddleRepeat.BackgroundImage")));
            this.MiddleRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MiddleRepeat.Image = ((System.Drawing.Image)(resources.GetObject("MiddleRepeat.Image")));
            this.MiddleRepeat.Location = new System.Drawing.Point(350, 0);
            this.MiddleRepeat.Margin = new System.Windows.Forms.Padding(0);
            this.MiddleRepeat.Name = "MiddleRepeat";
            this.MiddleRepeat.Size = new System.Drawing.Size(1, 110);
            this.MiddleRepeat.TabIndex = 1;
            this.MiddleRepeat.TabStop = false;
            // 
            // LogoAndTabsPanel
            // 
            this.LogoAndTabsPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LogoAndTabsPanel.BackgroundImage")));
            this.LogoAndTabsPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.LogoAndTabsPanel.Controls.Add(this.TabsFlowLayout);
            this.LogoAndTabsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogoAndTabsPanel.Location = new System.Drawing.Point(0, 0);
            this.LogoAndTabsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LogoAndTabsPanel.Name = "LogoAndTabsPanel";
            this.LogoAndTabsPanel.Size = new System.Drawing.Size(350, 110);
            this.LogoAndTabsPanel.TabIndex = 3;
            // 
            // TabsFlowLayout
            // 
            this.TabsFlowLayout.BackColor = System.Drawing.Color.Transparent;
            this.TabsFlowLayout.Controls.Add(this.ScanTab);
            this.TabsFlowLayout.Controls.Add(this.ToolsTab);
            this.TabsFlowLayout.Controls.Add(this.SettingsTab);
            this.TabsFlowLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TabsFlowLayout.Location = new System.Drawing.Point(0, 66);
            this.TabsFlowLayout.Margin = new System.Windows.Forms.Padding(0);
            this.TabsFlowLayout.Name = "TabsFlowLayout";
            this.TabsFlowLayout.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.TabsFlowLayout.Size = new System.Drawing.Size(350, 44);
            this.TabsFlowLayout.TabIndex = 0;
            // 
            // ScanTab
            // 
            this.ScanTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ScanTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScanTab.BackgroundImage")));
            this.ScanTab.IdleImage = ((System.Drawing.Image)(resources.GetObject("ScanTab.IdleImage")));
            this.ScanTab.Location = new System.Drawing.Point(8, 0);
            this.ScanTab.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.ScanTab.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("ScanTab.MouseOverImage")));
            this.ScanTab.Name = "ScanTab";
            this.ScanTab.SelectedImage = ((System.Drawing.Image)(resources.GetObject("ScanTab.SelectedImage")));
            this.ScanTab.Size = new System.Drawing.Size(113, 44);
            this.ScanTab.TabIndex = 0;
            this.ScanTab.TabSelected += new System.Windows.Forms.MethodInvoker(this.ScanTab_Select);
            // 
            // ToolsTab
            // 
            this.ToolsTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ToolsTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolsTab.BackgroundImage")));
            this.ToolsTab.IdleImage = ((System.Drawing.Image)(resources.GetObject("ToolsTab.IdleImage")));
            this.ToolsTab.Location = new System.Drawing.Point(122, 0);
            this.ToolsTab.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.ToolsTab.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("ToolsTab.MouseOverImage")));
            this.ToolsTab.Name = "ToolsTab";
            this.ToolsTab.SelectedImage = ((System.Drawing.Image)(resources.GetObject("ToolsTab.SelectedImage")));
            this.ToolsTab.Size = new System.Drawing.Size(113, 44);
            this.ToolsTab.TabIndex = 1;
            this.ToolsTab.Load += new System.EventHandler(this.ToolsTab_Load);
            this.ToolsTab.TabSelected += new System.Windows.Forms.MethodInvoker(this.ToolsTab_TabSelected);
            // 
            // SettingsTab
            // 
            this.SettingsTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SettingsTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SettingsTab.BackgroundImage")));
            this.SettingsTab.IdleImage = ((System.Drawing.Image)(resources.GetObject("SettingsTab.IdleImage")));
            this.SettingsTab.Location = new System.Drawing.Point(236, 0);
            this.SettingsTab.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.SettingsTab.MouseOverImage = ((System.Drawing.Image)(resources.GetObject("SettingsTab.MouseOverImage")));
            this.SettingsTab.Name = "SettingsTab";
            this.SettingsTab.SelectedImage = ((System.Drawing.Image)(resources.GetObject("SettingsTab.SelectedImage")));
            this.SettingsTab.Size = new System.Drawing.Size(113, 44);
            this.SettingsTab.TabIndex = 2;
            this.SettingsTab.TabSelected += new System.Windows.Forms.MethodInvoker(this.SettingsTab_TabSelected);
            // 
            // GrandLayout
            // 
            this.GrandLayout.ColumnCount = 1;
            this.GrandLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.GrandLayout.Controls.Add(this.HeaderTable, 0, 0);
            this.GrandLayout.Controls.Add(this.BottomPanel, 0, 2);
            this.GrandLayout.Controls.Add(this.TabContentLayout, 0, 1);
            this.GrandLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrandLayout.Location = new System.Drawing.Point(0, 0);
            this.GrandLayout.Name = "GrandLayout";
            this.GrandLayout.RowCount = 3;
            this.GrandLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110.0F));
            this.GrandLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.GrandLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45.0F));
            this.GrandLayout.Size = new System.Drawing.Size(757, 501);
            this.GrandLayout.TabIndex = 1;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomPanel.BackgroundImage")));
            this.BottomPanel.Controls.Add(this.ComputerStatusValue);
            this.BottomPanel.Controls.Add(this.ComputerStatusTitle);
            this.BottomPanel.Controls.Add(this.Version);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomPanel.Location = new System.Drawing.Point(0, 456);
            this.BottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(757, 45);
            this.BottomPanel.TabIndex = 1;
            // 
            // ComputerStatusValue
            // 
            this.ComputerStatusValue.AutoSize = true;
            this.ComputerStatusValue.BackColor = System.Drawing.Color.Transparent;
            this.ComputerStatusValue.Font = new System.Drawing.Font("Calibri", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComputerStatusValue.ForeColor = System.Drawing.Color.Gainsboro;
            this.ComputerStatusValue.Location = new System.Drawing.Point(60, 13);
            this.ComputerStatusValue.Name = "ComputerStatusValue";
            this.ComputerStatusValue.Size = new System.Drawing.Size(181, 19);
            this.ComputerStatusValue.TabIndex = 20;
            this.ComputerStatusValue.Text = "Unknown (Pending Scan)";
            this.ComputerStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ComputerStatusValue.Click += new System.EventHandler(this.ComputerStatusValue_Click);
            // 
            // ComputerStatusTitle
            // 
            this.ComputerStatusTitle.AutoSize = true;
            this.ComputerStatusTitle.BackColor = System.Drawing.Color.Transparent;
            this.ComputerStatusTitle.Font = new System.Drawing.Font("Calibri", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComputerStatusTitle.ForeColor = System.Drawing.Color.Silver;
            this.ComputerStatusTitle.Location = new System.Drawing.Point(8, 13);
            this.ComputerStatusTitle.Name = "ComputerStatusTitle";
            this.ComputerStatusTitle.Size = new System.Drawing.Size(57, 19);
            this.ComputerStatusTitle.TabIndex = 19;
            this.ComputerStatusTitle.Text = "Status: ";
            this.ComputerStatusTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Version
            // 
            this.Version.BackColor = System.Drawing.Color.Transparent;
            this.Version.Dock = System.Windows.Forms.DockStyle.Right;
            this.Version.Font = new System.Drawing.Font("Calibri", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Version.ForeColor = System.Drawing.Color.White;
            this.Version.Location = new System.Drawing.Point(568, 0);
            this.Version.Name = "Version";
            this.Version.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.Version.Size = new System.Drawing.Size(189, 45);
            this.Version.TabIndex = 18;
            this.Version.Text = "v1.0.0.0";
            this.Version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabContentLayout
            // 
            this.TabContentLayout.ColumnCount = 3;
            this.TabContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16.0F));
            this.TabContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TabContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16.0F));
            this.TabContentLayout.Controls.Add(this.StretchRight, 2, 2);
            this.TabContentLayout.Controls.Add(this.StretchBottom, 1, 3);
            this.TabContentLayout.Controls.Add(this.StretchLeft, 0, 2);
            this.TabContentLayout.Controls.Add(this.TopFixed, 1, 0);
            this.TabContentLayout.Controls.Add(this.FixedTR, 2, 1);
            this.TabContentLayout.Controls.Add(this.FixedTL, 0, 1);
            this.TabContentLayout.Controls.Add(this.CornerTR, 2, 0);
            this.TabContentLayout.Controls.Add(this.CornerTL, 0, 0);
            this.TabContentLayout.Controls.Add(this.CornerBL, 0, 3);
            this.TabContentLayout.Controls.Add(this.CornerBR, 2, 3);
            this.TabContentLayout.Controls.Add(this.ContentPanel, 1, 2);
            this.TabContentLayout.Controls.Add(this.ContentHeaderLayout, 1, 1);
            this.TabContentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabContentLayout.Location = new System.Drawing.Point(0, 110);
            this.TabContentLayout.Margin = new System.Windows.Forms.Padding(0);
            this.TabContentLayout.Name = "TabContentLayout";
            this.TabContentLayout.RowCount = 4;
            this.TabContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8.0F));
            this.TabContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63.0F));
            this.TabContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TabContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17.0F));
            this.TabContentLayout.Size = new System.Drawing.Size(757, 346);
            this.TabContentLayout.TabIndex = 2;
            // 
            // StretchRight
            // 
            this.StretchRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StretchRight.BackgroundImage")));
            this.StretchRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StretchRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StretchRight.Location = new System.Drawing.Point(741, 71);
            this.StretchRight.Margin = new System.Windows.Forms.Padding(0);
            this.StretchRight.Name = "StretchRight";
            this.StretchRight.Size = new System.Drawing.Size(16, 258);
            this.StretchRight.TabIndex = 9;
            // 
            // StretchBottom
            // 
            this.StretchBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StretchBottom.BackgroundImage")));
            this.StretchBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StretchBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StretchBottom.Location = new System.Drawing.Point(16, 329);
            this.StretchBottom.Margin = new System.Windows.Forms.Padding(0);
            this.StretchBottom.Name = "StretchBottom";
            this.StretchBottom.Size = new System.Drawing.Size(725, 17);
            this.StretchBottom.TabIndex = 8;
            // 
            // StretchLeft
            // 
            this.StretchLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StretchLeft.BackgroundImage")));
            this.StretchLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StretchLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StretchLeft.Location = new System.Drawing.Point(0, 71);
            this.StretchLeft.Margin = new System.Windows.Forms.Padding(0);
            this.StretchLeft.Name = "StretchLeft";
            this.StretchLeft.Size = new System.Drawing.Size(16, 258);
            this.StretchLeft.TabIndex = 7;
            // 
            // TopFixed
            // 
            this.TopFixed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopFixed.BackgroundImage")));
            this.TopFixed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopFixed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopFixed.Location = new System.Drawing.Point(16, 0);
            this.TopFixed.Margin = new System.Windows.Forms.Padding(0);
            this.TopFixed.Name = "TopFixed";
            this.TopFixed.Size = new System.Drawing.Size(725, 8);
            this.TopFixed.TabIndex = 6;
            // 
            // FixedTR
            // 
            this.FixedTR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FixedTR.BackgroundImage")));
            this.FixedTR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FixedTR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FixedTR.Location = new System.Drawing.Point(741, 8);
            this.FixedTR.Margin = new System.Windows.Forms.Padding(0);
            this.FixedTR.Name = "FixedTR";
            this.FixedTR.Size = new System.Drawing.Size(16, 63);
            this.FixedTR.TabIndex = 5;
            // 
            // FixedTL
            // 
            this.FixedTL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FixedTL.BackgroundImage")));
            this.FixedTL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FixedTL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FixedTL.Location = new System.Drawing.Point(0, 8);
            this.FixedTL.Margin = new System.Windows.Forms.Padding(0);
            this.FixedTL.Name = "FixedTL";
            this.FixedTL.Size = new System.Drawing.Size(16, 63);
            this.FixedTL.TabIndex = 4;
            // 
            // CornerTR
            // 
            this.CornerTR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CornerTR.BackgroundImage")));
            this.CornerTR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CornerTR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CornerTR.Location = new System.Drawing.Point(741, 0);
            this.CornerTR.Margin = new System.Windows.Forms.Padding(0);
            this.CornerTR.Name = "CornerTR";
            this.CornerTR.Size = new System.Drawing.Size(16, 8);
            this.CornerTR.TabIndex = 3;
            // 
            // CornerTL
            // 
            this.CornerTL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CornerTL.BackgroundImage")));
            this.CornerTL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CornerTL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CornerTL.Location = new System.Drawing.Point(0, 0);
            this.CornerTL.Margin = new System.Windows.Forms.Padding(0);
            this.CornerTL.Name = "CornerTL";
            this.CornerTL.Size = new System.Drawing.Size(16, 8);
            this.CornerTL.TabIndex = 2;
            // 
            // CornerBL
            // 
            this.CornerBL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CornerBL.BackgroundImage")));
            this.CornerBL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CornerBL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CornerBL.Location = new System.Drawing.Point(0, 329);
            this.CornerBL.Margin = new System.Windows.Forms.Padding(0);
            this.CornerBL.Name = "CornerBL";
            this.CornerBL.Size = new System.Drawing.Size(16, 17);
            this.CornerBL.TabIndex = 1;
            // 
            // CornerBR
            // 
            this.CornerBR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CornerBR.BackgroundImage")));
            this.CornerBR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CornerBR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CornerBR.Location = new System.Drawing.Point(741, 329);
            this.CornerBR.Margin = new System.Windows.Forms.Padding(0);
            this.CornerBR.Name = "CornerBR";
            this.CornerBR.Size = new System.Drawing.Size(16, 17);
            this.CornerBR.TabIndex = 0;
            // 
            // ContentPanel
            // 
            this.ContentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ContentPanel.BackgroundImage")));
            this.ContentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentPanel.Location = new System.Drawing.Point(16, 71);
            this.ContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.Size = new System.Drawing.Size(725, 258);
            this.ContentPanel.TabIndex = 10;
            this.ContentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ContentPanel_Paint);
            // 
            // ContentHeaderLayout
            // 
            this.ContentHeaderLayout.ColumnCount = 3;
            this.ContentHeaderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144.0F));
            this.ContentHeaderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.ContentHeaderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 581.0F));
            this.ContentHeaderLayout.Controls.Add(this.HeaderStretchRepeat, 1, 0);
            this.ContentHeaderLayout.Controls.Add(this.BackPanel, 0, 0);
            this.ContentHeaderLayout.Controls.Add(this.HeaderPicture, 2, 0);
            this.ContentHeaderLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentHeaderLayout.Location = new System.Drawing.Point(16, 8);
            this.ContentHeaderLayout.Margin = new System.Windows.Forms.Padding(0);
            this.ContentHeaderLayout.Name = "ContentHeaderLayout";
            this.ContentHeaderLayout.RowCount = 1;
            this.ContentHeaderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.ContentHeaderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
            this.ContentHeaderLayout.Size = new System.Drawing.Size(725, 63);
            this.ContentHeaderLayout.TabIndex = 11;
            // 
            // HeaderStretchRepeat
            // 
            this.HeaderStretchRepeat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HeaderStretchRepeat.BackgroundImage")));
            this.HeaderStretchRepeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HeaderStretchRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderStretchRepeat.Location = new System.Drawing.Point(144, 0);
            this.HeaderStretchRepeat.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderStretchRepeat.Name = "HeaderStretchRepeat";
            this.HeaderStretchRepeat.Size = new System.Drawing.Size(1, 63);
            this.HeaderStretchRepeat.TabIndex = 1;
            // 
            // BackPanel
            // 
            this.BackPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackPanel.BackgroundImage")));
            this.BackPanel.Controls.Add(this.ToolsBack);
            this.BackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackPanel.Location = new System.Drawing.Point(0, 0);
            this.BackPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BackPanel.Name = "BackPanel";
            this.BackPanel.Size = new System.Drawing.Size(144, 63);
            this.BackPanel.TabIndex = 0;
            // 
            // ToolsBack
            // 
            this.ToolsBack.Enabled = false;
            this.ToolsBack.Image = ((System.Drawing.Image)(resources.GetObject("ToolsBack.Image")));
            this.ToolsBack.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolsBack.Location = new System.Drawing.Point(9, 10);
            this.ToolsBack.Name = "ToolsBack";
            this.ToolsBack.Size = new System.Drawing.Size(126, 42);
            this.ToolsBack.TabIndex = 16;
            this.ToolsBack.Text = "Back";
            this.ToolsBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolsBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolsBack.UseVisualStyleBackColor = true;
            this.ToolsBack.Visible = false;
            this.ToolsBack.Click += new System.EventHandler(this.ToolsBack_Click);
            // 
            // HeaderPicture
            // 
            this.HeaderPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HeaderPicture.BackgroundImage")));
            this.HeaderPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderPicture.Location = new System.Drawing.Point(144, 0);
            this.HeaderPicture.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderPicture.Name = "HeaderPicture";
            this.HeaderPicture.Size = new System.Drawing.Size(581, 63);
            this.HeaderPicture.TabIndex = 1;
            this.HeaderPicture.TabStop = false;
            // 
            // MainWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(757, 501);
            this.Controls.Add(this.GrandLayout);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(765, 535);
            this.Name = "MainWindow";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.HeaderTable.ResumeLayout(false);
            this.RightHeaderPanel.ResumeLayout(false);
            this.LicensingFlowLayout.ResumeLayout(false);
            this.LicensingFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MiddleRepeat)).EndInit();
            this.LogoAndTabsPanel.ResumeLayout(false);
            this.TabsFlowLayout.ResumeLayout(false);
            this.GrandLayout.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.TabContentLayout.ResumeLayout(false);
            this.ContentHeaderLayout.ResumeLayout(false);
            this.BackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HeaderPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public MainWindow()
        {
            this.InitializeComponent();
            this.AssociatedScan = TeldeNo.Core.Scan.Instance;
            this.AssociatedRepairManager = TeldeNo.Core.RepairManager.Instance;
            this.AssociatedConfigurationManager = TeldeNo.Core.ConfigurationManager.Instance;
            // Every core service is a shared Instance, so this window holds references and creates
            // none of its own.
            this.AssociatedLicenseManager = Licensing.LicenseManager.Instance;
        }

        private void MainWindow_Load(object sender, System.EventArgs e)
        {
            // Runs before any tab loads, so the header text is right when the first page shows.
            this.UpdateLicenseUIState();
            // License text is set first. Selecting the Scan tab fires ScanTab_Select, which loads
            // the first page, so the window never opens with an empty ContentPanel.
            this.ScanTab.TriggerSelected();
            // The designer's version text is replaced at runtime by the product version with a "v"
            // prefix.
            this.Version.Text = "v" + System.Windows.Forms.Application.ProductVersion;
            // Runs last and only once per load; the status label is not refreshed while the window
            // stays open.
            this.LoadComputerHealthEstimation();
        }

        /// <summary>
        /// Updates the text shown on the main window to indicate the user's license status.
        /// </summary>
        protected void UpdateLicenseUIState()
        {
            // In the designer the field keeps its constructor value, so the licensing singleton is
            // not read twice there.
            if (!this.DesignMode)
            {
                // Instance is read again on every call, so a license change made after
                // construction shows on the next update.
                this.AssociatedLicenseManager = Licensing.LicenseManager.Instance;
            }
            // The static overload does the real work, so this window and other headers show the
            // same texts.
            UpdateLicenseUIState(this.DesignMode, this.UpperBuyNow, this.LicensingMore, this.LicenseStatus);
        }

        /// <summary>
        /// Sets the license texts on a header's controls. BaseFixedWindow's header uses it too.
        /// </summary>
        internal static void UpdateLicenseUIState(bool DesignMode, Button UpperBuyNow, Button LicensingMore, Label LicenseStatus)
        {
            // In the designer the license manager is never touched, so the form can open there
            // without the licensing singleton.
            if (!DesignMode)
            {
                // Fetched locally so the static method needs no window instance.
                Licensing.LicenseManager AssociatedLicenseManager = Licensing.LicenseManager.Instance;
                // Premium users see "Details..." and others "Enter Key...", on the same button,
                // which always opens LicensingWindow.
                LicensingMore.Text = AssociatedLicenseManager.Current.PremiumValid ? "Details..." : "Enter Key...";
                if (AssociatedLicenseManager.Current.PremiumValid)
                {
                    // A premium license hides the buy button even if LicenseDetailsVisible was set
                    // to true.
                    UpperBuyNow.Visible = false;
                    LicenseStatus.Text = "Registered Version";
                }
                else
                {
                    // The buy button is shown again only while the status label is visible. When
                    // details are hidden, the button keeps whatever visibility it had.
                    if (LicenseStatus.Visible)
                    {
                        UpperBuyNow.Visible = true;
                    }
                    LicenseStatus.Text = "Unregistered Version";
                }
            }
            else
            {
                // Only the status text changes in the designer; both buttons keep their designer
                // state.
                LicenseStatus.Text = "Design Mode - N/A";
            }
        }

        /// <summary>
        /// Specifies if the top-right license details should be visible or not.
        /// </summary>
        public bool LicenseDetailsVisible
        {
            get
            {
                // True only when both the flow layout and the status label are visible.
                return this.LicensingFlowLayout.Visible && this.LicenseStatus.Visible;
            }
            set
            {
                // Setting false never hides the flow layout, only this control. Once shown, the
                // layout stays visible, and the getter needs both to be visible.
                this.LicensingFlowLayout.Visible = value || this.LicensingFlowLayout.Visible;
                this.LicenseStatus.Visible = value;
            }
        }

        /// <summary>
        /// Specifies if the top-right license button should be visible or not.
        /// </summary>
        public bool LicenseButtonVisible
        {
            get
            {
                return this.LicensingFlowLayout.Visible && this.LicensingMore.Visible;
            }
            set
            {
                // As in LicenseDetailsVisible, false hides only the button and leaves the shared
                // flow layout as it was.
                this.LicensingFlowLayout.Visible = value || this.LicensingFlowLayout.Visible;
                this.LicensingMore.Visible = value;
            }
        }

        private void LicensingMore_Click(object sender, System.EventArgs e)
        {
            // The same handler serves both the registered "Details..." and the unregistered "Enter
            // Key..." texts.
            this.MoveTo(typeof(LicensingWindow));
        }

        /// <summary>
        /// BaseFixedWindow's Buy Now button is wired here too.
        /// </summary>
        internal static void UpperBuyNow_Click(object sender, System.EventArgs e)
        {
            // The purchase link gets 0 once the last errors were repaired. Otherwise it gets the
            // last error count: 12 unrepaired errors pass 12, and 12 repaired errors pass 0.
            int usenum = TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCountRepaired ? 0 : TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCount;
            // The first argument is 1 here and 4 from the status label click.
            Program.OpenPurchaseURL(1, usenum);
        }

        #region "Tabs"
        /// <summary>
        /// The user selected the Scan tab.
        /// </summary>
        private void ScanTab_Select()
        {
            // A new page is built on each selection, so state on a previous page is lost when the
            // user switches tabs.
            this.LoadTabContent(new UI.Main_Menu_Parts.Scan());
            // Each tab sets its own header image after its page loads.
            this.HeaderPicture.Image = Properties.Resources.HeaderContentScan;
            // The back button is shown only on the Tools tab. It is enabled only after a page
            // raises MovedToTool, and the click disables it again.
            this.ToolsBack.Visible = false;
            
        }

        /// <summary>
        /// Only one page lives in ContentPanel. The old page is undocked, hidden and disposed
        /// before the new one is attached, and the events are hooked on each new page.
        /// </summary>
        private void LoadTabContent(UI.Main_Menu_Parts.Tabs.TabBase SelectedTab)
        {
            // The old page is cleared first so ContentPanel never holds two pages at once.
            if (this.LastSelectedTab != null)
            {
                this.LastSelectedTab.Dock = DockStyle.None;
                this.LastSelectedTab.Hide();
                this.LastSelectedTab.Dispose();
                // The field is cleared before the new page is attached, so it never points at a
                // disposed page.
                this.LastSelectedTab = null;
            }
            // Setting Parent adds the page to ContentPanel's controls.
            SelectedTab.Parent = this.ContentPanel;
            SelectedTab.Dock = DockStyle.Fill;
            this.LastSelectedTab = SelectedTab;
            // Because every page is a new instance, each handler is attached once per page.
            this.LastSelectedTab.StartScan += new System.Windows.Forms.MethodInvoker(this.RunScan);
            this.LastSelectedTab.GoToCustomScanConfiguration += new System.Windows.Forms.MethodInvoker(this.TabRequestCustomScanSettingsUI);
            this.LastSelectedTab.MovedToTool += new System.Windows.Forms.MethodInvoker(this.TabCanGoBack);
        }

        /// <summary>
        /// The user selected the Tools tab.
        /// </summary>
        private void ToolsTab_TabSelected()
        {
            this.LoadTabContent(new UI.Main_Menu_Parts.Tabs.Tools());
            this.HeaderPicture.Image = Properties.Resources.HeaderContentTools;
            this.ToolsBack.Visible = true;
            // A new Tools page starts disabled even if the previous Tools page had enabled Back;
            // only MovedToTool enables it.
            this.ToolsBack.Enabled = false;
        }

        /// <summary>
        /// The user selected the settings tab.
        /// </summary>
        private void SettingsTab_TabSelected()
        {
            this.LoadTabContent(new UI.Main_Menu_Parts.Tabs.Settings());
            this.HeaderPicture.Image = Properties.Resources.HeaderContentSettings;
            // Hidden here so a Back button left over from Tools cannot act on the Settings page.
            this.ToolsBack.Visible = false;
        }
        #endregion

        /// <summary>
        /// A given tab allows the user to navigate back.
        /// </summary>
        private void TabCanGoBack()
        {
            // Any page can raise MovedToTool, but the button is visible only while the Tools tab
            // is active.
            this.ToolsBack.Enabled = true;
        }

        /// <summary>
        /// The user should be taken to the scan configuration GUI.
        /// </summary>
        private void TabRequestCustomScanSettingsUI()
        {
            // A custom scan request is handled by selecting the Settings tab, so it goes through
            // the same page swap as a user click.
            this.SettingsTab.TriggerSelected();
        }

        /// <summary>
        /// The user has asked to run a scan.
        /// </summary>
        private void RunScan()
        {
            // The scan is started before the progress window is shown.
            this.AssociatedScan.Run();
            // The window changes only after Run returns; an exception from Run leaves the user on
            // the main menu.
            this.MoveTo(typeof(ScanProgressWindow));
        }

        /// <summary>
        /// Loads the computer health estimation on the bottom of the main menu.
        /// </summary>
        private void LoadComputerHealthEstimation()
        {
            // Both values come from the stored results of the last scan, not from a live scan.
            int lasterrorcount=this.AssociatedConfigurationManager.Store.LastErrorCount;
            DateTime lastscantime=this.AssociatedConfigurationManager.Store.LastScanTime;
            // A scan time in 1990 or earlier counts as no scan at all, which covers the default
            // DateTime (year 1).
            if (lastscantime.Year > 1990)
            {
                // A repaired flag or a zero count shows Healthy, whatever count is stored.
                if (this.AssociatedConfigurationManager.Store.LastErrorCountRepaired == true || lasterrorcount==0)
                {
                    // Green "Healthy" keeps the regular font and cursor; no link look is added.
                    this.ComputerStatusValue.Text = "Healthy";
                    this.ComputerStatusValue.ForeColor = System.Drawing.Color.LawnGreen;
                }
                else
                {
                    // With 7 stored errors and no repaired flag this shows "7 Errors Pending
                    // Repair" in red.
                    this.ComputerStatusValue.Text = lasterrorcount.ToString() + " Errors Pending Repair";
                    this.ComputerStatusValue.ForeColor = System.Drawing.Color.Red;
                    // Only unlicensed users get the link look, matching ComputerStatusValue_Click,
                    // which opens a URL only for them.
                    if (!this.AssociatedLicenseManager.Current.PremiumValid)
                    {
                        // Builds a new underlined Font from the label's current font.
                        this.ComputerStatusValue.Font = new System.Drawing.Font(this.ComputerStatusValue.Font, System.Drawing.FontStyle.Underline);
                        this.ComputerStatusValue.Cursor = Cursors.Hand;
                    }
                }
            }
            else
            {
                // Sets the same gray default again for a missing or pre-1990 scan time.
                this.ComputerStatusValue.Text = "Unknown (Pending Scan)";
                this.ComputerStatusValue.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void ToolsTab_Load(object sender, EventArgs e)
        {

        }

        private void ContentPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        //***********HYPERLINK************
        private void ComputerStatusValue_Click(object sender, EventArgs e)
        {
            // Uses the license manager from construction or the last UpdateLicenseUIState call, so
            // a premium user's click does nothing.
            if (!AssociatedLicenseManager.Current.PremiumValid)
            {
                // Unlike the Buy Now button, this passes the stored count as is, without checking
                // the repaired flag.
                Program.OpenPurchaseURL(4, this.AssociatedConfigurationManager.Store.LastErrorCount);
            }
        }

        /// <summary>
        /// The close event is never cancelled here; the closing goes on after MoveTo.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Premium users, and closes with WindowScheduledClose set, skip the exit window.
            if (!AssociatedLicenseManager.Current.PremiumValid && !this.WindowScheduledClose)
            {
                // Only unlicensed, unscheduled closes reach this call.
                this.MoveTo(typeof(ExitWindow));
            }
            
        }

        private void ToolsBack_Click(object sender, EventArgs e)
        {
            // LastSelectedTab is null until the first page loads, so a click before then does
            // nothing.
            if (LastSelectedTab != null)
            {
                // Disabling before MoveBack means that if the page raises MovedToTool while moving
                // back, the button ends up enabled.
                ToolsBack.Enabled = false;
                this.LastSelectedTab.MoveBack();
            }
        }
    }
}
