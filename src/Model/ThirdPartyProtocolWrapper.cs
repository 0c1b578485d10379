using System;
using System.Net;
using VDNMgr.Factory;
using VDNMgr.Model.DataTypes;
using VDNMgr.Resources;

namespace VDNMgr.Model
{
    /// <summary>
    /// Talks to the device control with one ASCII request line and one reply line per call:
    /// "GET SERIAL position" gets "SERIAL serial"; "GET VDN number" gets "VDN serial name" or
    /// "VDN NONE"; "SET VDN number serial name" and "SET VDN number NONE" get "OK".
    /// </summary>
    public class ThirdPartyProtocolWrapper : IThirdPartyProtocolWrapper
    {
        public ThirdPartyProtocolWrapper(IFactory factory)
        {
            tcpClientWrapper = factory.NewTcpClientWrapper();
        }

        public void Connect(string ipAddress)
        {
            IPAddress address;
            if (!IPAddress.TryParse(ipAddress, out address))
            {
                throw new CommunicationException(Strings.InvalidIpAddress, null);
            }
            tcpClientWrapper.Connect(address, Constants.DeviceControlPort);
        }

        public void Disconnect()
        {
            tcpClientWrapper.Disconnect();
        }

        public UInt32 GetSerialAtPos(UInt32 position)
        {
            var reply = Request("GET SERIAL " + position);
            uint serialNumber;
            if (reply.Length != 2 || reply[0] != "SERIAL" || !uint.TryParse(reply[1], out serialNumber))
            {
                throw UnknownResponse();
            }
            return serialNumber;
        }

        public VdnEntry GetVdnEntry(UInt32 number)
        {
            var reply = Request("GET VDN " + number);
            uint serialNumber;
            if (reply.Length == 2 && reply[0] == "VDN" && reply[1] == "NONE")
            {
                return null;
            }
            if (reply.Length != 3 || reply[0] != "VDN" || !uint.TryParse(reply[1], out serialNumber))
            {
                throw UnknownResponse();
            }
            return new VdnEntry(serialNumber, reply[2]);
        }

        public void SetVdnEntry(UInt32 number, VdnEntry vdnEntry)
        {
            var reply = Request(vdnEntry == null
                ? "SET VDN " + number + " NONE"
                : "SET VDN " + number + " " + vdnEntry.SerialNumber + " " + vdnEntry.VirtualDeviceName);
            if (reply.Length != 1 || reply[0] != "OK")
            {
                throw UnknownResponse();
            }
        }

        #region private
        /// <summary>
        /// Sends one request and collects its reply up to the line end, however many receives it
        /// takes, and returns its words.
        /// </summary>
        private string[] Request(string request)
        {
            tcpClientWrapper.Send(request + "\r\n");
            var reply = "";
            while (!reply.EndsWith("\n"))
            {
                var received = tcpClientWrapper.Receive();
                if (received.Length == 0) // the device control closed the connection
                {
                    throw new CommunicationException(Strings.CommunicationError, null);
                }
                reply += received;
            }
            return reply.TrimEnd('\r', '\n').Split(' ');
        }

        private static CommunicationException UnknownResponse()
        {
            return new CommunicationException(Strings.UnknownThirdPartyProtocolResponse, null);
        }

        private ITcpClientWrapper tcpClientWrapper;
        #endregion
    }
}
