/*
 * Builds, at construction, an XML document that tells a client how to behave for one user: logoff
 * and restart actions, GUI flags, an optional Base64 PNG logo, whether to show a policy and which
 * page to load, and the button and heading texts. The constructor creates the document and the
 * database wrapper and then fills the document, so getConfiguration returns a finished result.
 * Values come from application settings. Only the policy decisions use the username, through the
 * database's acceptance record and comma-separated name tokens matched without regard to case. A
 * missing or undecodable logo file is written to the event log, and the Logo element is left
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;

namespace CyteVik.Backends
{
    class ConfigurationGenerator
    {
        /// <summary>
        /// Filled once by loadConfiguration and returned as the same instance by getConfiguration,
        /// so a caller that edits it changes what later callers of this generator see.
        /// </summary>
        private readonly XmlDocument configuration;
        private readonly Database db;
        /// <summary>
        /// Decides the ShowPolicy value through the acceptance lookup and chooses the Policy path
        /// through token matching.
        /// </summary>
        private readonly string username = string.Empty;

        public ConfigurationGenerator(string username)
        {
            this.username = username;
            configuration = new XmlDocument();
            db = new Database();
            // Must run after configuration and db are assigned, because loadConfiguration writes
            // into the document and displayPolicy may query db.
            this.loadConfiguration();
        }

        public XmlDocument getConfiguration()
        {
            return configuration;
        }

        /// <summary>
        /// Child element order here is the order the client receives; Logo is always appended,
        /// empty when no path is set or the file is missing or unreadable.
        /// </summary>
        private void loadConfiguration()
        {
            // The declaration is appended first because an XmlDocument only accepts it as its
            // first node, before the root element.
            configuration.AppendChild( configuration.CreateXmlDeclaration("1.0", "utf-8", "") );
            XmlNode nConfiguration = configuration.CreateElement("Configuration");
            configuration.AppendChild(nConfiguration);

            // Handle Actions
            XmlNode nCliAct_Logoff = configuration.CreateElement("Logoff");
            // Non-string settings are written in their ToString form.
            nCliAct_Logoff.InnerText = Properties.Settings.Default.Cli_Act_Logoff.ToString();
            nConfiguration.AppendChild(nCliAct_Logoff);

            XmlNode nCliAct_Restart = configuration.CreateElement("Restart");
            nCliAct_Restart.InnerText = Properties.Settings.Default.Cli_Act_Restart.ToString();
            nConfiguration.AppendChild(nCliAct_Restart);

            // Handle GUI
            XmlNode nCliGui_Background = configuration.CreateElement("BackgroundEnabled");
            nCliGui_Background.InnerText = Properties.Settings.Default.Cli_Gui_Background.ToString();
            nConfiguration.AppendChild(nCliGui_Background);

            XmlNode nCliGui_Taskbar = configuration.CreateElement("ShowInTaskbar");
            nCliGui_Taskbar.InnerText = Properties.Settings.Default.Cli_Gui_Taskbar.ToString();
            nConfiguration.AppendChild(nCliGui_Taskbar);

            XmlNode nCliLogo_Path = configuration.CreateElement("Logo");
            if (!String.IsNullOrEmpty(Properties.Settings.Default.Cli_Logo_Path))
            {
                if(File.Exists(Properties.Settings.Default.Cli_Logo_Path)){
                    try
                    {
                        // The image is re-encoded as PNG whatever its source format, so the client
                        // always decodes PNG bytes from the Base64 text; for example, 3 bytes
                        // become 4 Base64 characters.
                        Image image = Image.FromFile(Properties.Settings.Default.Cli_Logo_Path);
                        MemoryStream m = new MemoryStream();
                        image.Save(m, ImageFormat.Png);
                        // Image.FromFile keeps the file open until the image is disposed.
                        image.Dispose();
                        byte[] imageBytes = m.ToArray();
                        m.Close();

                        nCliLogo_Path.InnerText = Convert.ToBase64String(imageBytes);
                    } catch (OutOfMemoryException ex)
                    {
                        // Image.FromFile throws this when the file is not in an image format it reads.
                        List<object> list = new List<object>();
                        list.Add(Properties.Settings.Default.Cli_Logo_Path);
                        list.Add(ex.Message);

                        // Only OutOfMemoryException is caught here; any other exception raised
                        // while reading or encoding leaves loadConfiguration and the constructor.
                        Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Client logo image could not be read", list);
                    }
                } else
                {
                    List<object> list = new List<object>();
                    list.Add(Properties.Settings.Default.Cli_Logo_Path);

                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Client logo image not found", list);
                }
            }
            // Appended on every path so the element is always present; empty text means there is
            // no logo to show.
            nConfiguration.AppendChild(nCliLogo_Path);

            // Handle Policy
            XmlNode nCliPol_Show = configuration.CreateElement("ShowPolicy");
            // Written as "True" or "False", following the display-interval rule in displayPolicy.
            nCliPol_Show.InnerText = displayPolicy().ToString();
            nConfiguration.AppendChild(nCliPol_Show);

            // Exactly one Policy element is written in either branch. The secondary path is used
            // when the username passes the token rule, and the primary path otherwise. An empty
            // setting in either branch becomes about:blank, so the client still gets a page it can
            // load.
            if (showSecondaryPolicy(username))
            {
                XmlNode nCliPol_Path = configuration.CreateElement("Policy");
                if (!String.IsNullOrEmpty(Properties.Settings.Default.Cli_Pol_SecondaryPath))
                {
                    nCliPol_Path.InnerText = Properties.Settings.Default.Cli_Pol_SecondaryPath;
                }else
                {
                    nCliPol_Path.InnerText = "about:blank";
                }
                nConfiguration.AppendChild(nCliPol_Path);
            }else {
                XmlNode nCliPol_Path = configuration.CreateElement("Policy");
                if (!String.IsNullOrEmpty(Properties.Settings.Default.Cli_Pol_PrimaryPath))
                {
                    nCliPol_Path.InnerText = Properties.Settings.Default.Cli_Pol_PrimaryPath;
                }
                else
                {
                    nCliPol_Path.InnerText = "about:blank";
                }
                nConfiguration.AppendChild(nCliPol_Path);
            }

            // Handle Message
            XmlNode nCliMsg_Accept = configuration.CreateElement("AcceptButtonText");
            // The texts are copied unchanged from settings with no defaults applied.
            nCliMsg_Accept.InnerText = Properties.Settings.Default.Cli_Text_Accept;
            nConfiguration.AppendChild(nCliMsg_Accept);

            XmlNode nCliMsg_Decline = configuration.CreateElement("DeclineButtonText");
            nCliMsg_Decline.InnerText = Properties.Settings.Default.Cli_Text_Decline;
            nConfiguration.AppendChild(nCliMsg_Decline);

            XmlNode nCliMsg_Help = configuration.CreateElement("HelpButtonText");
            nCliMsg_Help.InnerText = Properties.Settings.Default.Cli_Text_Help;
            nConfiguration.AppendChild(nCliMsg_Help);

            XmlNode nCliMsg_Header = configuration.CreateElement("HeaderText");
            nCliMsg_Header.InnerText = Properties.Settings.Default.Cli_Text_Header;
            nConfiguration.AppendChild(nCliMsg_Header);

            XmlNode nCliMsg_subHeader = configuration.CreateElement("SubHeaderText");
            nCliMsg_subHeader.InnerText = Properties.Settings.Default.Cli_Text_Description;
            nConfiguration.AppendChild(nCliMsg_subHeader);

            XmlNode nCliMsg_windowTitle = configuration.CreateElement("WindowTitleText");
            nCliMsg_windowTitle.InnerText = Properties.Settings.Default.Cli_Text_WindowTitle;
            nConfiguration.AppendChild(nCliMsg_windowTitle);
        }

        /// <summary>
        /// Maps Cli_Pol_DisplayInterval: 0 never shows the policy, 1 shows it until
        /// db.HasUserAccepted reports acceptance, and 2 shows it every time; any other value hides
        /// it. For example, interval 1 with a user who has already accepted gives false.
        /// </summary>
        private bool displayPolicy()
        {
            // Never display
            if (Properties.Settings.Default.Cli_Pol_DisplayInterval == 0)
            {
                return false;
            }
            // Display until the user has accepted
            else if (Properties.Settings.Default.Cli_Pol_DisplayInterval == 1)
            {
                if (db.HasUserAccepted(username))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Every logon
            else if (Properties.Settings.Default.Cli_Pol_DisplayInterval == 2)
            {
                return true;
            }
            // Display never (failsafe)
            return false;
        }

        /// <summary>
        /// Splits Cli_Pol_Tokens on commas and drops empty pieces, so "adm,,svc," gives "adm" and
        /// "svc". Surrounding spaces are kept, so in "adm, svc" the second token is " svc".
        /// </summary>
        private List<string> getUsernameTokens()
        {
            List<string> rTokens = new List<string>();

            char[] tokenDelim = { ',' };
            string[] tokens = Properties.Settings.Default.Cli_Pol_Tokens.Split(tokenDelim, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < tokens.Length; i++)
            {
                rTokens.Add(tokens[i]);
            }

            return rTokens;
        }

        /// <summary>
        /// Modes: 0 always uses the primary policy, 1 picks the secondary if the name contains a
        /// token, 2 if it contains none, 3 if it starts with a token, and 4 if it starts with none;
        /// other values use the primary. With no tokens, modes 2 and 4 pick the secondary for every
        /// user, and modes 1 and 3 for none. For example, tokens "adm" with name "Admin01" in mode
        /// 3 give true.
        /// </summary>
        private bool showSecondaryPolicy(string username)
        {
            // Default only
            if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 0)
            {
                return false;
            }
            // Contains tokens
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 1 && checkContains(username, getUsernameTokens()))
            {
                return true;
            }
            // Does NOT contain tokens
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 2 && !checkContains(username, getUsernameTokens()))
            {
                return true;
            }
            // Starts with tokens
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 3 && checkStartsWith(username, getUsernameTokens()) )
            {
                return true;
            }
            // Does NOT start with tokens
            else if (Properties.Settings.Default.Cli_Pol_SecondaryDisplay == 4  && !checkStartsWith(username, getUsernameTokens()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lower-cases both sides, so the result is true when any token is a prefix of the name
        /// regardless of case. The loop checks every token, and any single match decides the
        /// result.
        /// </summary>
        private bool checkStartsWith(string username, List<string> tokens)
        {
            bool show = false;
            foreach(string t in tokens){
                if (username.ToLower().StartsWith(t.ToLower()))
                {
                    show = true;
                }
            }

            return show;
        }

        /// <summary>
        /// Matches the same way as checkStartsWith but tests for a substring, so the token "svc"
        /// matches "backup_SVC".
        /// </summary>
        private bool checkContains(string username, List<string> tokens)
        {
            bool show = false;
            foreach(string t in tokens){
                if (username.ToLower().Contains(t.ToLower()))
                {
                    show = true;
                }
            }

            return show;
        }
    }
}
