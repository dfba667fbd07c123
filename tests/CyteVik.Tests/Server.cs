// Test helpers: the server's receivers, started once as Program starts them, and a client that talks
// to them over loopback.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CyteVik.Backends;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyteVik.Tests
{
    /// <summary>
    /// Shares one ServerFixture across all classes marked with the "Server" collection, so the
    /// receivers are started only once.
    /// </summary>
    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }

    public class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            // Sets up the logger, creates the Database and starts both receivers once, before the
            // first test in the collection.
            Log.setupLogger();
            new Database();
            new BroadcastReceiver().Start();
            new ResponseReceiver().Start();
        }

        public void Dispose()
        {
            // Removes every .sdf file in the startup folder after the last test.
            foreach (string database in Directory.GetFiles(Application.StartupPath, "*.sdf"))
            {
                File.Delete(database);
            }
        }
    }

    //Each test starts from the saved settings
    [Collection("Server")]
    public abstract class ServerTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test and disposes it afterwards, so Reload drops any
        /// setting a test changed in memory.
        /// </summary>
        public void Dispose()
        {
            Properties.Settings.Default.Reload();
        }
    }

    static class Client
    {
        public static string Unique(string prefix)
        {
            // The "N" format gives 32 hex digits; the first 8 are kept, so "mail" becomes a
            // 12-character name.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static string Answer(string username, int response)
        {
            // Fields are separated by semicolons: user, response, then fixed machine, timestamp,
            // policy link, role and system values.
            return username + ";" + response + ";WS01;2026-12-14 10:30:00;http://intranet/policy.html;Member Workstation;Debian 12";
        }

        //Sends one line to the response port
        public static void SendResponse(string line)
        {
            WaitFor(() => Connects(5026, line + "\n"));
        }

        /// <summary>
        /// Returns false only on SocketException; an empty text makes it a bare connect-and-close
        /// probe.
        /// </summary>
        public static bool Connects(int port, string text = "")
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", port))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        //Broadcasts as a client and returns the configuration sent back to port 5025
        public static XmlDocument Discover(string username)
        {
            // The listener is started before any datagram is sent, so the configuration reply has
            // a port to connect to.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 5025);
            listener.Start();
            try
            {
                using (UdpClient udp = new UdpClient())
                {
                    byte[] datagram = Encoding.UTF8.GetBytes("JALNETEC2" + username);
                    //Repeat the broadcast until it is answered, as the listener may not be up yet
                    WaitFor(() =>
                    {
                        // Sent straight to the loopback address on port 5024 instead of a
                        // broadcast address.
                        udp.Send(datagram, datagram.Length, "127.0.0.1", 5024);
                        Thread.Sleep(500);
                        // True once the server has opened the reply connection, which ends the
                        // retry loop.
                        return listener.Pending();
                    });
                }
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    XmlDocument configuration = new XmlDocument();
                    // Parses the XML document the server writes on the accepted connection.
                    configuration.Load(client.GetStream());
                    return configuration;
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Gives 15 seconds, polling every 50 ms; a condition that is already true returns
            // without waiting.
            DateTime deadline = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < deadline, "Timed out");
                // Pumps pending Windows Forms messages between polls.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public static bool Logged(EventLogEntryType type, string text)
        {
            using (EventLog log = new EventLog("Application"))
            {
                // Looks at every entry in the Application log, including ones left by earlier
                // runs, and matches text anywhere in the message.
                return log.Entries.Cast<EventLogEntry>().Any(e => e.EntryType == type && e.Message.Contains(text));
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has that
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
