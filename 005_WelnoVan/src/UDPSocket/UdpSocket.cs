/*
 * Declares an error callback signature and an argument type that carries no data.
 */
using Crestron.SimplSharp.CrestronSockets;

namespace UDPSocket {
    public delegate void OnErrorDelegate(object sender, OnErrorArgs Args);

    public class OnErrorArgs : System.EventArgs
    {
    }
}
