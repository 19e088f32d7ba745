// Stand-in for the control system's libraries (not the vendor's code): the S+ module base class,
// its events, waits and the one-S+-thread-at-a-time rule, written from the modules' own calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII, eEncodingUTF16 }

    public class SignalEventArgs : EventArgs
    {
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public delegate object SmartThreadSPLUSGLobalEventHandler(object eventInfo);
    public delegate void WaitFunction(object stateInfo);

    public class InputChangeHandlerWrapper
    {
        internal readonly SmartThreadSPLUSGLobalEventHandler Handler;
        public InputChangeHandlerWrapper(SmartThreadSPLUSGLobalEventHandler handler, bool unused) { Handler = handler; }
    }

    /// <summary>The handlers of one input event; each runs as its own S+ thread, in order.</summary>
    public class InputChangeHandlerList
    {
        private readonly List<InputChangeHandlerWrapper> handlers = new List<InputChangeHandlerWrapper>();
        public void Add(InputChangeHandlerWrapper wrapper) { handlers.Add(wrapper); }
        internal void Raise(SplusObject owner)
        {
            foreach (InputChangeHandlerWrapper w in handlers)
                owner.Post(() => w.Handler(new SignalEventArgs()));
        }
    }

    /// <summary>A pending CreateWait; it stays on the module's list until it is removed or cancelled.</summary>
    public class Wait
    {
        internal readonly SplusObject Owner;
        internal readonly string Name;
        internal Timer Timer;
        internal Wait(SplusObject owner, string name) { Owner = owner; Name = name; }
        public void RemoveFromList() { Owner.RemoveWait(this); }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int joinNumber, bool isNvram, bool isArray) {}
    }

    /// <summary>The module's NVRAM structure; the host's non-volatile memory is not rebuilt, it lives in memory.</summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) {}
        public void PopulateCustomAttributeList(bool unused) {}
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner) {}
        public string ResolveHostName(string hostName) { return hostName; }
    }

    public abstract class SplusObject
    {
        // Taken in turn: the module runs one S+ thread at a time, in the order its events came.
        private long nextTurn, servingTurn;
        private readonly object turnGate = new object();
        [ThreadStatic] private static SplusObject holder;
        [ThreadStatic] private static Stack<bool> acquiredByStart;
        private readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();
        private readonly ManualResetEvent initialized = new ManualResetEvent(false);

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, object> m_StringInputList = new Dictionary<uint, object>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, StringParameter> m_ParameterList = new Dictionary<uint, StringParameter>();
        protected object NVRAM;

        /// <summary>Raised on every output change with the signal and its new value.</summary>
        public event Action<object, object> OutputChanged;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) {}

        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();
        public virtual object FunctionMain(object obj) { return obj; }

        /// <summary>The host's side: FunctionMain runs as the module's first S+ thread, then initialisation is complete.</summary>
        public void Start()
        {
            Post(() => FunctionMain(null));
            initialized.Set();
        }

        internal void NotifyOutput(object signal, object value)
        {
            Action<object, object> handler = OutputChanged;
            if (handler != null) handler(signal, value);
        }

        internal void Post(Action run)
        {
            long turn;
            lock (turnGate) turn = nextTurn++;
            Thread thread = new Thread(() =>
            {
                Enter(turn);
                try { run(); }
                catch (Exception e) { ObjectCatchHandler(e); }
                finally { Release(); }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Enter(long turn)
        {
            lock (turnGate)
            {
                while (servingTurn != turn) Monitor.Wait(turnGate);
            }
            holder = this;
        }

        internal void Acquire()
        {
            long turn;
            lock (turnGate) turn = nextTurn++;
            Enter(turn);
        }

        internal void Release()
        {
            if (holder != this) return;
            holder = null;
            lock (turnGate) { servingTurn++; Monitor.PulseAll(turnGate); }
        }

        /// <summary>Lets the module's other events run while the current S+ thread sleeps.</summary>
        internal static void Sleep(int milliseconds)
        {
            SplusObject module = holder;
            if (module != null) module.Release();
            Thread.Sleep(Math.Max(0, milliseconds));
            if (module != null) module.Acquire();
        }

        private SplusExecutionContext StartThread()
        {
            if (acquiredByStart == null) acquiredByStart = new Stack<bool>();
            bool acquire = holder != this;
            if (acquire) Acquire();
            acquiredByStart.Push(acquire);
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) { return StartThread(); }
        protected SplusExecutionContext SplusThreadStartCode(Wait wait) { return StartThread(); }
        protected SplusExecutionContext SplusFunctionMainStartCode() { return StartThread(); }
        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return StartThread(); }

        protected void ObjectFinallyHandler()
        {
            if (acquiredByStart != null && acquiredByStart.Count > 0 && acquiredByStart.Pop()) Release();
        }
        protected void ObjectFinallyHandler(SignalEventArgs args) { ObjectFinallyHandler(); }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.Error.WriteLine("{0}: {1}", GetType().Name, e);
        }

        protected void WaitForInitializationComplete()
        {
            initialized.WaitOne();
        }

        protected void CreateWait(string name, int hundredths, WaitFunction callback)
        {
            lock (waits)
            {
                if (waits.ContainsKey(name)) return;
                Wait wait = new Wait(this, name);
                waits[name] = wait;
                wait.Timer = new Timer(_ =>
                {
                    lock (waits) if (!waits.TryGetValue(name, out Wait w) || w != wait) return;
                    Post(() => callback(wait));
                }, null, Math.Max(0, hundredths) * 10, Timeout.Infinite);
            }
        }

        internal void RemoveWait(Wait wait)
        {
            lock (waits)
            {
                if (waits.TryGetValue(wait.Name, out Wait w) && w == wait) waits.Remove(wait.Name);
            }
        }

        protected void CancelWait(string name)
        {
            lock (waits)
            {
                if (waits.TryGetValue(name, out Wait w)) { w.Timer.Dispose(); waits.Remove(name); }
            }
        }

        protected void CancelAllWait()
        {
            lock (waits)
            {
                foreach (Wait w in waits.Values) w.Timer.Dispose();
                waits.Clear();
            }
        }

        protected void MakeString(StringOutput target, string format, params object[] args) { target.UpdateValue(string.Format(format, args)); }
        protected void MakeString(CrestronString target, string format, params object[] args) { target.UpdateValue(string.Format(format, args)); }

        /// <summary>
        /// Print writes to standard error in this stub; on the control system S+ Print writes to
        /// the processor's console.
        /// </summary>
        protected void Print(string format, params object[] args) { Console.Error.Write(string.Format(format, args)); }
        protected void Trace(string format, params object[] args) { Console.Error.Write(string.Format(format, args)); }
    }
}
