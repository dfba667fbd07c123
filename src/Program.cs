/*
 * Starts the server. It sets up logging and opens the database, and starts a BroadcastReceiver and
 * a ResponseReceiver only when the database connection is open. It then runs the main form on an
 * STA thread.
 */
using System;
using System.Windows.Forms;
using CyteVik.Backends;
using System.Diagnostics;

namespace CyteVik
{
    static class Program
    {
        //Main Program
        [STAThread]
        static void Main()
        {
            Log.setupLogger(); //Log setup
            Database db = new Database(); //Database startup
            // Stage 1 is logged even after a failed database start, because the Database
            // constructor swallows its exceptions.
            Log.createLogEntry(EventLogEntryType.Information, "Stage 1/4: Database started successfully"); //Log the database startup

            if (db.isConnected()) //Check if the database is there
            {
                BroadcastReceiver br = new BroadcastReceiver(); //Start broadcast listener
                br.Start();
                Log.createLogEntry(EventLogEntryType.Information, "Stage 2/4: Ready to handle clients");

                ResponseReceiver lr = new ResponseReceiver(); //Listen for client responses
                lr.Start();
                Log.createLogEntry(EventLogEntryType.Information, "Stage 3/4: Ready to receive client responses");
            }

            // Stage 4 is logged whether or not stages 2 and 3 ran, and the main window opens in
            // either case.
            Log.createLogEntry(EventLogEntryType.Information, "Stage 4/4: Server " + Properties.Settings.Default.Version + " Startup Complete");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
