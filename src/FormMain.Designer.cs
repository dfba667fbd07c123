namespace CyteVik
{
    partial class FormMain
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
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUsername = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMachineName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEvent = new System.Windows.Forms.ColumnHeader();
            this.labelAccepted = new System.Windows.Forms.Label();
            this.labelDeclined = new System.Windows.Forms.Label();
            this.tabPageReports = new System.Windows.Forms.TabPage();
            this.listViewReports = new System.Windows.Forms.ListView();
            this.columnHeaderReportName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReportCreator = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReportDate = new System.Windows.Forms.ColumnHeader();
            this.buttonNewReport = new System.Windows.Forms.Button();
            this.buttonRunReport = new System.Windows.Forms.Button();
            this.dataGridViewReport = new System.Windows.Forms.DataGridView();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.propertyGridSettings = new System.Windows.Forms.PropertyGrid();
            this.buttonSaveSettings = new System.Windows.Forms.Button();
            this.timerLog = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLog);
            this.tabControlMain.Controls.Add(this.tabPageReports);
            this.tabControlMain.Controls.Add(this.tabPageSettings);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(624, 442);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.listViewLog);
            this.tabPageLog.Controls.Add(this.labelAccepted);
            this.tabPageLog.Controls.Add(this.labelDeclined);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(616, 416);
            this.tabPageLog.TabIndex = 0;
            this.tabPageLog.Text = "Client Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // listViewLog
            // 
            this.listViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTime,
            this.columnHeaderUsername,
            this.columnHeaderMachineName,
            this.columnHeaderEvent});
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.Location = new System.Drawing.Point(6, 6);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(604, 374);
            this.listViewLog.TabIndex = 0;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Time";
            this.columnHeaderTime.Width = 140;
            // 
            // columnHeaderUsername
            // 
            this.columnHeaderUsername.Text = "Username";
            this.columnHeaderUsername.Width = 140;
            // 
            // columnHeaderMachineName
            // 
            this.columnHeaderMachineName.Text = "Machine Name";
            this.columnHeaderMachineName.Width = 160;
            // 
            // columnHeaderEvent
            // 
            this.columnHeaderEvent.Text = "Event";
            this.columnHeaderEvent.Width = 140;
            // 
            // labelAccepted
            // 
            this.labelAccepted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAccepted.AutoSize = true;
            this.labelAccepted.Location = new System.Drawing.Point(6, 390);
            this.labelAccepted.Name = "labelAccepted";
            this.labelAccepted.Size = new System.Drawing.Size(65, 13);
            this.labelAccepted.TabIndex = 1;
            this.labelAccepted.Text = "Accepted: 0";
            // 
            // labelDeclined
            // 
            this.labelDeclined.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDeclined.AutoSize = true;
            this.labelDeclined.Location = new System.Drawing.Point(150, 390);
            this.labelDeclined.Name = "labelDeclined";
            this.labelDeclined.Size = new System.Drawing.Size(63, 13);
            this.labelDeclined.TabIndex = 2;
            this.labelDeclined.Text = "Declined: 0";
            // 
            // tabPageReports
            // 
            this.tabPageReports.Controls.Add(this.listViewReports);
            this.tabPageReports.Controls.Add(this.buttonNewReport);
            this.tabPageReports.Controls.Add(this.buttonRunReport);
            this.tabPageReports.Controls.Add(this.dataGridViewReport);
            this.tabPageReports.Location = new System.Drawing.Point(4, 22);
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReports.Size = new System.Drawing.Size(616, 416);
            this.tabPageReports.TabIndex = 1;
            this.tabPageReports.Text = "Reports";
            this.tabPageReports.UseVisualStyleBackColor = true;
            // 
            // listViewReports
            // 
            this.listViewReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderReportName,
            this.columnHeaderReportCreator,
            this.columnHeaderReportDate});
            this.listViewReports.FullRowSelect = true;
            this.listViewReports.HideSelection = false;
            this.listViewReports.Location = new System.Drawing.Point(6, 6);
            this.listViewReports.MultiSelect = false;
            this.listViewReports.Name = "listViewReports";
            this.listViewReports.Size = new System.Drawing.Size(604, 140);
            this.listViewReports.TabIndex = 0;
            this.listViewReports.UseCompatibleStateImageBehavior = false;
            this.listViewReports.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderReportName
            // 
            this.columnHeaderReportName.Text = "Name";
            this.columnHeaderReportName.Width = 260;
            // 
            // columnHeaderReportCreator
            // 
            this.columnHeaderReportCreator.Text = "Creator";
            this.columnHeaderReportCreator.Width = 200;
            // 
            // columnHeaderReportDate
            // 
            this.columnHeaderReportDate.Text = "Date";
            this.columnHeaderReportDate.Width = 120;
            // 
            // buttonNewReport
            // 
            this.buttonNewReport.Location = new System.Drawing.Point(6, 152);
            this.buttonNewReport.Name = "buttonNewReport";
            this.buttonNewReport.Size = new System.Drawing.Size(100, 23);
            this.buttonNewReport.TabIndex = 1;
            this.buttonNewReport.Text = "New Report";
            this.buttonNewReport.UseVisualStyleBackColor = true;
            this.buttonNewReport.Click += new System.EventHandler(this.buttonNewReport_Click);
            // 
            // buttonRunReport
            // 
            this.buttonRunReport.Location = new System.Drawing.Point(112, 152);
            this.buttonRunReport.Name = "buttonRunReport";
            this.buttonRunReport.Size = new System.Drawing.Size(100, 23);
            this.buttonRunReport.TabIndex = 2;
            this.buttonRunReport.Text = "Run";
            this.buttonRunReport.UseVisualStyleBackColor = true;
            this.buttonRunReport.Click += new System.EventHandler(this.buttonRunReport_Click);
            // 
            // dataGridViewReport
            // 
            this.dataGridViewReport.AllowUserToAddRows = false;
            this.dataGridViewReport.AllowUserToDeleteRows = false;
            this.dataGridViewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewReport.Location = new System.Drawing.Point(6, 181);
            this.dataGridViewReport.Name = "dataGridViewReport";
            this.dataGridViewReport.ReadOnly = true;
            this.dataGridViewReport.Size = new System.Drawing.Size(604, 229);
            this.dataGridViewReport.TabIndex = 3;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.propertyGridSettings);
            this.tabPageSettings.Controls.Add(this.buttonSaveSettings);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettings.Size = new System.Drawing.Size(616, 416);
            this.tabPageSettings.TabIndex = 2;
            this.tabPageSettings.Text = "Settings";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // propertyGridSettings
            // 
            this.propertyGridSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGridSettings.Location = new System.Drawing.Point(6, 6);
            this.propertyGridSettings.Name = "propertyGridSettings";
            this.propertyGridSettings.Size = new System.Drawing.Size(604, 375);
            this.propertyGridSettings.TabIndex = 0;
            // 
            // buttonSaveSettings
            // 
            this.buttonSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveSettings.Location = new System.Drawing.Point(535, 387);
            this.buttonSaveSettings.Name = "buttonSaveSettings";
            this.buttonSaveSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveSettings.TabIndex = 1;
            this.buttonSaveSettings.Text = "Save";
            this.buttonSaveSettings.UseVisualStyleBackColor = true;
            this.buttonSaveSettings.Click += new System.EventHandler(this.buttonSaveSettings_Click);
            // 
            // timerLog
            // 
            this.timerLog.Enabled = true;
            this.timerLog.Interval = 1000;
            this.timerLog.Tick += new System.EventHandler(this.timerLog_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CyteVik Server";
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.tabPageReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReport)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.ListView listViewLog;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderUsername;
        private System.Windows.Forms.ColumnHeader columnHeaderMachineName;
        private System.Windows.Forms.ColumnHeader columnHeaderEvent;
        private System.Windows.Forms.Label labelAccepted;
        private System.Windows.Forms.Label labelDeclined;
        private System.Windows.Forms.TabPage tabPageReports;
        private System.Windows.Forms.ListView listViewReports;
        private System.Windows.Forms.ColumnHeader columnHeaderReportName;
        private System.Windows.Forms.ColumnHeader columnHeaderReportCreator;
        private System.Windows.Forms.ColumnHeader columnHeaderReportDate;
        private System.Windows.Forms.Button buttonNewReport;
        private System.Windows.Forms.Button buttonRunReport;
        private System.Windows.Forms.DataGridView dataGridViewReport;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.PropertyGrid propertyGridSettings;
        private System.Windows.Forms.Button buttonSaveSettings;
        private System.Windows.Forms.Timer timerLog;
    }
}
