/*
 * Turns one semicolon-delimited client message into a read-only record and keeps the sender's
 * endpoint beside the decoded fields. The constructor decodes the message before it stores the
 * endpoint, so a decode failure throws before ClientEP is set.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Globalization;

namespace CyteVik.Backends
{
    public class ClientResponse
    {
        //The object that is built from a client response
        public String Username { get; private set; }
        public IPEndPoint ClientEP { get; private set; }
        public int Response { get; private set; }
        public String SystemName { get; private set; }
        public DateTime Time { get; private set; }
        public String PolicyShown { get; private set; }
        public String SystemDomainRole { get; private set; }
        public String SystemOSName { get; private set; }

        public ClientResponse(string encodedResponse, IPEndPoint remoteClient)
        {
            //Decode and store the client response as an object
            this.decodeResponse(encodedResponse);
            this.ClientEP = remoteClient;
        }

        private void decodeResponse(string receivedResponse)
        {
            //proto = Username;Response;SystemName;Time;PolicyShown;SystemDomainRole;SystemOSName
            char[] splitter = {';'};
            // Split keeps empty fields, so "a;;b" yields three entries. With fewer than seven
            // fields, the first missing index throws IndexOutOfRangeException, and fields past the
            // seventh are ignored.
            string[] tmpDecode = receivedResponse.Split(splitter);

            this.Username = tmpDecode[0];
            // Non-numeric or empty text throws FormatException here.
            this.Response = Convert.ToInt32(tmpDecode[1]);
            this.SystemName = tmpDecode[2];
            // InvariantCulture makes parsing independent of the server's locale, so the field must
            // follow invariant ordering, with month before day.
            this.Time = Convert.ToDateTime(tmpDecode[3], CultureInfo.InvariantCulture);
            this.PolicyShown = tmpDecode[4];
            this.SystemDomainRole = tmpDecode[5];
            this.SystemOSName = tmpDecode[6];
        }
    }
}
