/*
 * Exercises mail sending end to end. The first test starts a local aiosmtpd server, which prints
 * received messages to standard output, points the mail settings at it and sends an accepting
 * client answer through the response port. It then checks that the message text carries the
 * answer's fields. The second test aims the mail at a port nobody listens on and expects an Error
 * entry in the Application event log naming that host and port.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CyteVik.Backends;
using CyteVik.Properties;
using Xunit;

namespace CyteVik.Tests
{
    public class MailTests : ServerTest
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port; stopping the listener releases
        /// it so the SMTP process can bind the same number.
        /// </summary>
        private static int freePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void AcceptedAnswerReachesSmtpServer()
        {
            int port = freePort();
            StringBuilder received = new StringBuilder();
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            // Unbuffered Python output makes each received line reach OutputDataReceived as soon
            // as it is printed.
            start.EnvironmentVariables["PYTHONUNBUFFERED"] = "1";
            using (Process smtp = Process.Start(start))
            {
                try
                {
                    smtp.OutputDataReceived += (s, e) => { lock (received) received.AppendLine(e.Data); };
                    smtp.BeginOutputReadLine();
                    // Waits until the SMTP process accepts connections, because it starts
                    // asynchronously and the mail would otherwise fail.
                    Client.WaitFor(() => Client.Connects(port));
                    Settings.Default.Mail_Server = "127.0.0.1";
                    Settings.Default.Mail_ServerPort = port;
                    // Turned on so the accepting answer sent below leads to a mail.
                    Settings.Default.Cli_Act_Email_Accepted = true;
                    string user = Client.Unique("mail");
                    Client.SendResponse(Client.Answer(user, 1));

                    // The policy line is awaited because it is the last expected text; the
                    // assertions below then run on output that already holds the other fields.
                    Client.WaitFor(() => { lock (received) return received.ToString().Contains("was shown the policy"); });
                    string message = received.ToString();
                    // Matches the timestamp inside Client.Answer, and it is formatted with the
                    // same current-culture short date and time as the expected text.
                    DateTime time = new DateTime(2026, 12, 14, 10, 30, 0);
                    Assert.Contains("Subject: " + Settings.Default.Mail_Subject, message);
                    Assert.Contains(user + " accepted your usage policy on " + time.ToShortDateString() + " at " + time.ToShortTimeString(), message);
                    Assert.Contains("The computer in use was WS01 which is a Member Workstation running Debian 12.", message);
                    Assert.Contains(user + " was shown the policy: http://intranet/policy.html", message);
                }
                finally
                {
                    // Killing the process in finally stops the SMTP server even when an assertion
                    // or a wait times out.
                    smtp.Kill();
                }
            }
        }

        [Fact]
        public void SendFailureIsLogged()
        {
            int port = freePort(); //Nothing listens there
            Settings.Default.Mail_Server = "127.0.0.1";
            Settings.Default.Mail_ServerPort = port;
            // Mail is built and sent directly rather than through the response port, so the
            // failure happens on this thread before the log is checked.
            new Mail("nobody", 0, "WS01", DateTime.Now, "policy", "Member Workstation", "Debian 12").send();
            Assert.True(Client.Logged(EventLogEntryType.Error, "127.0.0.1:" + port));
        }
    }
}
