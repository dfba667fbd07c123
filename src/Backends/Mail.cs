/*
 * Builds the notification text once, in the constructor, by putting one client response into the
 * configured body template; send() then delivers that text over SMTP. The sender, recipient,
 * subject, server and port all come from the application settings. Credentials are attached only
 * when the auth mode setting is 1. Any exception raised while building or sending the message is
 * caught and written to the log, so the caller never sees a failed send.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;

namespace CyteVik.Backends
{
    //Sends the email notification for a client response through the configured SMTP server.
    class Mail
    {
        /// <summary>
        /// The finished message text. It is computed once, so changing the body template setting
        /// later does not change a Mail that already exists.
        /// </summary>
        private readonly string body;

        /// <summary>
        /// A response of 1 becomes "accepted"; any other value, such as 0 or 2, becomes "declined".
        /// String.Replace matches case-sensitively, so "%Username%" would be left as it is, and a
        /// placeholder missing from the template is simply skipped.
        /// </summary>
        public Mail(string username, int response, string systemName, DateTime time, string policyShown, string systemDomainRole, string systemOSName)
        {
            //Fill the placeholders of the configured body with the response
            body = Properties.Settings.Default.Mail_Body
                .Replace("%username%", username)
                .Replace("%response%", response == 1 ? "accepted" : "declined")
                .Replace("%date%", time.ToShortDateString())
                .Replace("%time%", time.ToShortTimeString())
                .Replace("%systemname%", systemName)
                .Replace("%systemdomainrole%", systemDomainRole)
                .Replace("%systemos%", systemOSName)
                .Replace("%policyshown%", policyShown);
        }

        public void send()
        {
            // Server and port are read before the try block so that the catch block can report
            // them.
            string server = Properties.Settings.Default.Mail_Server;
            int port = (int)Properties.Settings.Default.Mail_ServerPort;
            try
            {
                // The using blocks dispose the message and the client even when Send throws.
                using (MailMessage message = new MailMessage(Properties.Settings.Default.Mail_From, Properties.Settings.Default.Mail_To, Properties.Settings.Default.Mail_Subject, body))
                using (SmtpClient client = new SmtpClient(server, port))
                {
                    //Auth mode 0 sends without credentials, 1 with the configured username and password
                    if (Properties.Settings.Default.Mail_AuthMode == 1)
                    {
                        client.Credentials = new NetworkCredential(Properties.Settings.Default.Mail_Username, Properties.Settings.Default.Mail_Password);
                    }
                    // Send is synchronous: the caller waits until the server accepts the message
                    // or the call fails.
                    client.Send(message);
                }
            }
            catch (Exception e)
            {
                // The log entry holds the server, for example "Mail Server: mail:25", followed by
                // the exception message.
                List<object> args = new List<object>();
                args.Add("Mail Server: " + server + ":" + port);
                args.Add(e.Message);
                Log.createLogEntry(EventLogEntryType.Error, "Failed to send an email notification", args);
            }
        }
    }
}
