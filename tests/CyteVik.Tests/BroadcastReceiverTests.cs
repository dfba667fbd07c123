/*
 * Checks the configuration XML that clients receive. It covers the answer to a discovery, how the
 * logo is encoded, and how the username tokens choose between the primary and the secondary
 * policy. Each test sets Settings.Default values and then reads the XML from Client.Discover or
 * from ConfigurationGenerator.getConfiguration.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using CyteVik.Backends;
using CyteVik.Properties;
using Xunit;

namespace CyteVik.Tests
{
    public class BroadcastReceiverTests : ServerTest
    {
        [Fact]
        public void BroadcastIsAnsweredWithConfiguration()
        {
            Settings.Default.Cli_Pol_DisplayInterval = 1; //Until accepted
            Settings.Default.Cli_Pol_PrimaryPath = "http://intranet/policy.html";
            string accepted = Client.Unique("accepted");
            // The test waits until the database records this user's acceptance, so the discovery
            // below sees an accepted user.
            Client.SendResponse(Client.Answer(accepted, 1));
            Client.WaitFor(() => new Database().HasUserAccepted(accepted));

            XmlElement configuration = Client.Discover(accepted).DocumentElement;
            Assert.Equal("Configuration", configuration.Name);
            // Both the names and the order of the child elements are checked; adding, renaming or
            // reordering an element breaks this assertion.
            Assert.Equal(new[] { "Logoff", "Restart", "BackgroundEnabled", "ShowInTaskbar", "Logo", "ShowPolicy", "Policy", "AcceptButtonText", "DeclineButtonText", "HelpButtonText", "HeaderText", "SubHeaderText", "WindowTitleText" },
                configuration.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
            // With the display interval set to 1, a user who has accepted gets ShowPolicy False.
            Assert.Equal("False", configuration["ShowPolicy"].InnerText);
            Assert.Equal("http://intranet/policy.html", configuration["Policy"].InnerText);
            // Discovery also queues a "Client Connected" event for the user in the shared user
            // log.
            Client.WaitFor(() => Log.userLog.ToArray().Any(e => e.username == accepted && e.clientEvent == "Client Connected"));

            // A user with no recorded acceptance still gets ShowPolicy True.
            Assert.Equal("True", Client.Discover(Client.Unique("other")).DocumentElement["ShowPolicy"].InnerText);
        }

        [Fact]
        public void LogoIsSentAsPngOrLeftEmptyWhenUnreadable()
        {
            string logo = Path.Combine(Path.GetTempPath(), Client.Unique("logo"));
            try
            {
                using (Bitmap bitmap = new Bitmap(4, 4))
                {
                    // The file is saved as BMP, so a PNG header in the output shows the image was
                    // converted rather than copied byte for byte.
                    bitmap.Save(logo, ImageFormat.Bmp);
                }
                Settings.Default.Cli_Logo_Path = logo;
                byte[] png = Convert.FromBase64String(new ConfigurationGenerator("user").getConfiguration().DocumentElement["Logo"].InnerText);
                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, png.Take(4)); //"\x89PNG"

                File.WriteAllText(logo, "<svg xmlns=\"http://www.w3.org/2000/svg\"/>"); //A format the image reader does not take
                // An unreadable image still yields a Logo element, but an empty one, and an error
                // naming the file path is logged.
                Assert.Equal("", new ConfigurationGenerator("user").getConfiguration().DocumentElement["Logo"].InnerText);
                Assert.True(Client.Logged(EventLogEntryType.Error, logo));
            }
            finally
            {
                // The temporary file is deleted even when an assertion fails.
                File.Delete(logo);
            }
        }

        [Fact]
        public void SecondaryPolicyFollowsTokenRules()
        {
            Settings.Default.Cli_Pol_PrimaryPath = "primary";
            Settings.Default.Cli_Pol_SecondaryPath = "secondary";
            // The tokens are comma-separated and in mixed case. The cases show that matching
            // ignores case: "xADMx" contains "adm", and "Svc_backup" starts with "SVC".
            Settings.Default.Cli_Pol_Tokens = "adm,SVC";
            // In mode 4, "backup_svc" starts with neither token, so it gets the secondary policy;
            // "ADMin" starts with "adm", so it gets the primary one.
            var cases = new[]
            {
                new { mode = 1, username = "xADMx", policy = "secondary" }, //Contains
                new { mode = 1, username = "user", policy = "primary" },
                new { mode = 2, username = "user", policy = "secondary" }, //Does not contain
                new { mode = 2, username = "xsvcx", policy = "primary" },
                new { mode = 3, username = "Svc_backup", policy = "secondary" }, //Starts with
                new { mode = 3, username = "backup_svc", policy = "primary" },
                new { mode = 4, username = "backup_svc", policy = "secondary" }, //Does not start with
                new { mode = 4, username = "ADMin", policy = "primary" },
            };
            foreach (var c in cases)
            {
                Settings.Default.Cli_Pol_SecondaryDisplay = c.mode;
                XmlDocument configuration = new ConfigurationGenerator(c.username).getConfiguration();
                // The message names the mode and the username, so a failure points to one case.
                Assert.True(c.policy == configuration.DocumentElement["Policy"].InnerText, "mode " + c.mode + ", " + c.username);
            }
        }
    }
}
