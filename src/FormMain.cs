/*
 * Main server window. On construction it opens the database, binds the settings grid to the live
 * application settings and lists the saved reports. A designer timer ticks every second; each tick
 * moves queued user events into the log list and requeries the accepted and declined counts. The
 * report buttons either open the new-report dialog and then reload the list, or run the selected
 * report's query into the grid. Save writes every setting.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using CyteVik.Backends;

namespace CyteVik
{
    public partial class FormMain : Form
    {
        private readonly Database db; //Database for the statistics and the reports

        public FormMain()
        {
            // This must run first, because the lines below use controls that it creates.
            InitializeComponent();
            this.db = new Database();
            // Edits in the grid change Settings.Default immediately; they are written to disk only
            // by Save.
            propertyGridSettings.SelectedObject = Properties.Settings.Default;
            loadReports();
        }

        private void timerLog_Tick(object sender, EventArgs e)
        {
            //Move the events from the receivers into the client log
            UserEvent[] events = Log.userLog.ToArray();
            // The copy is cleared after it is taken, so each event is listed once and the next
            // tick adds only newer events.
            Log.clearUserLog();
            foreach (UserEvent uEvent in events)
            {
                // The subitem order matches the Time, Username, Machine Name and Event columns.
                listViewLog.Items.Add(new ListViewItem(new string[] { uEvent.time.ToString(), uEvent.username, uEvent.getMachineName(), uEvent.clientEvent }));
            }
            // The count check avoids calling EnsureVisible with index -1 on an empty list.
            if (Properties.Settings.Default.AutoScroll && listViewLog.Items.Count > 0)
            {
                listViewLog.EnsureVisible(listViewLog.Items.Count - 1); //Scroll the newest event into view
            }

            //Statistics
            labelAccepted.Text = "Accepted: " + db.CountAcceptedResponses();
            // The counts come from the database on every tick; they are not worked out from the
            // listed events.
            labelDeclined.Text = "Declined: " + db.CountDeclinedResponses();
        }

        private void loadReports()
        {
            //List the saved reports
            listViewReports.Items.Clear();
            // The list is cleared first, so calling this again does not add duplicate rows.
            foreach (Report report in Reports.loadAllReports(Application.StartupPath + "\\Reports"))
            {
                ListViewItem item = new ListViewItem(new string[] { report.name, report.creator, report.date });
                // The Report object is kept on the item so that Run can recover its query.
                item.Tag = report;
                listViewReports.Items.Add(item);
            }
        }

        private void buttonNewReport_Click(object sender, EventArgs e)
        {
            using (NewReport newReport = new NewReport())
            {
                // ShowDialog blocks until the dialog closes. The list is reloaded after that
                // whether or not a report was saved.
                newReport.ShowDialog(this);
            }
            loadReports();
        }

        private void buttonRunReport_Click(object sender, EventArgs e)
        {
            //Run the selected report and show its rows
            if (listViewReports.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so item 0 is the only selected report.
                Report report = (Report)listViewReports.SelectedItems[0].Tag;
                // Binding the new result replaces whatever the grid showed before.
                dataGridViewReport.DataSource = db.getQueryResultSet(report.query);
            }
        }

        private void buttonSaveSettings_Click(object sender, EventArgs e)
        {
            //Mark every value as changed: Mono's Save writes an empty value for each unchanged one
            foreach (SettingsPropertyValue value in Properties.Settings.Default.PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            Properties.Settings.Default.Save();
        }
    }
}
