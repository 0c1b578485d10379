// A plain stand-in for the device control, the machine on the network that the Virtual Device
// Name Manager talks to. It is not the device: it listens on 127.0.0.1 at the device control's
// port, serves one connection after another and answers the requests of ThirdPartyProtocolWrapper
// from its own state. The devices at positions 1, 2, ... are the serial numbers given on the
// command line; the VDN table starts empty and is kept in memory while it runs.
// Start: mono DeviceControl.exe 1001 1002 1003
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using VDNMgr.Resources;

namespace DeviceControl
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var serialNumbers = Array.ConvertAll(args, uint.Parse);
            var vdnTable = new Dictionary<uint, string>(); // number -> "serial name"
            var listener = new TcpListener(IPAddress.Loopback, Constants.DeviceControlPort);
            listener.Start();
            Console.WriteLine("Device control stand-in listening on 127.0.0.1:{0}", Constants.DeviceControlPort);
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    try
                    {
                        var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                        var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        string request;
                        while ((request = reader.ReadLine()) != null)
                        {
                            var reply = Answer(request.Split(' '), serialNumbers, vdnTable);
                            Console.WriteLine("{0} -> {1}", request, reply);
                            writer.WriteLine(reply);
                        }
                    }
                    catch (IOException)
                    {
                        // the client went away; serve the next one
                    }
                }
            }
        }

        private static string Answer(string[] request, uint[] serialNumbers, Dictionary<uint, string> vdnTable)
        {
            uint number;
            if (request.Length < 3 || !uint.TryParse(request[2], out number))
            {
                return "ERROR";
            }
            var command = request[0] + " " + request[1];
            if (command == "GET SERIAL" && request.Length == 3)
            {
                return "SERIAL " + (number >= 1 && number <= serialNumbers.Length ? serialNumbers[number - 1] : 0);
            }
            if (command == "GET VDN" && request.Length == 3)
            {
                return "VDN " + (vdnTable.ContainsKey(number) ? vdnTable[number] : "NONE");
            }
            if (command == "SET VDN" && request.Length == 4 && request[3] == "NONE")
            {
                vdnTable.Remove(number);
                return "OK";
            }
            if (command == "SET VDN" && request.Length == 5)
            {
                vdnTable[number] = request[3] + " " + request[4];
                return "OK";
            }
            return "ERROR";
        }
    }
}
