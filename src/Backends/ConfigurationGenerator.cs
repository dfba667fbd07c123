using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using System.Xml;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CyteVik.Backends {
    /// <summary>
    /// Builds one user's client configuration XML once, at construction; getConfiguration returns
    /// that same document every time.
    /// </summary>
    class ConfigurationGenerator {

        private readonly XmlDocument configuration;
        private readonly Database db;

        private readonly string username = String.Empty;
 
        public ConfigurationGenerator(string username) {
            // Must be assigned before loadConfiguration runs, because displayPolicy and
            // showSecondaryPolicy read it.
            this.username = username;
            configuration = new XmlDocument();
            db = new Database();
            loadConfiguration();
        }

        public XmlDocument getConfiguration() {
            return configuration;
        }

        private void loadConfiguration() {

            // The declaration has to be appended before the root element so it stays the
            // document's first node.
            configuration.AppendChild(configuration.CreateXmlDeclaration("1.0", "utf-8", ""));
            XmlNode configurationNode = configuration.CreateElement("Configuration");
            configuration.AppendChild(configurationNode);

            XmlNode logoff = configuration.CreateElement("Logoff");
            logoff.InnerText = Properties.Settings.Default.Cli_Act_Logoff.ToString();
            configurationNode.AppendChild(logoff);

            XmlNode restart = configuration.CreateElement("Restart");
            restart.InnerText = Properties.Settings.Default.Cli_Act_Restart.ToString();
            configurationNode.AppendChild(restart);

            XmlNode background = configuration.CreateElement("BackgroundEnabled");
            background.InnerText = Properties.Settings.Default.Cli_Gui_Background.ToString();
            configurationNode.AppendChild(background);

            XmlNode taskbar = configuration.CreateElement("ShowInTaskbar");
            taskbar.InnerText = Properties.Settings.Default.Cli_Gui_Taskbar.ToString();
            configurationNode.AppendChild(taskbar);

            // The Logo element is always emitted, left empty when no path is set or the file is
            // missing or unreadable, so the client always finds it.
            XmlNode logo = configuration.CreateElement("Logo");

            if (!String.IsNullOrEmpty(Properties.Settings.Default.Cli_Logo_Path)) {

                if (File.Exists(Properties.Settings.Default.Cli_Logo_Path)) {
                    try {
                        Image image = Image.FromFile(Properties.Settings.Default.Cli_Logo_Path);
                        MemoryStream logoStream = new MemoryStream();
                        // The image is re-encoded as PNG whatever its source format, so the client
                        // only ever receives PNG data.
                        image.Save(logoStream, System.Drawing.Imaging.ImageFormat.Png);
                        image.Dispose();
                        byte[] bytes = logoStream.ToArray();
                        logoStream.Close();
                        logo.InnerText = System.Convert.ToBase64String(bytes);
                    } catch (OutOfMemoryException e) {
                        // Image.FromFile throws this when the file is not in an image format it reads.
                        List<object> errList = new List<object>();
                        errList.Add(Properties.Settings.Default.Cli_Logo_Path);
                        errList.Add(e.Message);
                        Log.createLogEntry(EventLogEntryType.Error, "Client logo image could not be read", errList);
                    }
                } else {
                    List<object> errList = new List<object>();
                    errList.Add(Properties.Settings.Default.Cli_Logo_Path);
                    Log.createLogEntry(EventLogEntryType.Error, "Client logo image not found", errList);
                }
            }

            configurationNode.AppendChild(logo);

            XmlNode showPolicy = configuration.CreateElement("ShowPolicy");
            // bool.ToString yields "True" or "False".
            showPolicy.InnerText = displayPolicy().ToString();
            configurationNode.AppendChild(showPolicy);

            // Exactly one Policy element is written, holding either the secondary or the primary
            // path. An unset path becomes "about:blank".
            if (showSecondaryPolicy(username)) {

                XmlNode policy = configuration.CreateElement("Policy");

                if (!String.IsNullOrEmpty(Properties.Settings.Default.Cli_Pol_SecondaryPath)) {
                    policy.InnerText = Properties.Settings.Default.Cli_Pol_SecondaryPath;
                }
                else {
                    policy.InnerText = "about:blank";
                }

                configurationNode.AppendChild(policy);
            } else {

                XmlNode policy = configuration.CreateElement("Policy");

                if (!String.IsNullOrEmpty(Properties.Settings.Default.Cli_Pol_PrimaryPath)) {
                    policy.InnerText = Properties.Settings.Default.Cli_Pol_PrimaryPath;
                } else {
                    policy.InnerText = "about:blank";
                }

                configurationNode.AppendChild(policy);
            }

            XmlNode acceptText = configuration.CreateElement("AcceptButtonText");
            acceptText.InnerText = Properties.Settings.Default.Cli_Text_Accept;
            configurationNode.AppendChild(acceptText);

            XmlNode declineText = configuration.CreateElement("DeclineButtonText");
            declineText.InnerText = Properties.Settings.Default.Cli_Text_Decline;
            configurationNode.AppendChild(declineText);

            XmlNode helpText = configuration.CreateElement("HelpButtonText");
            helpText.InnerText = Properties.Settings.Default.Cli_Text_Help;
            configurationNode.AppendChild(helpText);

            XmlNode headerText = configuration.CreateElement("HeaderText");
            headerText.InnerText = Properties.Settings.Default.Cli_Text_Header;
            configurationNode.AppendChild(headerText);

            XmlNode subHeaderText = configuration.CreateElement("SubHeaderText");
            subHeaderText.InnerText = Properties.Settings.Default.Cli_Text_Description;
            configurationNode.AppendChild(subHeaderText);

            XmlNode windowTitleText = configuration.CreateElement("WindowTitleText");
            windowTitleText.InnerText = Properties.Settings.Default.Cli_Text_WindowTitle;
            configurationNode.AppendChild(windowTitleText);

        }

        /// <summary>
        /// Interval 0 never shows the policy, 1 shows it until the database records acceptance, and
        /// 2 always shows it. Any other value is treated as never.
        /// </summary>
        private bool displayPolicy() {

            //If display interval is 0, don't show the policy.
            if (Properties.Settings.Default.Cli_Pol_DisplayInterval == 0) {
                return false;
            }
            //If display interval is set to "Until Acceptance", check the db whether the user has accepted or not.
            else if (Properties.Settings.Default.Cli_Pol_DisplayInterval == 1) {
                if (db.HasUserAccepted(username)) {
                    return false;
                }
                else
                    return true;
            }
            //If display interval is 2, always show the policy.
            else if (Properties.Settings.Default.Cli_Pol_DisplayInterval == 2) {
                return true;
            }
            else
                return false;
        }

        private List<string> getUsernameTokens() {
            List<string> tokens = new List<string>();
            char[] delimiterChars = { ',' };
            // Entries are comma-separated, and empty entries are dropped but not trimmed. For
            // example, "adm,,svc" gives ["adm","svc"], while "adm, svc" gives ["adm"," svc"].
            string[] tokenSet = Properties.Settings.Default.Cli_Pol_Tokens.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < tokenSet.Length; i++)
                tokens.Add(tokenSet[i]);

            return tokens;
        }

        /// <summary>
        /// Mode 0 never shows the secondary policy, and unknown modes return false. With an empty
        /// token list, modes 1 and 3 are false and modes 2 and 4 are true for every user.
        /// </summary>
        private bool showSecondaryPolicy(string username) {

            //If the "show secondary policy" is set to "Never" don't show the secondary policy
            if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 0) {
                return false;
            }
            //If the "show secondary policy" is set to "Contains" check whether any token is contained in the username. If so, show the secondary policy.
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 1) {
                if (checkContains(username, getUsernameTokens())) {
                    return true;
                }
            }
            //If the "show secondary policy" is set to "Does Not Contain" check whether any token is contained in the username. If not, show the secondary policy.
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 2) {
                if (!checkContains(username, getUsernameTokens())) {
                    return true;
                }
            }
            //If the "show secondary policy" is set to "Starts With" check whether any token starts the username.  If so, show the secondary policy.
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 3) {
                if (checkStartsWith(username, getUsernameTokens())) {
                    return true;
                }
            }
            //If the "show secondary policy" is set to "Does Not Start With" check whether any token starts the username.  If not, show the secondary policy.
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 4) {
                if (!checkStartsWith(username, getUsernameTokens())) {
                    return true;
                }
            }

            return false;
        }

        private bool checkStartsWith(string username, List<string> tokens) {
            bool found = false;

            foreach (string token in tokens) {
                // The match ignores case, so the token "svc" matches the username "SVC_backup".
                // The result is true if any token matches.
                if (username.ToLower().StartsWith(token.ToLower())) {
                    found = true;
                }
            }

            return found;
        }

        private bool checkContains(string username, List<string> tokens) {
            bool found = false;

            foreach (string token in tokens) {
                if (username.ToLower().Contains(token.ToLower())) {
                    found = true;
                }
            }

            return found;
        }
    }
}
