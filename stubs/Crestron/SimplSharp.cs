// Stand-in for the control system's libraries (not the vendor's code): the SIMPL# threading
// primitives the parts call, handed on to .NET's own.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        private readonly object gate = new object();
        public void Enter() { Monitor.Enter(gate); }
        public void Leave() { Monitor.Exit(gate); }
    }

    public class CEvent
    {
        private readonly AutoResetEvent handle = new AutoResetEvent(false);
        public void Close() { handle.Close(); }
        public bool Reset() { return handle.Reset(); }
        public bool Set() { return handle.Set(); }
        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();
        public void Close() { mutex.Close(); }
        public void ReleaseMutex() { mutex.ReleaseMutex(); }
        public bool WaitForMutex() { return mutex.WaitOne(); }
    }
}
