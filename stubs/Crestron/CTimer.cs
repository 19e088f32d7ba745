// Stand-in for the control system's libraries (not the vendor's code): the SIMPL# timer, handed on
// to .NET's own. The callback runs after dueMs, then every periodMs, until Dispose.
using System.Threading;

namespace Crestron.SimplSharp
{
    public delegate void CTimerCallbackFunction(object userSpecific);

    public class CTimer
    {
        private readonly Timer timer;
        public CTimer(CTimerCallbackFunction callback, object userSpecific, long dueTime, long repeatPeriod)
        {
            timer = new Timer(_ => callback(userSpecific), null, dueTime, repeatPeriod);
        }
        public void Dispose() { timer.Dispose(); }
    }
}
