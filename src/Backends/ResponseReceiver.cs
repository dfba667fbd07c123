using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CyteVik.Backends
{
    //Recieves the user responses from the clients and sends them to the database
    //asynchronously.  Mail is sent for accepted or declined responses when configured.
    class ResponseReceiver
    {
        private const int listenPort = 5026;
        private readonly Database db;

        public ResponseReceiver(){
            this.db = new Database();
        }
        public void Start(){
            Thread thread = new Thread(new ThreadStart(receive));
            thread.IsBackground = true;
            thread.Start();
        }

        private void receive() {
            TcpListener tcpListener = null;

            try{
                tcpListener = new TcpListener(IPAddress.Any, listenPort);
                tcpListener.Start();
            }catch(Exception e)
            {
                List<object> args = new List<object>();
                args.Add("Port: " + listenPort);
                args.Add(e.Message);
                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Unable to bind to TCP port. Exiting.", args);
                Application.Exit();
                return;
            }
            
            // Connections are handled one at a time on this thread. Only the database save is
            // moved to another thread.
            while (true)
            {
                if (tcpListener != null){
                    //Accept the connection from client
                    //We do not encrypt this response because the final data is encrypted server side if configured, and the username
                    //is stored anyway. Encrypting and decrypting it is not important.
                    using (TcpClient tcpClient = tcpListener.AcceptTcpClient()){
                        // Captured before the socket is closed, because it is needed for the
                        // ClientResponse and the error log afterwards.
                        IPEndPoint ep = (IPEndPoint)tcpClient.Client.RemoteEndPoint;                          

                        //Get the response stream.
                        using (StreamReader streamReader = new StreamReader(tcpClient.GetStream(), Encoding.UTF8)){
                            // Only the first line is read. A client that closes without sending
                            // gives null. Any exception from reading or from building
                            // ClientResponse is logged as a malformed response.
                            try{
                                //Read the response
                                string response = streamReader.ReadLine();
                                // Closing right after the one line frees the connection before the
                                // slower database work. The client gets no reply.
                                streamReader.Close();
                                tcpClient.Close();

                                //Save the response to the database.
                                ClientResponse cr = new ClientResponse(response, ep);

                                //Create a thread to save the response to the database.
                                Thread saveToDatabaseThread = new Thread(new ParameterizedThreadStart(saveToDatabase));
                                saveToDatabaseThread.IsBackground = true;
                                saveToDatabaseThread.Start(cr);
                            }
                            catch (Exception e){
                                //An address with no reverse DNS entry is logged as it is
                                string hostname = ep.Address.ToString();
                                // This reverse lookup runs on the accept thread, so it delays the
                                // next client.
                                try{
                                    hostname = Dns.GetHostEntry(ep.Address).HostName;
                                }catch (SocketException){ }
                                
                                List<object> args = new List<object>();
                                args.Add("Client Address: " + hostname);
                                args.Add("Client Port: " + ep.Port);
                                // The whole exception object is passed here, not only its message
                                // as in the other log calls.
                                args.Add(e);
                                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Warning, "A client response was malformed and dropped", args);
                            }
                        }  
                    }
                }
            }
        }

        private void saveToDatabase(object response) {
            ClientResponse cr = (ClientResponse)response;
            // Each response runs on its own thread, and all of them share the one db instance.
            db.AddUserResponse(cr.Username, cr.Response, cr.SystemName, cr.Time, cr.PolicyShown, cr.SystemDomainRole, cr.SystemOSName);
            
            //Logging
            if (cr.Response == 1)
                Log.createUserLogEntry(new UserEvent(cr.ClientEP.Address, cr.Username, "Policy Accepted"));
            else
                Log.createUserLogEntry(new UserEvent(cr.ClientEP.Address, cr.Username, "Policy Declined"));

            //Email
            if (Properties.Settings.Default.Cli_Act_Email_Accepted && cr.Response == 1){
                var mail = new Mail(cr.Username, cr.Response, cr.SystemName, cr.Time, cr.PolicyShown, cr.SystemDomainRole, cr.SystemOSName);
                mail.send();
            }else if (Properties.Settings.Default.Cli_Act_Email_Declined && cr.Response == 0){
                var mail = new Mail(cr.Username, cr.Response, cr.SystemName, cr.Time, cr.PolicyShown, cr.SystemDomainRole, cr.SystemOSName);
                mail.send();
            }
        }
    }
}
