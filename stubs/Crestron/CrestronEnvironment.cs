// Stand-in for the control system's libraries (not the vendor's code): the environment's sleep.
using System.Threading;

namespace Crestron.SimplSharp
{
    public static class CrestronEnvironment
    {
        public static void Sleep(int milliseconds) { Thread.Sleep(milliseconds); }
    }
}
