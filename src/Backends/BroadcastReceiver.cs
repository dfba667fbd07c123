using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Xml;
using System;
using System.Windows.Forms;
using System.Text;

namespace CyteVik.Backends
{
    //Listens for UDP datagrams from clients on port 5024.
    //It will resolve the IPs received to hostnames when creating events.
    internal class BroadcastReceiver
    {
        private const int listenPort = 5024;
        private IPEndPoint epReceive = new IPEndPoint(IPAddress.Any, listenPort);

        public void Start(){
            // The probe binds and releases the port. If it is taken, the whole application exits
            // instead of running without this listener.
            if (portIsFree()){
                //Thread execution starts at enqueue();  Notify clients of the
                //current configuration when we receive datagrams properly
                //formatted.
                Thread thread = new Thread(new ThreadStart(enqueue));              
                // Background, so this listener never keeps the process alive after
                // Application.Exit.
                thread.IsBackground = true;
                thread.Start();
            }else{
                System.Windows.Forms.Application.Exit();
            }
        }

        private bool portIsFree()
        {
            try{
                UdpClient udpClient = new UdpClient(epReceive);
                udpClient.Close();
                
                return true;
            }catch (Exception e){
                List<object> args = new List<object>();
                args.Add("Requested port: " + listenPort);
                args.Add(e.Message);
                args.Add(e.Source);
                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Warning, "The requested broadcast port is not available", args);
                return false;
            }
        }
        
        private void enqueue() {
            using(UdpClient receiveUdpClient = new UdpClient(epReceive)){
                while (true) {
                    //Wait until we receive some data from a client.
                    byte[] udpPacket = receiveUdpClient.Receive(ref epReceive);
                    // Receive has just overwritten epReceive with the sender's endpoint, so the
                    // client address used below is read from it.
                    string datagramMessage = Encoding.UTF8.GetString(udpPacket);

                    //Ignore packets that don't have the right identifier or don't have a username and hostname.
                    //The packet format is: JALNETEC2username hostname  
                    if (datagramMessage.StartsWith("JALNETEC2")){
                        //Remove the identifier from our message;
                        string datagramMessageNoIdentifier = datagramMessage.Remove(0, 9);
                        //Create a KeyValuePair with the IP and username so we can send it over in the ThreadParameter.
                        KeyValuePair<IPAddress, string> clientDetails = new KeyValuePair<IPAddress, string>(epReceive.Address, datagramMessageNoIdentifier);

                        //Create a thread and pass the client's details to it.
                        Thread clientHandlerThread = new Thread(new ParameterizedThreadStart(handleClient));
                        clientHandlerThread.IsBackground = true;
                        // One thread per datagram, so a slow TCP connect back to one client does
                        // not stall receiving from others.
                        clientHandlerThread.Start(clientDetails);
                        
                        // The event carries the whole remainder after the 9-character identifier,
                        // unsplit. For example "JALNETEC2bob pc1" gives "bob pc1".
                        Log.createUserLogEntry(new UserEvent(epReceive.Address, datagramMessageNoIdentifier, "Client Connected"));
                    }else{
                        // Packets without the identifier are dropped without a log entry.
                        continue;
                    }
                }
            }
        }

        private static void handleClient(object clientDetails){
            // The parameter must be a boxed KeyValuePair<IPAddress, string>, or this cast throws
            // on the handler thread.
            KeyValuePair<IPAddress, string> details = (KeyValuePair<IPAddress, string>)clientDetails;
            //Get the client info from the ThreadParameter object.
            IPAddress clientIP = details.Key;
            string clientUserName = details.Value;

            //Create a new configurationGenerator with the username
            ConfigurationGenerator cg = new ConfigurationGenerator(clientUserName);
            XmlDocument configuration = cg.getConfiguration();
            //Create a new configurationSender with the address/configuration
            ConfigurationSender cs = new ConfigurationSender(clientIP, configuration);
            //Send the configuration.
            cs.sendCurrentConfiguration();
        }
    }
}
