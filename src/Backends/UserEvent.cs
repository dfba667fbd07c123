/*
 * Records an event for a user with the client address, username and description, and stamps the
 * time when the object is created. The constructor performs a blocking reverse DNS lookup; if that
 * lookup fails, getMachineName falls back to the address text.
 */
using System;
using System.Net;

namespace CyteVik.Backends {
    public class UserEvent {
        public DateTime time = DateTime.Now;
        public readonly string username = String.Empty;
        string machineName = String.Empty;
        private readonly IPAddress IP;
        public readonly string clientEvent = String.Empty;

        public UserEvent(IPAddress IP, string username, string clientEvent) {
            this.IP = IP;
            this.username = username;
            this.clientEvent = clientEvent;

            resolveDNSName();   
        }

        private void resolveDNSName() {
            try {
                IPHostEntry clientHost = Dns.GetHostEntry(IP);
                this.machineName = clientHost.HostName;
            } catch { }
        }

        public string getMachineName() {
            if (!string.IsNullOrEmpty(machineName)) {
                return machineName;
            } else {
                return IP.ToString();
            }
        }
    }
}
