/*
 * Keeps at most one TCP connection and moves ASCII text over it, with one-second send and receive
 * timeouts. Connect first drops any open connection. Send and Receive need a prior successful
 * Connect and throw InvalidOperationException otherwise. Socket errors on connect, and IO errors
 * on send or receive, surface as CommunicationException with a localized message.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

using VDNMgr.Resources;

namespace VDNMgr.Model
{
    internal class TcpClientWrapper : ITcpClientWrapper
    {
        /// <summary>
        /// Null while no connection is open; Connect's failure path and Disconnect both set it back
        /// to null.
        /// </summary>
        private TcpClient tcpClient = null;

        public void Connect(IPAddress address, int port)
        {
            Disconnect();

            try
            {
                tcpClient = new TcpClient();
                // These are milliseconds, so a stalled write or read fails after one second with
                // an IOException, which is reported as CommunicationException below.
                tcpClient.SendTimeout = 1000;
                tcpClient.ReceiveTimeout = 1000;
                tcpClient.Connect(address, port);
            }
            catch (SocketException ex)
            {
                // Closes the half-made client, so Send and Receive then report that there is no
                // connection.
                if (tcpClient != null)
                {
                    tcpClient.Close();
                    tcpClient = null;
                }

                var message = new StringBuilder().
                    AppendFormat(Strings.CouldNotConnect, address, port).
                    ToString();
                throw new CommunicationException(message, ex);
            }
        }

        public void Disconnect()
        {
            if (tcpClient != null)
            {
                // A socket that a failed send or receive left unconnected has no stream to get;
                // closing the client still releases it.
                if (tcpClient.Connected)
                    tcpClient.GetStream().Close();
                tcpClient.Close();
                tcpClient = null;
            }
        }

        public string Receive()
        {
            if (tcpClient == null)
            {
                throw new InvalidOperationException("The client is not connected.");
            }

            try
            {
                // One Read returns what has arrived, up to the buffer size, so a long reply may
                // need several calls. A read of 0 bytes, as when the peer closes, gives an empty
                // string.
                var buffer = new Byte[tcpClient.ReceiveBufferSize];

                var bytesRead = tcpClient.GetStream().Read(buffer, 0, buffer.Length);

                return Encoding.ASCII.GetString(buffer, 0, bytesRead);
            }
            catch (System.IO.IOException ex)
            {
                throw new CommunicationException(Strings.CommunicationError, ex);
            }
        }

        public void Send(string data)
        {
            if (tcpClient == null)
            {
                throw new InvalidOperationException("The client is not connected.");
            }

            try
            {
                var buffer = Encoding.ASCII.GetBytes(data);

                tcpClient.GetStream().Write(buffer, 0, buffer.Length);
            }
            catch (System.IO.IOException ex)
            {
                throw new CommunicationException(Strings.CommunicationError, ex);
            }
        }
    }
}
