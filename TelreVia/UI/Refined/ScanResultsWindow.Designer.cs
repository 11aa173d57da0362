namespace TelreVia.UI.Refined
{
    partial class ScanResultsWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanResultsWindow));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.CategorySeverityImages = new System.Windows.Forms.ImageList(this.components);
            this.MiddleLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ResultsGrid = new System.Windows.Forms.DataGridView();
            this.ObservationDescription = new TeldeNo.MainDataColumn();
            this.SeverityColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ResultsCategory = new System.Windows.Forms.TreeView();
            this.BottomLayout = new System.Windows.Forms.TableLayoutPanel();
            this.Repair = new System.Windows.Forms.Button();
            this.MainData = new TeldeNo.MainDataColumn();
            this.HeaderTopPanel = new System.Windows.Forms.Panel();
            this.HeaderImageExpansion = new System.Windows.Forms.PictureBox();
            this.HeaderLayout = new System.Windows.Forms.TableLayoutPanel();
            this.CategoryImages = new System.Windows.Forms.ImageList(this.components);
            this.MainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SummaryHeader = new ProblemSummary();
            this.ProblemDescriptionsOuterPanel = new System.Windows.Forms.Panel();
            this.ProblemDescriptionsInnerPanel = new System.Windows.Forms.Panel();
            this.ProblemDescriptionsPanel = new System.Windows.Forms.Panel();
            this.ProblemsDescription = new System.Windows.Forms.Label();
            this.ResultsDetailsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RepairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IgnoreItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenInRegEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomLeftPanel = new System.Windows.Forms.Panel();
            this.MiddleLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).BeginInit();
            this.BottomLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderImageExpansion)).BeginInit();
            this.HeaderLayout.SuspendLayout();
            this.MainLayout.SuspendLayout();
            this.ProblemDescriptionsOuterPanel.SuspendLayout();
            this.ProblemDescriptionsInnerPanel.SuspendLayout();
            this.ProblemDescriptionsPanel.SuspendLayout();
            this.ResultsDetailsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // CategorySeverityImages
            // 
            this.CategorySeverityImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CategorySeverityImages.ImageStream")));
            this.CategorySeverityImages.TransparentColor = System.Drawing.Color.Transparent;
            this.CategorySeverityImages.Images.SetKeyName(0, "category-severity-2.png");
            this.CategorySeverityImages.Images.SetKeyName(1, "category-severity-0.png");
            this.CategorySeverityImages.Images.SetKeyName(2, "category-severity-1.png");
            this.CategorySeverityImages.Images.SetKeyName(3, "category-severity-arrow.png");
            // 
            // MiddleLayout
            // 
            this.MiddleLayout.ColumnCount = 2;
            this.MiddleLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.MiddleLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MiddleLayout.Controls.Add(this.ResultsGrid, 1, 0);
            this.MiddleLayout.Controls.Add(this.ResultsCategory, 0, 0);
            this.MiddleLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MiddleLayout.Location = new System.Drawing.Point(0, 161);
            this.MiddleLayout.Margin = new System.Windows.Forms.Padding(0);
            this.MiddleLayout.Name = "MiddleLayout";
            this.MiddleLayout.RowCount = 1;
            this.MiddleLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MiddleLayout.Size = new System.Drawing.Size(757, 270);
            this.MiddleLayout.TabIndex = 1;
            // 
            // ResultsGrid
            // 
            this.ResultsGrid.AllowUserToAddRows = false;
            this.ResultsGrid.AllowUserToDeleteRows = false;
            this.ResultsGrid.AllowUserToResizeRows = false;
            this.ResultsGrid.BackgroundColor = System.Drawing.Color.White;
            this.ResultsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.Color.White;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ResultsGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.ResultsGrid.ColumnHeadersHeight = 30;
            this.ResultsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ResultsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObservationDescription,
            this.SeverityColumn});
            this.ResultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsGrid.Location = new System.Drawing.Point(260, 0);
            this.ResultsGrid.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.ResultsGrid.MultiSelect = false;
            this.ResultsGrid.Name = "ResultsGrid";
            this.ResultsGrid.RowHeadersVisible = false;
            this.ResultsGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResultsGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(218, 234, 252);
            this.ResultsGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(80, 145, 220);
            this.ResultsGrid.RowTemplate.Height = 48;
            this.ResultsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ResultsGrid.Size = new System.Drawing.Size(487, 266);
            this.ResultsGrid.TabIndex = 6;
            this.ResultsGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ResultsGrid_MouseClick);
            // 
            // ObservationDescription
            // 
            this.ObservationDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ObservationDescription.HeaderText = "Details";
            this.ObservationDescription.Name = "ObservationDescription";
            this.ObservationDescription.ReadOnly = true;
            this.ObservationDescription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ObservationDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SeverityColumn
            // 
            this.SeverityColumn.FillWeight = 140F;
            this.SeverityColumn.HeaderText = "Severity";
            this.SeverityColumn.Name = "SeverityColumn";
            this.SeverityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SeverityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SeverityColumn.Width = 180;
            // 
            // ResultsCategory
            // 
            this.ResultsCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultsCategory.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResultsCategory.ImageIndex = 2;
            this.ResultsCategory.ImageList = this.CategorySeverityImages;
            this.ResultsCategory.Location = new System.Drawing.Point(10, 0);
            this.ResultsCategory.Margin = new System.Windows.Forms.Padding(10, 0, 0, 4);
            this.ResultsCategory.Name = "ResultsCategory";
            this.ResultsCategory.SelectedImageIndex = 3;
            this.ResultsCategory.ShowNodeToolTips = true;
            this.ResultsCategory.ShowPlusMinus = false;
            this.ResultsCategory.Size = new System.Drawing.Size(250, 266);
            this.ResultsCategory.TabIndex = 7;
            this.ResultsCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ResultsCategory_AfterSelect);
            // 
            // BottomLayout
            // 
            this.BottomLayout.ColumnCount = 3;
            this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.BottomLayout.Controls.Add(this.Repair, 2, 0);
            this.BottomLayout.Controls.Add(this.BottomLeftPanel, 0, 0);
            this.BottomLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomLayout.Location = new System.Drawing.Point(0, 431);
            this.BottomLayout.Margin = new System.Windows.Forms.Padding(0);
            this.BottomLayout.Name = "BottomLayout";
            this.BottomLayout.RowCount = 1;
            this.BottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomLayout.Size = new System.Drawing.Size(757, 70);
            this.BottomLayout.TabIndex = 2;
            // 
            // Repair
            // 
            this.Repair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Repair.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Repair.ForeColor = System.Drawing.Color.Black;
            this.Repair.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Repair.Location = new System.Drawing.Point(517, 10);
            this.Repair.Margin = new System.Windows.Forms.Padding(10);
            this.Repair.Name = "Repair";
            this.Repair.Size = new System.Drawing.Size(230, 50);
            this.Repair.TabIndex = 0;
            this.Repair.Text = "Repair Now";
            this.Repair.UseVisualStyleBackColor = true;
            this.Repair.Click += new System.EventHandler(this.Repair_Click);
            // 
            // MainData
            // 
            this.MainData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MainData.HeaderText = "Details";
            this.MainData.Name = "MainData";
            this.MainData.ReadOnly = true;
            this.MainData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MainData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // HeaderTopPanel
            // 
            this.HeaderTopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HeaderTopPanel.BackgroundImage")));
            this.HeaderTopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderTopPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderTopPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderTopPanel.Name = "HeaderTopPanel";
            this.HeaderTopPanel.Size = new System.Drawing.Size(655, 70);
            this.HeaderTopPanel.TabIndex = 0;
            // 
            // HeaderImageExpansion
            // 
            this.HeaderImageExpansion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HeaderImageExpansion.BackgroundImage")));
            this.HeaderImageExpansion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderImageExpansion.Location = new System.Drawing.Point(655, 0);
            this.HeaderImageExpansion.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderImageExpansion.Name = "HeaderImageExpansion";
            this.HeaderImageExpansion.Size = new System.Drawing.Size(102, 70);
            this.HeaderImageExpansion.TabIndex = 1;
            this.HeaderImageExpansion.TabStop = false;
            // 
            // HeaderLayout
            // 
            this.HeaderLayout.ColumnCount = 2;
            this.HeaderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 655F));
            this.HeaderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.HeaderLayout.Controls.Add(this.HeaderTopPanel, 0, 0);
            this.HeaderLayout.Controls.Add(this.HeaderImageExpansion, 1, 0);
            this.HeaderLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HeaderLayout.Location = new System.Drawing.Point(0, 0);
            this.HeaderLayout.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderLayout.Name = "HeaderLayout";
            this.HeaderLayout.RowCount = 1;
            this.HeaderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.HeaderLayout.Size = new System.Drawing.Size(757, 70);
            this.HeaderLayout.TabIndex = 0;
            // 
            // CategoryImages
            // 
            this.CategoryImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CategoryImages.ImageStream")));
            this.CategoryImages.TransparentColor = System.Drawing.Color.Transparent;
            this.CategoryImages.Images.SetKeyName(0, "registry-1.png");
            // 
            // MainLayout
            // 
            this.MainLayout.BackColor = System.Drawing.Color.FromArgb(219, 227, 240);
            this.MainLayout.ColumnCount = 1;
            this.MainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayout.Controls.Add(this.HeaderLayout, 0, 0);
            this.MainLayout.Controls.Add(this.MiddleLayout, 0, 3);
            this.MainLayout.Controls.Add(this.BottomLayout, 0, 4);
            this.MainLayout.Controls.Add(this.SummaryHeader, 0, 1);
            this.MainLayout.Controls.Add(this.ProblemDescriptionsOuterPanel, 0, 2);
            this.MainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLayout.Location = new System.Drawing.Point(0, 0);
            this.MainLayout.Name = "MainLayout";
            this.MainLayout.RowCount = 5;
            this.MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.MainLayout.Size = new System.Drawing.Size(757, 501);
            this.MainLayout.TabIndex = 9;
            // 
            // SummaryHeader
            // 
            this.SummaryHeader.CurrentPercent = 0;
            this.SummaryHeader.DisplayWarningIcon = false;
            this.SummaryHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SummaryHeader.Loading = false;
            this.SummaryHeader.Location = new System.Drawing.Point(0, 70);
            this.SummaryHeader.Margin = new System.Windows.Forms.Padding(0);
            this.SummaryHeader.Name = "SummaryHeader";
            this.SummaryHeader.Size = new System.Drawing.Size(757, 56);
            this.SummaryHeader.SummaryMessage = "Please Wait...";
            this.SummaryHeader.TabIndex = 3;
            // 
            // ProblemDescriptionsOuterPanel
            // 
            this.ProblemDescriptionsOuterPanel.BackColor = System.Drawing.Color.LightGray;
            this.ProblemDescriptionsOuterPanel.Controls.Add(this.ProblemDescriptionsInnerPanel);
            this.ProblemDescriptionsOuterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProblemDescriptionsOuterPanel.Location = new System.Drawing.Point(10, 126);
            this.ProblemDescriptionsOuterPanel.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.ProblemDescriptionsOuterPanel.Name = "ProblemDescriptionsOuterPanel";
            this.ProblemDescriptionsOuterPanel.Padding = new System.Windows.Forms.Padding(1);
            this.ProblemDescriptionsOuterPanel.Size = new System.Drawing.Size(737, 35);
            this.ProblemDescriptionsOuterPanel.TabIndex = 4;
            // 
            // ProblemDescriptionsInnerPanel
            // 
            this.ProblemDescriptionsInnerPanel.BackColor = System.Drawing.Color.White;
            this.ProblemDescriptionsInnerPanel.Controls.Add(this.ProblemDescriptionsPanel);
            this.ProblemDescriptionsInnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProblemDescriptionsInnerPanel.Location = new System.Drawing.Point(1, 1);
            this.ProblemDescriptionsInnerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ProblemDescriptionsInnerPanel.Name = "ProblemDescriptionsInnerPanel";
            this.ProblemDescriptionsInnerPanel.Padding = new System.Windows.Forms.Padding(3);
            this.ProblemDescriptionsInnerPanel.Size = new System.Drawing.Size(735, 33);
            this.ProblemDescriptionsInnerPanel.TabIndex = 6;
            // 
            // ProblemDescriptionsPanel
            // 
            this.ProblemDescriptionsPanel.BackColor = System.Drawing.Color.OrangeRed;
            this.ProblemDescriptionsPanel.Controls.Add(this.ProblemsDescription);
            this.ProblemDescriptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProblemDescriptionsPanel.Location = new System.Drawing.Point(3, 3);
            this.ProblemDescriptionsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ProblemDescriptionsPanel.Name = "ProblemDescriptionsPanel";
            this.ProblemDescriptionsPanel.Size = new System.Drawing.Size(729, 27);
            this.ProblemDescriptionsPanel.TabIndex = 0;
            // 
            // ProblemsDescription
            // 
            this.ProblemsDescription.BackColor = System.Drawing.Color.Gray;
            this.ProblemsDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProblemsDescription.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProblemsDescription.ForeColor = System.Drawing.Color.White;
            this.ProblemsDescription.Location = new System.Drawing.Point(0, 0);
            this.ProblemsDescription.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.ProblemsDescription.Name = "ProblemsDescription";
            this.ProblemsDescription.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.ProblemsDescription.Size = new System.Drawing.Size(729, 27);
            this.ProblemsDescription.TabIndex = 0;
            this.ProblemsDescription.Text = "Loading...";
            this.ProblemsDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ResultsDetailsMenu
            // 
            this.ResultsDetailsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RepairToolStripMenuItem,
            this.IgnoreItemToolStripMenuItem,
            this.OpenInRegEditToolStripMenuItem,
            this.CopyToClipboardToolStripMenuItem,
            this.OpenContainingFolderToolStripMenuItem});
            this.ResultsDetailsMenu.Name = "ResultsDetailsMenu";
            this.ResultsDetailsMenu.Size = new System.Drawing.Size(203, 114);
            // 
            // RepairToolStripMenuItem
            // 
            this.RepairToolStripMenuItem.Checked = true;
            this.RepairToolStripMenuItem.CheckOnClick = true;
            this.RepairToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RepairToolStripMenuItem.Name = "RepairToolStripMenuItem";
            this.RepairToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.RepairToolStripMenuItem.Text = "Repair";
            this.RepairToolStripMenuItem.CheckedChanged += new System.EventHandler(this.RepairToolStripMenuItem_CheckedChanged);
            // 
            // IgnoreItemToolStripMenuItem
            // 
            this.IgnoreItemToolStripMenuItem.CheckOnClick = true;
            this.IgnoreItemToolStripMenuItem.Name = "IgnoreItemToolStripMenuItem";
            this.IgnoreItemToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.IgnoreItemToolStripMenuItem.Text = "Add To Ignore List";
            this.IgnoreItemToolStripMenuItem.Click += new System.EventHandler(this.IgnoreItemToolStripMenuItem_Click);
            // 
            // OpenInRegEditToolStripMenuItem
            // 
            this.OpenInRegEditToolStripMenuItem.Name = "OpenInRegEditToolStripMenuItem";
            this.OpenInRegEditToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.OpenInRegEditToolStripMenuItem.Text = "Open in RegEdit";
            this.OpenInRegEditToolStripMenuItem.Click += new System.EventHandler(this.OpenInRegEditToolStripMenuItem_Click);
            // 
            // CopyToClipboardToolStripMenuItem
            // 
            this.CopyToClipboardToolStripMenuItem.Name = "CopyToClipboardToolStripMenuItem";
            this.CopyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.CopyToClipboardToolStripMenuItem.Text = "Copy Value To Clipboard";
            this.CopyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.CopyToClipboardToolStripMenuItem_Click);
            // 
            // OpenContainingFolderToolStripMenuItem
            // 
            this.OpenContainingFolderToolStripMenuItem.Name = "OpenContainingFolderToolStripMenuItem";
            this.OpenContainingFolderToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.OpenContainingFolderToolStripMenuItem.Text = "Open Containing Folder";
            this.OpenContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.OpenContainingFolderToolStripMenuItem_Click);
            // 
            // BottomLeftPanel
            // 
            this.BottomLeftPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomLeftPanel.BackgroundImage")));
            this.BottomLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BottomLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomLeftPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BottomLeftPanel.Name = "BottomLeftPanel";
            this.BottomLeftPanel.Size = new System.Drawing.Size(467, 70);
            this.BottomLeftPanel.TabIndex = 1;
            this.BottomLeftPanel.Visible = false;
            // 
            // ScanResultsWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(757, 501);
            this.Controls.Add(this.MainLayout);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(500, 475);
            this.Name = "ScanResultsWindow";
            this.Load += new System.EventHandler(this.ScanResultsWindow_Load);
            this.Move += new System.EventHandler(this.ScanResultsWindow_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanResultsWindow_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.ScanResultsWindow_ResizeEnd);
            this.MiddleLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).EndInit();
            this.BottomLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HeaderImageExpansion)).EndInit();
            this.HeaderLayout.ResumeLayout(false);
            this.MainLayout.ResumeLayout(false);
            this.ProblemDescriptionsOuterPanel.ResumeLayout(false);
            this.ProblemDescriptionsInnerPanel.ResumeLayout(false);
            this.ProblemDescriptionsPanel.ResumeLayout(false);
            this.ResultsDetailsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList CategorySeverityImages;
        private System.Windows.Forms.TableLayoutPanel MiddleLayout;
        private System.Windows.Forms.DataGridView ResultsGrid;
        private TeldeNo.MainDataColumn ObservationDescription;
        private System.Windows.Forms.DataGridViewImageColumn SeverityColumn;
        private System.Windows.Forms.TreeView ResultsCategory;
        private System.Windows.Forms.TableLayoutPanel BottomLayout;
        private System.Windows.Forms.Button Repair;
        private TeldeNo.MainDataColumn MainData;
        private System.Windows.Forms.Panel HeaderTopPanel;
        private System.Windows.Forms.PictureBox HeaderImageExpansion;
        private System.Windows.Forms.TableLayoutPanel HeaderLayout;
        private System.Windows.Forms.ImageList CategoryImages;
        private System.Windows.Forms.TableLayoutPanel MainLayout;
        private ProblemSummary SummaryHeader;
        private System.Windows.Forms.ContextMenuStrip ResultsDetailsMenu;
        private System.Windows.Forms.ToolStripMenuItem IgnoreItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenInRegEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RepairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenContainingFolderToolStripMenuItem;
        private System.Windows.Forms.Panel ProblemDescriptionsOuterPanel;
        private System.Windows.Forms.Panel ProblemDescriptionsInnerPanel;
        private System.Windows.Forms.Panel ProblemDescriptionsPanel;
        private System.Windows.Forms.Label ProblemsDescription;
        private System.Windows.Forms.Panel BottomLeftPanel;
    }
}
