/*
 * Delivers one XML configuration document to one client over TCP port 5025. The constructor stores
 * the destination address and the document. sendCurrentConfiguration connects, writes the document
 * to the network stream and then disposes the connection. Connection and write failures are each
 * logged as errors with the destination and are not rethrown.
 */
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace CyteVik.Backends {
    class ConfigurationSender {
        #region FIELDS
        private readonly IPAddress clientIPAddress;
        private readonly XmlDocument configuration;

        private const int clientPort = 5025;
        #endregion

        //Store data
        public ConfigurationSender(IPAddress clientIPAddress, XmlDocument configuration) {            
            this.clientIPAddress = clientIPAddress;
            this.configuration = configuration;
        }

        //Start sender
        public void sendCurrentConfiguration() {
            //Attempt to create and store a connection
            try {
                // The outer catch covers the connect made by this constructor and the inner one
                // covers the write, so the log text tells which phase failed.
                using (TcpClient tcpClient = new TcpClient(clientIPAddress.ToString(), clientPort)) {
                    try {
                        //Transmit the configuration
                        configuration.Save(tcpClient.GetStream());
                    } catch (Exception ex) {
                        List<object> data = new List<object>();
                        data.Add("Destination IP: " + clientIPAddress + ":" + clientPort);
                        data.Add(ex.Message);
                        Log.createLogEntry(EventLogEntryType.Error, "Failed to send configuration to client (send phase)", data);
                    }
                }
            } catch (Exception ex) {
                List<object> data = new List<object>();
                data.Add("Destination IP: " + clientIPAddress + ":" + clientPort);
                data.Add(ex.Message);
                Log.createLogEntry(EventLogEntryType.Error, "Failed to send configuration to client (connection phase)", data);
            }
        }

    }
}
