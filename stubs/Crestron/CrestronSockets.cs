// Stand-in for the control system's libraries (not the vendor's code): a UDP server doing real UDP
// on one local port, with only the members the WelnoVan hub calls.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.CrestronSockets
{
    public delegate void UDPServerReceiveDataEventHandler(UDPServer server, int numberOfBytesReceived);

    public class UDPServer
    {
        private readonly int localPort;
        private Socket socket;

        /// <summary>The last datagram received, and its sender.</summary>
        public byte[] IncomingDataBuffer { get; private set; }
        public Crestron.SimplSharp.IPAddress IPAddressLastMessageReceivedFrom { get; private set; }

        /// <summary>Local port 0 takes a free one.</summary>
        public UDPServer(int localPort, int bufferSize) { this.localPort = localPort; IncomingDataBuffer = new byte[bufferSize]; }

        public void EnableUDPServer()
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(System.Net.IPAddress.Any, localPort));
        }

        public int SendData(byte[] data, int length, System.Net.IPAddress address, int port)
        {
            return socket.SendTo(data, length, SocketFlags.None, new IPEndPoint(address, port));
        }

        /// <summary>Waits in the background for one datagram, then calls back with its length (0 on a socket error).</summary>
        public void ReceiveDataAsync(UDPServerReceiveDataEventHandler callback)
        {
            Task.Run(() =>
            {
                EndPoint from = new IPEndPoint(System.Net.IPAddress.Any, 0);
                int count = 0;
                try { count = socket.ReceiveFrom(IncomingDataBuffer, ref from); }
                catch (SocketException) {}
                IPAddressLastMessageReceivedFrom = new Crestron.SimplSharp.IPAddress(((IPEndPoint)from).Address.GetAddressBytes());
                callback(this, count);
            });
        }
    }
}
