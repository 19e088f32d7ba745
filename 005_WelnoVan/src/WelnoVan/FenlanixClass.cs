using System;
using System.Collections.Generic;
using System.Text;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;

namespace WelnoVan
{
	/// <summary>
	/// The hub between the device classes and the network: one UDP socket on a free local port for
	/// every device. A message a device class raises on its own publisher goes out to that device's
	/// address, port 45; a datagram that comes back is raised, with the sender's address, on the
	/// publisher of the type the sender registered with.
	/// </summary>
	public static class FenlanixClass
	{
		public const int DevicePort = 45;

		// Device address to its FenlanixPublishType number, filled by each device class's Init.
		public static Dictionary<IPAddress, int> ModuleList = new Dictionary<IPAddress, int> ();
		// One publisher per FenlanixPublishType number; a device class's Subscribe listens to its type's entry.
		public static Dictionary<int, Publisher> PublisherList = new Dictionary<int, Publisher> {
			{ (int)FenlanixPublishType.Chg4N, new Publisher () },
			{ (int)FenlanixPublishType.Mcr, new Publisher () },
			{ (int)FenlanixPublishType.Sldw, new Publisher () },
			{ (int)FenlanixPublishType.Lantalia2, new Publisher () }
		};

		private static UDPServer server;
		private static Listener devices = new Listener ();

		/// <summary>
		/// Registers a device's address with its type and sends what it raises on its publisher.
		/// The socket opens on the first registration. Like Dictionary.Add, a second registration of
		/// one address throws.
		/// </summary>
		public static void Register (IPAddress address, int type, Publisher publisher)
		{
			lock (ModuleList) {
				ModuleList.Add (address, type);
				if (server == null) {
					server = new UDPServer (0, 65536);
					server.EnableUDPServer ();
					devices.Response += new EventHandler<RaiseArgs> (Send);
					server.ReceiveDataAsync (Receive);
				}
				devices.Subscribe (publisher);
			}
		}

		private static void Send (object sender, RaiseArgs e)
		{
			byte[] data = Encoding.UTF8.GetBytes (e.Message);
			server.SendData (data, data.Length, e.IPAddress, DevicePort);
		}

		private static void Receive (UDPServer udp, int count)
		{
			try {
				IPAddress from = udp.IPAddressLastMessageReceivedFrom;
				int type;
				lock (ModuleList) {
					if (!ModuleList.TryGetValue (from, out type)) type = 0;
				}
				if (count > 0 && type > 0) {
					PublisherList[type].RaiseEvent (Encoding.UTF8.GetString (udp.IncomingDataBuffer, 0, count), from);
				}
			} catch (Exception e) {
				ErrorLog.Error ("[FenlanixClass]---[Receive] Exception Error: {0}", e.Message);
			}
			udp.ReceiveDataAsync (Receive);
		}
	}
}
