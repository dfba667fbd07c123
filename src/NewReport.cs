/*
 * Collects a report name and SQL text, and keeps Save enabled only while both boxes hold text. On
 * Save it builds a Report stamped with the current domain user and local time, passes it to
 * Reports.saveReport and closes the form.
 */
using System;
using System.Windows.Forms;
using CyteVik.Backends;

namespace CyteVik
{
    public partial class NewReport : Form
    {
        public NewReport()
        {
            InitializeComponent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            //New report builder and save
            Report rpt = new Report(textBoxName.Text, textBoxQuery.Text, Environment.UserDomainName + "\\" + Environment.UserName, DateTime.Now);
            Reports.saveReport(rpt);
            Close();
        }

        private void textBoxQuery_TextChanged(object sender, EventArgs e)
        {
            updateUI();
        }

        private void updateUI()
        {
            //Dependancy to make sure fields are populated
            if (!(textBoxQuery.Text.Length <= 0 || textBoxName.Text.Length <= 0)) //Make sure text fields aren't empty
            {
                buttonSave.Enabled = true;
            }
            else
            {
                buttonSave.Enabled = false;
            }
        }

        private void buttonSchema_Click(object sender, EventArgs e)
        {
            DBSchema schema = new DBSchema();
            // Show with an owner opens the schema window modelessly, so the query can still be
            // edited while it is open.
            schema.Show(this);
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            updateUI();
        }
    }
}
