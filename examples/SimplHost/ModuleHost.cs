// Plays the host's part for one S+ module: creates and initialises it, drives its inputs by name
// and reports its output changes by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace SimplHost
{
    public class ModuleHost
    {
        /// <summary>
        /// Maps a signal's name to its object. Set, and the parameter loop in Start, look signals
        /// up here by name.
        /// </summary>
        private readonly Dictionary<string, object> signals = new Dictionary<string, object>();
        /// <summary>
        /// The reverse of signals. Report uses it to name an output; a signal with no entry here is
        /// not reported.
        /// </summary>
        private readonly Dictionary<object, string> names = new Dictionary<object, string>();
        /// <summary>
        /// Every reported output change, in order of arrival. Its own lock guards it, and WaitFor
        /// waits on the same object for new entries.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> outputs = new List<KeyValuePair<string, string>>();

        private SplusObject Module { get; set; }

        /// <summary>Raised on every output change with the signal's name and its value (serial text escaped).</summary>
        public event Action<string, string> OutputChanged;

        /// <summary>MODULE is the name after UserModuleClass_, e.g. PAN_TILT_MOVE.</summary>
        public static ModuleHost Start(string module, IDictionary<string, string> parameters = null, Action<string, string> onOutput = null)
        {
            // Searches every type in the loaded assemblies. The first type named UserModuleClass_
            // plus MODULE that derives from SplusObject is used.
            Type type = LoadModuleAssemblies()
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == "UserModuleClass_" + module && typeof(SplusObject).IsAssignableFrom(t));
            if (type == null) throw new ArgumentException("no module UserModuleClass_" + module);
            ModuleHost host = new ModuleHost();
            if (onOutput != null) host.OutputChanged += onOutput;
            // The module type must have a constructor taking two strings and a
            // CrestronStringEncoding. Otherwise Activator throws MissingMethodException.
            host.Module = (SplusObject)Activator.CreateInstance(type, module, "1", CrestronStringEncoding.eEncodingASCII);
            // MapSignals skips null fields, so it runs only after LogosSplusInitialize. Parameters
            // are written after the mapping, because Signal finds them by name, and before
            // LogosSimplSharpInitialize and Start.
            host.Module.LogosSplusInitialize();
            host.MapSignals();
            host.Module.OutputChanged += host.Report;
            foreach (KeyValuePair<string, string> p in parameters ?? new Dictionary<string, string>())
                ((StringParameter)host.Signal(p.Key)).Value = p.Value;
            host.Module.LogosSimplSharpInitialize();
            host.Module.Start();
            return host;
        }

        private static IEnumerable<Assembly> LoadModuleAssemblies()
        {
            // Loads each file in the program's folder whose name starts with "0" and ends in .dll.
            // A file that is not a .NET assembly raises BadImageFormatException and is skipped.
            // Files are loaded lazily, so FirstOrDefault in Start stops loading once it finds a
            // match.
            string folder = AppContext.BaseDirectory;
            foreach (string file in System.IO.Directory.GetFiles(folder, "0*.dll"))
            {
                Assembly assembly = null;
                try { assembly = Assembly.LoadFrom(file); } catch (BadImageFormatException) {}
                if (assembly != null) yield return assembly;
            }
        }

        private void MapSignals()
        {
            // Walks from the module's own type up through its bases, stopping before SplusObject.
            // DeclaredOnly makes each level yield only the fields it declares, so no field is
            // visited twice.
            for (Type t = Module.GetType(); t != typeof(SplusObject); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(Module);
                    // Turns "__DOLLAR__" in a field name into "$", so a field TEXT__DOLLAR__ is
                    // named TEXT$.
                    string name = field.Name.Replace("__DOLLAR__", "$");
                    if (value == null || !field.FieldType.Namespace.StartsWith("Crestron.Logos.SplusObjects")) continue;
                    // A generic field is treated as an S+ array with a Count and 1-based indexing.
                    // Each element is added on its own, so a 4-element field LEVEL gives LEVEL[1]
                    // to LEVEL[4].
                    if (field.FieldType.IsGenericType)
                    {
                        dynamic array = value;
                        for (uint i = 1; i <= (uint)array.Count; i++) Add(name + "[" + i + "]", (object)array[i]);
                    }
                    else Add(name, value);
                }
            }
        }

        private void Add(string name, object signal)
        {
            // Skips null elements and any signal object already named, so the first name found for
            // an object is kept. A later signal with an equal name replaces the earlier one in
            // signals only.
            if (signal == null || names.ContainsKey(signal)) return;
            signals[name] = signal;
            names[signal] = name;
        }

        public object Signal(string name)
        {
            object signal;
            if (!signals.TryGetValue(name, out signal)) throw new ArgumentException("no signal " + name);
            return signal;
        }

        /// <summary>
        /// Values from a signal that MapSignals did not name are ignored. String values are
        /// escaped, so line breaks and control characters print on one line and match what WaitFor
        /// expects.
        /// </summary>
        private void Report(object signal, object value)
        {
            string name;
            if (!names.TryGetValue(signal, out name)) return;
            string text = value is string ? Escape((string)value) : value.ToString();
            // The change is recorded under the lock. PulseAll wakes every WaitFor so each one can
            // check the list again. The handler runs after the lock is released.
            lock (outputs) { outputs.Add(new KeyValuePair<string, string>(name, text)); Monitor.PulseAll(outputs); }
            Action<string, string> handler = OutputChanged;
            if (handler != null) handler(name, text);
        }

        /// <summary>The values NAME took so far, in order.</summary>
        public List<string> Values(string name) { lock (outputs) return outputs.Where(o => o.Key == name).Select(o => o.Value).ToList(); }

        /// <summary>Waits until NAME has taken VALUE (escaped as printed), at most timeoutMs.</summary>
        public bool WaitFor(string name, string value, int timeoutMs = 3000)
        {
            // Searches the whole history, so a value the output took before this call counts at
            // once. Any output change wakes the loop, and the remaining time is worked out again
            // each time: with a 3000 ms limit, a change at 1200 ms leaves about 1800 ms to wait.
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (outputs)
            {
                while (!outputs.Any(o => o.Key == name && o.Value == value))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) return false;
                    Monitor.Wait(outputs, left);
                }
                return true;
            }
        }

        /// <summary>Drives one input: digital 1/0, analog a number (negative as 16-bit two's complement), serial escaped text.</summary>
        public void Set(string name, string value)
        {
            object signal = Signal(name);
            // Any text other than "0" after trimming drives the input high, including "2" and an
            // empty string.
            if (signal is DigitalInput) ((DigitalInput)signal).Drive(value.Trim() != "0");
            else if (signal is AnalogInput) ((AnalogInput)signal).Drive(unchecked((ushort)int.Parse(value.Trim(), CultureInfo.InvariantCulture)));
            else if (signal is StringInput) ((StringInput)signal).Drive(Unescape(value));
            else throw new ArgumentException(name + " is not an input");
        }

        /// <summary>One typed line: "NAME VALUE" or "wait SECONDS".</summary>
        public void Apply(string line)
        {
            if (line.Trim().Length == 0) return;
            // Only the first space splits the name from the value. The value keeps everything
            // after that space untrimmed, so serial text can hold spaces: "TEXT$ a b" drives "a
            // b". A line with a leading space gives an empty name, which Signal rejects.
            int space = line.IndexOf(' ');
            string name = space < 0 ? line.Trim() : line.Substring(0, space);
            string value = space < 0 ? "" : line.Substring(space + 1);
            if (name == "wait") Thread.Sleep((int)(double.Parse(value, CultureInfo.InvariantCulture) * 1000));
            else Set(name, value);
        }

        /// <summary>
        /// Reverses Escape. \r, \n and \xHH become characters, where HH is two hex digits, e.g.
        /// \x0D gives a carriage return. Any other escaped character stands for itself, so \\ gives
        /// one backslash, and a backslash at the very end is kept. Non-hex digits after \x make
        /// Convert throw FormatException.
        /// </summary>
        private static string Unescape(string text)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\\' || i + 1 >= text.Length) { sb.Append(text[i]); continue; }
                char c = text[++i];
                if (c == 'r') sb.Append('\r');
                else if (c == 'n') sb.Append('\n');
                else if (c == 'x' && i + 2 < text.Length) { sb.Append((char)Convert.ToInt32(text.Substring(i + 1, 2), 16)); i += 2; }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes carriage return, line feed, backslash, and every character below space or equal
        /// to 127 as escapes that Unescape turns back into the same text. Other characters pass
        /// unchanged.
        /// </summary>
        private static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\r') sb.Append("\\r");
                else if (c == '\n') sb.Append("\\n");
                else if (c == '\\') sb.Append("\\\\");
                else if (c < ' ' || c == 127) sb.AppendFormat("\\x{0:X2}", (int)c);
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
