// Stand-in for the control system's libraries (not the vendor's code): the error log goes to stderr.
using System;

namespace Crestron.SimplSharp
{
    public static class ErrorLog
    {
        public static void Error(string message) { Console.Error.WriteLine("Error: " + message); }
        public static void Error(string format, params object[] args) { Error(string.Format(format, args)); }
    }
}
