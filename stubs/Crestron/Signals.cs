// Stand-in for the control system's libraries (not the vendor's code): a module's input and output
// signals, parameters and strings. Inputs are driven by the host (SimplHost or a test) through Drive.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public class DigitalInput
    {
        private readonly SplusObject owner;
        public ushort Value { get; private set; }
        public InputChangeHandlerList OnDigitalPush = new InputChangeHandlerList();
        public InputChangeHandlerList OnDigitalRelease = new InputChangeHandlerList();
        public InputChangeHandlerList OnDigitalChange = new InputChangeHandlerList();
        /// <summary>
        /// The join number is ignored here, as in every signal constructor in this stub, so signals
        /// are told apart only by the fields that hold them.
        /// </summary>
        public DigitalInput(uint join, SplusObject owner) { this.owner = owner; }

        /// <summary>0 to 1 is a push, 1 to 0 a release; both are a change; the same value is no event.</summary>
        public void Drive(bool high)
        {
            ushort value = (ushort)(high ? 1 : 0);
            if (value == Value) return;
            Value = value;
            (high ? OnDigitalPush : OnDigitalRelease).Raise(owner);
            OnDigitalChange.Raise(owner);
        }
    }

    public class AnalogInput
    {
        private readonly SplusObject owner;
        public ushort UshortValue { get; private set; }
        public short ShortValue { get { return (short)UshortValue; } }
        public InputChangeHandlerList OnAnalogChange = new InputChangeHandlerList();
        public AnalogInput(uint join, SplusObject owner) { this.owner = owner; }

        public void Drive(ushort value)
        {
            UshortValue = value;
            OnAnalogChange.Raise(owner);
        }
    }

    public class StringInput
    {
        protected readonly SplusObject owner;
        protected readonly int capacity;
        public string Value { get; protected set; }
        public InputChangeHandlerList OnSerialChange = new InputChangeHandlerList();
        public StringInput(uint join, int capacity, SplusObject owner) { this.owner = owner; this.capacity = capacity; Value = ""; }

        public virtual void Drive(string text)
        {
            Value = Clip(text, capacity);
            OnSerialChange.Raise(owner);
        }

        internal static string Clip(string text, int capacity) { return text.Length > capacity ? text.Substring(0, capacity) : text; }
        public override string ToString() { return Value; }
        public static implicit operator string(StringInput input) { return input.Value; }
    }

    /// <summary>Appends what arrives; Functions.Remove and Functions.ClearBuffer take text out of it.</summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint join, int capacity, SplusObject owner) : base(join, capacity, owner) {}

        public override void Drive(string text)
        {
            lock (this) Value = Clip(Value + text, capacity);
            OnSerialChange.Raise(owner);
        }

        internal void Set(string text) { lock (this) Value = text; }
    }

    public class StringParameter
    {
        public string Value { get; set; }
        public StringParameter(uint join, SplusObject owner) { Value = ""; }
        public override string ToString() { return Value; }
        public static implicit operator string(StringParameter parameter) { return parameter.Value; }
    }

    public class DigitalOutput
    {
        private readonly SplusObject owner;
        private ushort value;
        private bool driven;
        public DigitalOutput(uint join, SplusObject owner) { this.owner = owner; }
        /// <summary>The first write is a change (the output starts undriven); later ones only when the value differs.</summary>
        public int Value
        {
            get { return value; }
            set { ushort v = (ushort)(value != 0 ? 1 : 0); if (driven && v == this.value) return; driven = true; this.value = v; owner.NotifyOutput(this, v); }
        }
    }

    /// <summary>16 bits: a signed value is kept as its two's complement.</summary>
    public class AnalogOutput
    {
        private readonly SplusObject owner;
        private ushort value;
        private bool driven;
        public AnalogOutput(uint join, SplusObject owner) { this.owner = owner; }
        public int Value
        {
            get { return value; }
            set { ushort v = (ushort)value; if (driven && v == this.value) return; driven = true; this.value = v; owner.NotifyOutput(this, v); }
        }
    }

    public class StringOutput
    {
        private readonly SplusObject owner;
        public string Value { get; private set; }
        public StringOutput(uint join, SplusObject owner) { this.owner = owner; Value = ""; }
        public void UpdateValue(string text) { Value = text; owner.NotifyOutput(this, text); }
        public void UpdateValue(CrestronString text) { UpdateValue(text.ToString()); }
        public override string ToString() { return Value; }
    }

    /// <summary>An S+ string variable with a fixed capacity.</summary>
    public class CrestronString
    {
        private readonly int capacity;
        private string value = "";
        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner) { this.capacity = capacity; }
        public void UpdateValue(string text) { value = StringInput.Clip(text ?? "", capacity); }
        public void UpdateValue(CrestronString text) { UpdateValue(text.value); }
        public string PadLeft(int width, char pad) { return value.PadLeft(width, pad); }
        public override string ToString() { return value; }
        public static implicit operator string(CrestronString s) { return s.value; }
    }

    /// <summary>An array of signals, indexed from 1 as in S+.</summary>
    public class InOutArray<T>
    {
        private readonly T[] items;
        public InOutArray(uint count, SplusObject owner) { items = new T[count + 1]; }
        public T this[uint index] { get { return items[index]; } set { items[index] = value; } }
        public T this[int index] { get { return items[index]; } set { items[index] = value; } }
        public uint Count { get { return (uint)(items.Length - 1); } }
    }
}
