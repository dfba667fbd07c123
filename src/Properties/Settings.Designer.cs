namespace CyteVik.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gravitas")]
        public string CodeName {
            get {
                return ((string)(this["CodeName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0.2")]
        public string Version {
            get {
                return ((string)(this["Version"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Acceptable Usage Policy")]
        public string Cli_Text_WindowTitle {
            get {
                return ((string)(this["Cli_Text_WindowTitle"]));
            }
            set {
                this["Cli_Text_WindowTitle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Cli_Logo_Path {
            get {
                return ((string)(this["Cli_Logo_Path"]));
            }
            set {
                this["Cli_Logo_Path"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Please read our acceptable usage policy")]
        public string Cli_Text_Header {
            get {
                return ((string)(this["Cli_Text_Header"]));
            }
            set {
                this["Cli_Text_Header"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Welcome to our network. Before you get started, please take a moment to read our " +
            "usage policy and tell us if you agree to its contents.")]
        public string Cli_Text_Description {
            get {
                return ((string)(this["Cli_Text_Description"]));
            }
            set {
                this["Cli_Text_Description"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Accept")]
        public string Cli_Text_Accept {
            get {
                return ((string)(this["Cli_Text_Accept"]));
            }
            set {
                this["Cli_Text_Accept"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Decline")]
        public string Cli_Text_Decline {
            get {
                return ((string)(this["Cli_Text_Decline"]));
            }
            set {
                this["Cli_Text_Decline"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Help")]
        public string Cli_Text_Help {
            get {
                return ((string)(this["Cli_Text_Help"]));
            }
            set {
                this["Cli_Text_Help"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Cli_Gui_Background {
            get {
                return ((bool)(this["Cli_Gui_Background"]));
            }
            set {
                this["Cli_Gui_Background"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Cli_Pol_PrimaryPath {
            get {
                return ((string)(this["Cli_Pol_PrimaryPath"]));
            }
            set {
                this["Cli_Pol_PrimaryPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Cli_Pol_SecondaryPath {
            get {
                return ((string)(this["Cli_Pol_SecondaryPath"]));
            }
            set {
                this["Cli_Pol_SecondaryPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Cli_Gui_Taskbar {
            get {
                return ((bool)(this["Cli_Gui_Taskbar"]));
            }
            set {
                this["Cli_Gui_Taskbar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Cli_Pol_DisplayInterval {
            get {
                return ((int)(this["Cli_Pol_DisplayInterval"]));
            }
            set {
                this["Cli_Pol_DisplayInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Cli_Act_Logoff {
            get {
                return ((bool)(this["Cli_Act_Logoff"]));
            }
            set {
                this["Cli_Act_Logoff"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Cli_Act_Email_Accepted {
            get {
                return ((bool)(this["Cli_Act_Email_Accepted"]));
            }
            set {
                this["Cli_Act_Email_Accepted"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Cli_Act_Restart {
            get {
                return ((bool)(this["Cli_Act_Restart"]));
            }
            set {
                this["Cli_Act_Restart"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("recipient@mydomain.com")]
        public string Mail_To {
            get {
                return ((string)(this["Mail_To"]));
            }
            set {
                this["Mail_To"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sender@mydomain.com")]
        public string Mail_From {
            get {
                return ((string)(this["Mail_From"]));
            }
            set {
                this["Mail_From"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Mail_Password {
            get {
                return ((string)(this["Mail_Password"]));
            }
            set {
                this["Mail_Password"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mail.mydomain.com")]
        public string Mail_Server {
            get {
                return ((string)(this["Mail_Server"]));
            }
            set {
                this["Mail_Server"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public decimal Mail_ServerPort {
            get {
                return ((decimal)(this["Mail_ServerPort"]));
            }
            set {
                this["Mail_ServerPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JALNETEC Informant Notification")]
        public string Mail_Subject {
            get {
                return ((string)(this["Mail_Subject"]));
            }
            set {
                this["Mail_Subject"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("This is an automated notification from JALNETEC Informant to let you know that %username% %response% your usage policy on %date% at %time%. The computer in use was %systemname% which is a %systemdomainrole% running %systemos%.\r\n\r\n%username% was shown the policy: %policyshown%")]
        public string Mail_Body {
            get {
                return ((string)(this["Mail_Body"]));
            }
            set {
                this["Mail_Body"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Cli_Pol_SecondaryDisplay {
            get {
                return ((int)(this["Cli_Pol_SecondaryDisplay"]));
            }
            set {
                this["Cli_Pol_SecondaryDisplay"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Cli_Pol_Tokens {
            get {
                return ((string)(this["Cli_Pol_Tokens"]));
            }
            set {
                this["Cli_Pol_Tokens"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoScroll {
            get {
                return ((bool)(this["AutoScroll"]));
            }
            set {
                this["AutoScroll"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Cli_Act_Email_Declined {
            get {
                return ((bool)(this["Cli_Act_Email_Declined"]));
            }
            set {
                this["Cli_Act_Email_Declined"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Mail_Username {
            get {
                return ((string)(this["Mail_Username"]));
            }
            set {
                this["Mail_Username"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Mail_AuthMode {
            get {
                return ((int)(this["Mail_AuthMode"]));
            }
            set {
                this["Mail_AuthMode"] = value;
            }
        }
    }
}
