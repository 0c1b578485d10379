/*
 * Opens a connection to an address and port, then sends and receives string data until
 * disconnected.
 */
using System.Net;

namespace VDNMgr.Model
{
    public interface ITcpClientWrapper
    {
        void Connect(IPAddress address, int port);
        void Disconnect();
        string Receive();
        void Send(string data);
    }
}
