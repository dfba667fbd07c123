/*
 * UI tests that drive FormMain and NewReport through their named controls. They check that the log
 * tab shows queued events and the database counts, and that a report made in the dialog is listed
 * and returns the seeded row. They also check that the schema button opens the schema picture and
 * that saving the settings keeps unchanged values. Responses are seeded through Client or Database
 * before each form is created.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CyteVik.Backends;
using CyteVik.Properties;
using Xunit;

namespace CyteVik.Tests
{
    public class FormMainTests : ServerTest
    {
        [Fact]
        public void LogTabShowsEventsAndCounts()
        {
            Database db = new Database();
            string user = Client.Unique("log");
            Client.SendResponse(Client.Answer(user, 1));
            Client.WaitFor(() => db.HasUserAccepted(user));
            // Both events are in place before the form exists; the test expects two rows for the
            // user, this injected one and the "Policy Accepted" from the response.
            Log.createUserLogEntry(new UserEvent(IPAddress.Loopback, user, "Client Connected"));

            using (FormMain form = new FormMain())
            {
                form.Show();
                ListView log = Client.Find<ListView>(form, "listViewLog");
                // Rows appear only when the form's one-second timer ticks, so the test waits
                // instead of checking at once.
                Client.WaitFor(() => log.Items.Cast<ListViewItem>().Count(i => i.SubItems[1].Text == user) == 2);
                // After a tick has drained it, the shared log is empty.
                Assert.Empty(Log.userLog);
                // Sorting makes the comparison independent of the order in which the events
                // arrived.
                Assert.Equal(new[] { "Client Connected", "Policy Accepted" }, log.Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text == user).Select(i => i.SubItems[3].Text).OrderBy(s => s));
                // The label is compared with the database's current count rather than with a fixed
                // number.
                Assert.Equal("Accepted: " + db.CountAcceptedResponses(), Client.Find<Label>(form, "labelAccepted").Text);
                Assert.Equal("Declined: " + db.CountDeclinedResponses(), Client.Find<Label>(form, "labelDeclined").Text);
            }
        }

        [Fact]
        public void NewReportIsListedAndRuns()
        {
            string user = Client.Unique("report");
            new Database().AddUserResponse(user, 1, "WS07", DateTime.Now, "policy", "Member Workstation", "Debian 12");
            string name = Client.Unique("Report");
            bool savedWithNameOnly = true;

            using (FormMain form = new FormMain())
            {
                form.Show();
                Client.Find<TabControl>(form, "tabControlMain").SelectedIndex = 1;
                //Fill in the dialog once it is open, as a user would
                Timer fill = new Timer();
                fill.Interval = 200;
                fill.Tick += (s, e) =>
                {
                    NewReport dialog = Application.OpenForms.OfType<NewReport>().FirstOrDefault();
                    // The timer may tick before the dialog opens; it then returns and tries again
                    // on the next tick.
                    if (dialog == null)
                        return;
                    // The timer is stopped first, so the dialog is filled in only once.
                    fill.Stop();
                    Client.Find<TextBox>(dialog, "textBoxName").Text = name;
                    // The Save button's state is read after the name is set but before the query
                    // is entered. The flag starts true, so the assertion also fails if this check
                    // never ran.
                    savedWithNameOnly = Client.Find<Button>(dialog, "buttonSave").Enabled;
                    // The query selects only the seeded user, so exactly one row is expected.
                    Client.Find<TextBox>(dialog, "textBoxQuery").Text = "SELECT ID, Username, SystemName FROM Users WHERE Username = '" + user + "'";
                    Client.Find<Button>(dialog, "buttonSave").PerformClick();
                };
                fill.Start();
                Client.Find<Button>(form, "buttonNewReport").PerformClick();
                fill.Dispose();
                Assert.False(savedWithNameOnly);

                try
                {
                    // Single requires exactly one listed report with this name.
                    ListViewItem item = Client.Find<ListView>(form, "listViewReports").Items.Cast<ListViewItem>().Single(i => i.Text == name);
                    // The Run button does nothing unless a report is selected.
                    item.Selected = true;
                    Client.Find<Button>(form, "buttonRunReport").PerformClick();
                    DataGridView grid = Client.Find<DataGridView>(form, "dataGridViewReport");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(user, grid.Rows[0].Cells["Username"].Value);
                    Assert.Equal("WS07", grid.Rows[0].Cells["SystemName"].Value);
                    // Convert.ToInt64 accepts whichever integer type the provider returns for ID.
                    Assert.True(Convert.ToInt64(grid.Rows[0].Cells["ID"].Value) > 0);
                }
                finally
                {
                    // The report file is deleted, so later runs do not list it again.
                    File.Delete(Path.Combine(Application.StartupPath, "Reports", name + ".xml"));
                }
            }
        }

        [Fact]
        public void SchemaButtonOpensSchemaPicture()
        {
            using (NewReport newReport = new NewReport())
            {
                newReport.Show();
                Client.Find<Button>(newReport, "buttonSchema").PerformClick();
                DBSchema schema = Application.OpenForms.OfType<DBSchema>().Single();
                Assert.Equal(new Size(524, 171), Client.Find<PictureBox>(schema, "pictureBox1").Image.Size);
                // The schema form is closed by hand, because the using block disposes only the
                // NewReport form.
                schema.Close();
            }
        }

        [Fact]
        public void SaveKeepsUnchangedSettings()
        {
            Settings settings = Settings.Default;
            string header = settings.Cli_Text_Header;
            // Every setting's value is recorded so that the values can be compared after saving.
            Dictionary<string, object> before = settings.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => settings[p.Name]);

            using (FormMain form = new FormMain())
            {
                form.Show();
                Client.Find<TabControl>(form, "tabControlMain").SelectedIndex = 2;
                Button save = Client.Find<Button>(form, "buttonSaveSettings");
                try
                {
                    settings.Cli_Text_Header = "Changed header";
                    save.PerformClick();
                    // Reload reads back what Save wrote, so the assertions check the saved file
                    // rather than values held in memory.
                    settings.Reload();
                    Assert.Equal("Changed header", settings.Cli_Text_Header);
                    foreach (KeyValuePair<string, object> value in before.Where(v => v.Key != "Cli_Text_Header"))
                    {
                        // Every other setting must come back unchanged; buttonSaveSettings_Click
                        // marks each value as changed to make sure of this.
                        Assert.True(value.Value.Equals(settings[value.Key]), value.Key);
                    }
                }
                finally
                {
                    // The original header is restored and saved again, even if an assertion
                    // failed.
                    settings.Cli_Text_Header = header;
                    save.PerformClick();
                }
            }
        }
    }
}
