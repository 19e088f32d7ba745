// Stand-in for the UDP/JSON microphone devices (not the vendor's code):
// dotnet run --project stubs/FenlanixDevice -- ADDRESS
// listens on ADDRESS, UDP port 45, and prints each datagram in (<) and out (>); each JSON line typed
// on standard input is a change on the device, merged into its state and sent to the last sender.
using System;
using System.Threading;
using Newtonsoft.Json;

namespace FenlanixDevice
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: FenlanixDevice ADDRESS");
                return 2;
            }
            object gate = new object();
            Device device = new Device(args[0]);
            device.Log += line => { lock (gate) Console.WriteLine(line); };
            device.Start();
            Console.WriteLine("listening on {0}:{1}", args[0], Device.Port);
            string input;
            while ((input = Console.ReadLine()) != null)
            {
                try { device.Push(input); }
                catch (JsonException e) { Console.Error.WriteLine(e.Message); }
            }
            // A device does not stop when its console closes.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
