// Stand-in for the control system's libraries (not the vendor's code): an IP address, handed on to
// .NET's own, so it parses and compares by value.
namespace Crestron.SimplSharp
{
    public class IPAddress : System.Net.IPAddress
    {
        public IPAddress(byte[] address) : base(address) {}
        public static new IPAddress Parse(string address) { return new IPAddress(System.Net.IPAddress.Parse(address).GetAddressBytes()); }
    }
}
