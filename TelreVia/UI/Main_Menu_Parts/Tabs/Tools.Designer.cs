namespace TelreVia.UI.Main_Menu_Parts.Tabs
{
    partial class Tools
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel ToolsListPanel;
        private System.Windows.Forms.Button RestoreRepairsOpen;
        private System.Windows.Forms.Label RestoreRepairsHelp;
        private System.Windows.Forms.Button IgnoredErrorsOpen;
        private System.Windows.Forms.Label IgnoredErrorsHelp;
        private System.Windows.Forms.Panel RestoreRepairsPanel;
        private System.Windows.Forms.ListView RepairsList;
        private System.Windows.Forms.ColumnHeader RepairDateColumn;
        private System.Windows.Forms.ColumnHeader RepairCountColumn;
        private System.Windows.Forms.ColumnHeader NotReversedColumn;
        private System.Windows.Forms.Button RestoreRepair;
        private System.Windows.Forms.Panel IgnoredErrorsPanel;
        private System.Windows.Forms.ListView IgnoredList;
        private System.Windows.Forms.ColumnHeader DescriptionColumn;
        private System.Windows.Forms.ColumnHeader LocationColumn;
        private System.Windows.Forms.ColumnHeader DataColumn;
        private System.Windows.Forms.Button RemoveIgnored;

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
            this.ToolsListPanel = new System.Windows.Forms.Panel();
            this.RestoreRepairsOpen = new System.Windows.Forms.Button();
            this.RestoreRepairsHelp = new System.Windows.Forms.Label();
            this.IgnoredErrorsOpen = new System.Windows.Forms.Button();
            this.IgnoredErrorsHelp = new System.Windows.Forms.Label();
            this.RestoreRepairsPanel = new System.Windows.Forms.Panel();
            this.RepairsList = new System.Windows.Forms.ListView();
            this.RepairDateColumn = new System.Windows.Forms.ColumnHeader();
            this.RepairCountColumn = new System.Windows.Forms.ColumnHeader();
            this.NotReversedColumn = new System.Windows.Forms.ColumnHeader();
            this.RestoreRepair = new System.Windows.Forms.Button();
            this.IgnoredErrorsPanel = new System.Windows.Forms.Panel();
            this.IgnoredList = new System.Windows.Forms.ListView();
            this.DescriptionColumn = new System.Windows.Forms.ColumnHeader();
            this.LocationColumn = new System.Windows.Forms.ColumnHeader();
            this.DataColumn = new System.Windows.Forms.ColumnHeader();
            this.RemoveIgnored = new System.Windows.Forms.Button();
            this.ToolsListPanel.SuspendLayout();
            this.RestoreRepairsPanel.SuspendLayout();
            this.IgnoredErrorsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolsListPanel
            // 
            this.ToolsListPanel.Controls.Add(this.RestoreRepairsOpen);
            this.ToolsListPanel.Controls.Add(this.RestoreRepairsHelp);
            this.ToolsListPanel.Controls.Add(this.IgnoredErrorsOpen);
            this.ToolsListPanel.Controls.Add(this.IgnoredErrorsHelp);
            this.ToolsListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolsListPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolsListPanel.Name = "ToolsListPanel";
            this.ToolsListPanel.Size = new System.Drawing.Size(725, 258);
            this.ToolsListPanel.TabIndex = 0;
            // 
            // RestoreRepairsOpen
            // 
            this.RestoreRepairsOpen.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RestoreRepairsOpen.Location = new System.Drawing.Point(20, 20);
            this.RestoreRepairsOpen.Name = "RestoreRepairsOpen";
            this.RestoreRepairsOpen.Size = new System.Drawing.Size(180, 40);
            this.RestoreRepairsOpen.TabIndex = 0;
            this.RestoreRepairsOpen.Text = "Restore Repairs";
            this.RestoreRepairsOpen.UseVisualStyleBackColor = true;
            this.RestoreRepairsOpen.Click += new System.EventHandler(this.RestoreRepairsOpen_Click);
            // 
            // RestoreRepairsHelp
            // 
            this.RestoreRepairsHelp.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RestoreRepairsHelp.Location = new System.Drawing.Point(215, 20);
            this.RestoreRepairsHelp.Name = "RestoreRepairsHelp";
            this.RestoreRepairsHelp.Size = new System.Drawing.Size(490, 40);
            this.RestoreRepairsHelp.TabIndex = 1;
            this.RestoreRepairsHelp.Text = "Puts back the registry keys and values an earlier repair removed, from their backups.";
            this.RestoreRepairsHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IgnoredErrorsOpen
            // 
            this.IgnoredErrorsOpen.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IgnoredErrorsOpen.Location = new System.Drawing.Point(20, 75);
            this.IgnoredErrorsOpen.Name = "IgnoredErrorsOpen";
            this.IgnoredErrorsOpen.Size = new System.Drawing.Size(180, 40);
            this.IgnoredErrorsOpen.TabIndex = 2;
            this.IgnoredErrorsOpen.Text = "Ignored Errors";
            this.IgnoredErrorsOpen.UseVisualStyleBackColor = true;
            this.IgnoredErrorsOpen.Click += new System.EventHandler(this.IgnoredErrorsOpen_Click);
            // 
            // IgnoredErrorsHelp
            // 
            this.IgnoredErrorsHelp.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IgnoredErrorsHelp.Location = new System.Drawing.Point(215, 75);
            this.IgnoredErrorsHelp.Name = "IgnoredErrorsHelp";
            this.IgnoredErrorsHelp.Size = new System.Drawing.Size(490, 40);
            this.IgnoredErrorsHelp.TabIndex = 3;
            this.IgnoredErrorsHelp.Text = "Lists the errors you chose to ignore; take one off the list and scans report it again.";
            this.IgnoredErrorsHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RestoreRepairsPanel
            // 
            this.RestoreRepairsPanel.Controls.Add(this.RepairsList);
            this.RestoreRepairsPanel.Controls.Add(this.RestoreRepair);
            this.RestoreRepairsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RestoreRepairsPanel.Location = new System.Drawing.Point(0, 0);
            this.RestoreRepairsPanel.Name = "RestoreRepairsPanel";
            this.RestoreRepairsPanel.Size = new System.Drawing.Size(725, 258);
            this.RestoreRepairsPanel.TabIndex = 1;
            this.RestoreRepairsPanel.Visible = false;
            // 
            // RepairsList
            // 
            this.RepairsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.RepairsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.RepairDateColumn,
            this.RepairCountColumn,
            this.NotReversedColumn});
            this.RepairsList.FullRowSelect = true;
            this.RepairsList.HideSelection = false;
            this.RepairsList.Location = new System.Drawing.Point(10, 10);
            this.RepairsList.MultiSelect = false;
            this.RepairsList.Name = "RepairsList";
            this.RepairsList.Size = new System.Drawing.Size(705, 195);
            this.RepairsList.TabIndex = 0;
            this.RepairsList.UseCompatibleStateImageBehavior = false;
            this.RepairsList.View = System.Windows.Forms.View.Details;
            // 
            // RepairDateColumn
            // 
            this.RepairDateColumn.Text = "Repair Date";
            this.RepairDateColumn.Width = 250;
            // 
            // RepairCountColumn
            // 
            this.RepairCountColumn.Text = "Repairs";
            this.RepairCountColumn.Width = 120;
            // 
            // NotReversedColumn
            // 
            this.NotReversedColumn.Text = "Not Reversed";
            this.NotReversedColumn.Width = 120;
            // 
            // RestoreRepair
            // 
            this.RestoreRepair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RestoreRepair.Location = new System.Drawing.Point(555, 213);
            this.RestoreRepair.Name = "RestoreRepair";
            this.RestoreRepair.Size = new System.Drawing.Size(160, 35);
            this.RestoreRepair.TabIndex = 1;
            this.RestoreRepair.Text = "Restore Selected";
            this.RestoreRepair.UseVisualStyleBackColor = true;
            this.RestoreRepair.Click += new System.EventHandler(this.RestoreRepair_Click);
            // 
            // IgnoredErrorsPanel
            // 
            this.IgnoredErrorsPanel.Controls.Add(this.IgnoredList);
            this.IgnoredErrorsPanel.Controls.Add(this.RemoveIgnored);
            this.IgnoredErrorsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IgnoredErrorsPanel.Location = new System.Drawing.Point(0, 0);
            this.IgnoredErrorsPanel.Name = "IgnoredErrorsPanel";
            this.IgnoredErrorsPanel.Size = new System.Drawing.Size(725, 258);
            this.IgnoredErrorsPanel.TabIndex = 2;
            this.IgnoredErrorsPanel.Visible = false;
            // 
            // IgnoredList
            // 
            this.IgnoredList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.IgnoredList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DescriptionColumn,
            this.LocationColumn,
            this.DataColumn});
            this.IgnoredList.FullRowSelect = true;
            this.IgnoredList.HideSelection = false;
            this.IgnoredList.Location = new System.Drawing.Point(10, 10);
            this.IgnoredList.MultiSelect = false;
            this.IgnoredList.Name = "IgnoredList";
            this.IgnoredList.Size = new System.Drawing.Size(705, 195);
            this.IgnoredList.TabIndex = 0;
            this.IgnoredList.UseCompatibleStateImageBehavior = false;
            this.IgnoredList.View = System.Windows.Forms.View.Details;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.Text = "Description";
            this.DescriptionColumn.Width = 230;
            // 
            // LocationColumn
            // 
            this.LocationColumn.Text = "Location";
            this.LocationColumn.Width = 280;
            // 
            // DataColumn
            // 
            this.DataColumn.Text = "Data";
            this.DataColumn.Width = 180;
            // 
            // RemoveIgnored
            // 
            this.RemoveIgnored.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RemoveIgnored.Location = new System.Drawing.Point(555, 213);
            this.RemoveIgnored.Name = "RemoveIgnored";
            this.RemoveIgnored.Size = new System.Drawing.Size(160, 35);
            this.RemoveIgnored.TabIndex = 1;
            this.RemoveIgnored.Text = "Remove From List";
            this.RemoveIgnored.UseVisualStyleBackColor = true;
            this.RemoveIgnored.Click += new System.EventHandler(this.RemoveIgnored_Click);
            // 
            // Tools
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ToolsListPanel);
            this.Controls.Add(this.RestoreRepairsPanel);
            this.Controls.Add(this.IgnoredErrorsPanel);
            this.Name = "Tools";
            this.Size = new System.Drawing.Size(725, 258);
            this.ToolsListPanel.ResumeLayout(false);
            this.RestoreRepairsPanel.ResumeLayout(false);
            this.IgnoredErrorsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
