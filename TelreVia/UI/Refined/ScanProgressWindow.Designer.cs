namespace TelreVia.UI.Refined
{
	partial class ScanProgressWindow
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanProgressWindow));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.InnerPanel = new System.Windows.Forms.Panel();
			this.LastSection = new System.Windows.Forms.Label();
			this.CurrentSection = new System.Windows.Forms.Label();
			this.NextSection = new System.Windows.Forms.Label();
			this.SummaryBar = new System.Windows.Forms.Panel();
			this.ProblemSummary = new System.Windows.Forms.Label();
			this.ScanningAnimation = new System.Windows.Forms.PictureBox();
			this.MarketingDisplay = new TelreVia.UI.Components.ProgressMarketingDisplay();
			this.SummaryGrid = new System.Windows.Forms.DataGridView();
			this.SeverityColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.ObservationDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EstimatedTimeRemaining = new System.Windows.Forms.Label();
			this.SkipRemaining = new System.Windows.Forms.Button();
			this.Progress = new System.Windows.Forms.ProgressBar();
			this.SynchronizeScanState = new System.Windows.Forms.Timer(this.components);
			this.CategorySummaryList = new System.Windows.Forms.ImageList(this.components);
			this.InnerPanel.SuspendLayout();
			this.SummaryBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ScanningAnimation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SummaryGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// InnerPanel
			// 
			this.InnerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InnerPanel.BackgroundImage")));
			this.InnerPanel.Controls.Add(this.LastSection);
			this.InnerPanel.Controls.Add(this.CurrentSection);
			this.InnerPanel.Controls.Add(this.NextSection);
			this.InnerPanel.Controls.Add(this.SummaryBar);
			this.InnerPanel.Controls.Add(this.ScanningAnimation);
			this.InnerPanel.Controls.Add(this.MarketingDisplay);
			this.InnerPanel.Controls.Add(this.SummaryGrid);
			this.InnerPanel.Controls.Add(this.EstimatedTimeRemaining);
			this.InnerPanel.Controls.Add(this.SkipRemaining);
			this.InnerPanel.Controls.Add(this.Progress);
			this.InnerPanel.Location = new System.Drawing.Point(0, 69);
			this.InnerPanel.Name = "InnerPanel";
			this.InnerPanel.Size = new System.Drawing.Size(759, 435);
			this.InnerPanel.TabIndex = 7;
			this.InnerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.InnerPanel_Paint);
			// 
			// LastSection
			// 
			this.LastSection.BackColor = System.Drawing.Color.Transparent;
			this.LastSection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LastSection.ForeColor = System.Drawing.Color.White;
			this.LastSection.Location = new System.Drawing.Point(160, 355);
			this.LastSection.Name = "LastSection";
			this.LastSection.Size = new System.Drawing.Size(248, 23);
			this.LastSection.TabIndex = 26;
			this.LastSection.Text = "Just Finished Privacy Scan";
			this.LastSection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.LastSection.Visible = false;
			// 
			// CurrentSection
			// 
			this.CurrentSection.BackColor = System.Drawing.Color.Transparent;
			this.CurrentSection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CurrentSection.ForeColor = System.Drawing.Color.White;
			this.CurrentSection.Location = new System.Drawing.Point(249, 378);
			this.CurrentSection.Name = "CurrentSection";
			this.CurrentSection.Size = new System.Drawing.Size(248, 23);
			this.CurrentSection.TabIndex = 25;
			this.CurrentSection.Text = "Now Scanning Shortcuts";
			this.CurrentSection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.CurrentSection.Visible = false;
			// 
			// NextSection
			// 
			this.NextSection.BackColor = System.Drawing.Color.Transparent;
			this.NextSection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NextSection.ForeColor = System.Drawing.Color.White;
			this.NextSection.Location = new System.Drawing.Point(224, 355);
			this.NextSection.Name = "NextSection";
			this.NextSection.Size = new System.Drawing.Size(248, 23);
			this.NextSection.TabIndex = 24;
			this.NextSection.Text = "Next Up: Disk Scan";
			this.NextSection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.NextSection.Visible = false;
			this.NextSection.Click += new System.EventHandler(this.NextSection_Click);
			// 
			// SummaryBar
			// 
			this.SummaryBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SummaryBar.BackgroundImage")));
			this.SummaryBar.Controls.Add(this.ProblemSummary);
			this.SummaryBar.Location = new System.Drawing.Point(293, 119);
			this.SummaryBar.Name = "SummaryBar";
			this.SummaryBar.Size = new System.Drawing.Size(428, 45);
			this.SummaryBar.TabIndex = 23;
			// 
			// ProblemSummary
			// 
			this.ProblemSummary.BackColor = System.Drawing.Color.Transparent;
			this.ProblemSummary.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ProblemSummary.ForeColor = System.Drawing.Color.White;
			this.ProblemSummary.Location = new System.Drawing.Point(11, 6);
			this.ProblemSummary.Name = "ProblemSummary";
			this.ProblemSummary.Size = new System.Drawing.Size(388, 31);
			this.ProblemSummary.TabIndex = 16;
			this.ProblemSummary.Text = "No Problems Found Yet";
			this.ProblemSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ScanningAnimation
			// 
			this.ScanningAnimation.BackColor = System.Drawing.Color.White;
			this.ScanningAnimation.Image = ((System.Drawing.Image)(resources.GetObject("ScanningAnimation.Image")));
			this.ScanningAnimation.Location = new System.Drawing.Point(308, 42);
			this.ScanningAnimation.Name = "ScanningAnimation";
			this.ScanningAnimation.Size = new System.Drawing.Size(61, 59);
			this.ScanningAnimation.TabIndex = 22;
			this.ScanningAnimation.TabStop = false;
			// 
			// MarketingDisplay
			// 
			this.MarketingDisplay.BackColor = System.Drawing.Color.White;
			this.MarketingDisplay.Location = new System.Drawing.Point(281, 225);
			this.MarketingDisplay.Name = "MarketingDisplay";
			this.MarketingDisplay.Size = new System.Drawing.Size(453, 86);
			this.MarketingDisplay.TabIndex = 21;
			// 
			// SummaryGrid
			// 
			this.SummaryGrid.AllowUserToAddRows = false;
			this.SummaryGrid.AllowUserToDeleteRows = false;
			this.SummaryGrid.AllowUserToResizeRows = false;
			this.SummaryGrid.BackgroundColor = System.Drawing.Color.White;
			this.SummaryGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.SummaryGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.SummaryGrid.ColumnHeadersHeight = 30;
			this.SummaryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.SummaryGrid.ColumnHeadersVisible = false;
			this.SummaryGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.SeverityColumn,
			this.ObservationDescription});
			this.SummaryGrid.GridColor = System.Drawing.Color.White;
			this.SummaryGrid.Location = new System.Drawing.Point(32, 27);
			this.SummaryGrid.Margin = new System.Windows.Forms.Padding(13);
			this.SummaryGrid.MultiSelect = false;
			this.SummaryGrid.Name = "SummaryGrid";
			this.SummaryGrid.RowHeadersVisible = false;
			this.SummaryGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SummaryGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(218, 234, 252);
			this.SummaryGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(80, 145, 220);
			this.SummaryGrid.RowTemplate.Height = 28;
			this.SummaryGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.SummaryGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.SummaryGrid.Size = new System.Drawing.Size(187, 298);
			this.SummaryGrid.TabIndex = 20;
			// 
			// SeverityColumn
			// 
			this.SeverityColumn.FillWeight = 140F;
			this.SeverityColumn.HeaderText = "Category Summary";
			this.SeverityColumn.Name = "SeverityColumn";
			this.SeverityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.SeverityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.SeverityColumn.Width = 28;
			// 
			// ObservationDescription
			// 
			this.ObservationDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ObservationDescription.HeaderText = "Category Description";
			this.ObservationDescription.Name = "ObservationDescription";
			this.ObservationDescription.ReadOnly = true;
			// 
			// EstimatedTimeRemaining
			// 
			this.EstimatedTimeRemaining.BackColor = System.Drawing.Color.Transparent;
			this.EstimatedTimeRemaining.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EstimatedTimeRemaining.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.EstimatedTimeRemaining.Location = new System.Drawing.Point(20, 378);
			this.EstimatedTimeRemaining.Name = "EstimatedTimeRemaining";
			this.EstimatedTimeRemaining.Size = new System.Drawing.Size(388, 31);
			this.EstimatedTimeRemaining.TabIndex = 17;
			this.EstimatedTimeRemaining.Text = "Two Minutes Left";
			this.EstimatedTimeRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EstimatedTimeRemaining.Visible = false;
			// 
			// SkipRemaining
			// 
			this.SkipRemaining.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SkipRemaining.Image = ((System.Drawing.Image)(resources.GetObject("SkipRemaining.Image")));
			this.SkipRemaining.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SkipRemaining.Location = new System.Drawing.Point(478, 371);
			this.SkipRemaining.Name = "SkipRemaining";
			this.SkipRemaining.Size = new System.Drawing.Size(258, 42);
			this.SkipRemaining.TabIndex = 15;
			this.SkipRemaining.Text = "&Skip Remaining";
			this.SkipRemaining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SkipRemaining.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.SkipRemaining.UseVisualStyleBackColor = true;
			this.SkipRemaining.Click += new System.EventHandler(this.SkipRemaining_Click);
			// 
			// Progress
			// 
			this.Progress.Location = new System.Drawing.Point(301, 186);
			this.Progress.Name = "Progress";
			this.Progress.Size = new System.Drawing.Size(411, 27);
			this.Progress.TabIndex = 13;
			// 
			// SynchronizeScanState
			// 
			this.SynchronizeScanState.Enabled = true;
			this.SynchronizeScanState.Interval = 500;
			this.SynchronizeScanState.Tick += new System.EventHandler(this.SynchronizeScanState_Tick);
			// 
			// CategorySummaryList
			// 
			this.CategorySummaryList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("CategorySummaryList.ImageStream")));
			this.CategorySummaryList.TransparentColor = System.Drawing.Color.Transparent;
			this.CategorySummaryList.Images.SetKeyName(0, "CategorySummaryPending.png");
			this.CategorySummaryList.Images.SetKeyName(1, "CategorySummaryFailed.png");
			this.CategorySummaryList.Images.SetKeyName(2, "CategorySummaryOK.png");
			// 
			// ScanProgressWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(759, 503);
			this.Controls.Add(this.InnerPanel);
			this.DoubleBuffered = true;
			this.LicenseButtonVisible = true;
			this.LicenseDetailsVisible = true;
			this.Name = "ScanProgressWindow";
			this.Load += new System.EventHandler(this.ScanProgressWindow_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanProgressWindow_FormClosing);
			this.Controls.SetChildIndex(this.InnerPanel, 0);
			this.InnerPanel.ResumeLayout(false);
			this.SummaryBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ScanningAnimation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SummaryGrid)).EndInit();
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Panel InnerPanel;
		private System.Windows.Forms.DataGridView SummaryGrid;
		private System.Windows.Forms.Label EstimatedTimeRemaining;
		private System.Windows.Forms.Label ProblemSummary;
		private System.Windows.Forms.Button SkipRemaining;
		private System.Windows.Forms.ProgressBar Progress;
		private System.Windows.Forms.Timer SynchronizeScanState;
		private TelreVia.UI.Components.ProgressMarketingDisplay MarketingDisplay;
		private System.Windows.Forms.PictureBox ScanningAnimation;
		private System.Windows.Forms.Panel SummaryBar;
		private System.Windows.Forms.DataGridViewImageColumn SeverityColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ObservationDescription;
		private System.Windows.Forms.ImageList CategorySummaryList;
		private System.Windows.Forms.Label CurrentSection;
		private System.Windows.Forms.Label NextSection;
		private System.Windows.Forms.Label LastSection;
	}
}
