/*
 * Accepts client replies on TCP port 5026, then stores and reports them. Start runs receive on a
 * background thread. receive binds a listener once and serves connections one at a time, reading a
 * single UTF-8 line from each and turning it into a ClientResponse. Each parsed reply goes to
 * saveToDatabase on its own background thread. That method writes the reply through the one shared
 * Database instance, adds a user log entry and, depending on settings, sends a notification mail.
 * If the port cannot be bound, the application exits.
 */
using CyteVik.Frontends;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyteVik.Properties;

namespace CyteVik.Backends {
    class ResponseReceiver {
        private const int listenPort = 5026;

        //Database class
        private readonly Database db;

        //Constructor
        public ResponseReceiver() {
            // One Database object is created here and used by every handler thread that runs
            // saveToDatabase.
            db = new Database();
        }

        //Public methods
        public void Start() {
            Thread recvThread = new Thread(receive);
            recvThread.IsBackground = true;
            recvThread.Start();
        }

        //Private methods
        private void receive() {
            TcpListener tcpListener = null;

            try {
                tcpListener = new TcpListener(IPAddress.Any, listenPort);
                tcpListener.Start();
            } catch (Exception ex) {
                List<object> data = new List<object>();
                data.Add("Port: " + listenPort);
                data.Add(ex.Message);

                Log.createLogEntry(EventLogEntryType.Error, "Unable to bind to TCP port. Exiting.", data);
                // Application.Exit only asks the application to close, so the return is what keeps
                // the accept loop from running without a listener.
                Application.Exit();
                return;
            }
            while (true) {
                if (tcpListener != null) {
                    // AcceptTcpClient blocks until a client connects, and the next client waits
                    // until this one has been read and handed off.
                    using (TcpClient tcpClient = tcpListener.AcceptTcpClient()) {
                        //Store remote host information
                        IPEndPoint epClient = (IPEndPoint)tcpClient.Client.RemoteEndPoint;

                        //Recieve stream
                        using (StreamReader tcpStream = new StreamReader(tcpClient.GetStream(), Encoding.UTF8)) {
                            try {
                                // Only the first line is read, so anything the client sends after
                                // the first line break is ignored.
                                string clientResponse = tcpStream.ReadLine();

                                //Stream and socket cleanup
                                tcpStream.Close();
                                // The connection is closed before the slower database and mail
                                // work begins on a separate thread.
                                tcpClient.Close();

                                ClientResponse response = new ClientResponse(clientResponse, epClient);

                                //Handler thread - DB and email
                                Thread handlerThread = new Thread(saveToDatabase);
                                handlerThread.IsBackground = true;
                                handlerThread.Start(response);

                            } catch (Exception ex) {
                                //Get client hostname
                                //An address with no reverse DNS entry is logged as it is
                                string clientHost = epClient.Address.ToString();
                                try {
                                    clientHost = Dns.GetHostEntry(epClient.Address).HostName;
                                } catch (SocketException) { }


                                // The whole exception object is logged here, where the other
                                // handlers log only its message.
                                List<object> data = new List<object>();
                                data.Add("Client Address: " + clientHost);
                                data.Add("Client Port: " + epClient.Port);
                                data.Add(ex);
                                Log.createLogEntry(EventLogEntryType.Warning, "A client response was malformed and dropped", data);
                            }
                        }
                    }
                }

            }
        }

        private void saveToDatabase(object response) {
            //Force type and insert
            ClientResponse clientResponse = (ClientResponse)response;

            //Add info to db
            db.AddUserResponse(clientResponse.Username, clientResponse.Response, clientResponse.SystemName, clientResponse.Time, clientResponse.PolicyShown, clientResponse.SystemDomainRole, clientResponse.SystemOSName);


            //Create user log entries
            if (clientResponse.Response == 1) {
                // A Response of 1 counts as acceptance; any other value falls to the else branch
                // and is logged as a decline.
                Log.createUserLogEntry(new UserEvent(clientResponse.ClientEP.Address, clientResponse.Username, "Policy Accepted"));
            } else {
                Log.createUserLogEntry(new UserEvent(clientResponse.ClientEP.Address, clientResponse.Username, "Policy Declined"));
            }

            //Send email if needed
            if (Settings.Default.Cli_Act_Email_Accepted == true && clientResponse.Response == 1) {
                // Accepted replies are mailed only when Cli_Act_Email_Accepted is set, and
                // declined ones only when Cli_Act_Email_Declined is set and Response is exactly 0.
                // A value such as 2 is logged as declined but never mailed.
                Mail mail = new Mail(clientResponse.Username, clientResponse.Response, clientResponse.SystemName, clientResponse.Time, clientResponse.PolicyShown, clientResponse.SystemDomainRole, clientResponse.SystemOSName);
                mail.send();
            } else if (Settings.Default.Cli_Act_Email_Declined == true && clientResponse.Response == 0) {
                Mail mail = new Mail(clientResponse.Username, clientResponse.Response, clientResponse.SystemName, clientResponse.Time, clientResponse.PolicyShown, clientResponse.SystemDomainRole, clientResponse.SystemOSName);
                mail.send();
            }
        }
    }
}
