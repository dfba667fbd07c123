/*
 * Sends one XML configuration document to one client over TCP port 5025; the broadcast receiver
 * builds the document for the client's username and creates a sender per client thread. Failures
 * are logged, not thrown, so the calling thread just ends.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.Collections.Generic;

namespace CyteVik.Backends
{
    //Connects to the client and sends our xml configuration.
    //Specifically used when the client notifies us with a broadcast message.
    internal class ConfigurationSender{
        private const int clientPort = 5025;

        private readonly IPAddress clientIPAddress;
        private readonly XmlDocument configuration;

        public ConfigurationSender(IPAddress clientIPAddress, XmlDocument configuration){
            this.clientIPAddress = clientIPAddress;
            this.configuration = configuration;
        }

        public void sendCurrentConfiguration(){
            try{
                // The constructor connects at once, so an unreachable client throws here and is
                // logged as a connection-phase error; disposal closes the connection after the
                // write.
                using (TcpClient client = new TcpClient(clientIPAddress.ToString(), clientPort)){
                    try{
                        // Serializes the document straight onto the network stream; errors here
                        // are logged as send-phase failures.
                        configuration.Save(client.GetStream());
                    }catch (Exception e){
                        List<object> args = new List<object>();
                        args.Add("Destination IP: " + clientIPAddress + ":" + clientPort);
                        args.Add(e.Message);
                        Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Failed to send configuration to client (send phase)", args);
                    }
                }
            }catch(Exception e){
                List<object> args = new List<object>();
                args.Add("Destination IP: " + clientIPAddress + ":" + clientPort);
                args.Add(e.Message);
                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Failed to send configuration to client (connection phase)", args);
            }
        }
    }
}
