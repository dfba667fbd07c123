/*
 * Listens for UDP broadcasts on port 5024 and answers each recognised packet by pushing a
 * configuration back to its sender. Start first checks the port with portIsFree. Only if the port
 * can be bound does it run enqueue on a background thread; otherwise the application exits.
 * enqueue reads packets forever. For each packet with the expected prefix it starts a thread on
 * handleClient, which builds the configuration for that username and hands it to
 * ConfigurationSender. The endpoint field is shared: Receive overwrites it with each sender's
 * address.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using CyteVik.Frontends;
using System.Xml;
using System.Data.SqlServerCe;

namespace CyteVik.Backends {
    class BroadcastReceiver {
        private const int listenPort = 5024;

        //Async receive context
        private IPEndPoint epReceive = new IPEndPoint(IPAddress.Any, listenPort);

        #region PUBLIC METHODS
        public void Start() {
            if (portIsFree()) {
                Thread brdThread = new Thread(enqueue);
                brdThread.IsBackground = true;
                brdThread.Start();
            } else {
                Application.Exit();
            }
        }
        #endregion

        #region PRIVATE METHODS 
        private bool portIsFree() {
            try {
                // Binding a socket and closing it at once tests the endpoint without holding it,
                // so enqueue can bind the same endpoint afterwards; a bind failure lands in the
                // catch.
                new UdpClient(epReceive).Close();
                return true;
            } catch (Exception ex) {
                List<object> data = new List<object>();
                data.Add("Requested port: " + listenPort);
                data.Add(ex.Message);
                data.Add(ex.Source);
                Log.createLogEntry(EventLogEntryType.Warning, "The requested broadcast port is not available", data);
                return false;
            }
        }

        private void enqueue() {
            using (UdpClient udpSocket = new UdpClient(epReceive)) {
                while (true) {
                    //Receive UDP packet
                    byte[] receivedBytes = udpSocket.Receive(ref epReceive);

                    string remotePacket = Encoding.UTF8.GetString(receivedBytes);

                    if (remotePacket.StartsWith("JALNETEC2")) {
                        // Drops the nine-character prefix and keeps the rest as the username, so
                        // the prefix followed by "user1" yields "user1", and a packet holding only
                        // the prefix gives an empty username.
                        string username = remotePacket.Remove(0, 9);

                        //Pair the client address with its username
                        KeyValuePair<IPAddress, string> clientDetails = new KeyValuePair<IPAddress, string>(epReceive.Address, username);

                        //Send configuration to newly found client                        
                        Thread clientThread = new Thread(handleClient);
                        // Each client gets its own background thread, so a slow or unreachable
                        // client does not hold up the receive loop.
                        clientThread.IsBackground = true;
                        clientThread.Start(clientDetails);

                        //Log Connection
                        Log.createUserLogEntry(new UserEvent(epReceive.Address, username, "Client Connected"));
                    }
                }
            }
        }

        private static void handleClient(object clientDetails) {
            //Extract details
            KeyValuePair<IPAddress, string> details = (KeyValuePair<IPAddress, string>)clientDetails;
            IPAddress clientIP = details.Key;
            string username = details.Value;

            //Create configuration
            ConfigurationGenerator configGenerator = new ConfigurationGenerator(username);
            XmlDocument configuration = configGenerator.getConfiguration();

            //Send configuration to client
            ConfigurationSender configSender = new ConfigurationSender(clientIP, configuration);
            configSender.sendCurrentConfiguration();
        }

        #endregion
    }
}
