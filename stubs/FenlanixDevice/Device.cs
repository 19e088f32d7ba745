// Stand-in for the UDP/JSON microphone devices (not the vendor's code): one device at one address,
// UDP port 45, its state one JSON object. A query or subscription (leaves null) is answered with the
// current values of the asked paths, or {"osc":{"error":[{PATH:[404]}]}} for paths it does not hold;
// a set (leaves with values) is merged into the state and echoed. Each answer goes to the sender.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenlanixDevice
{
    public class Device
    {
        public const int Port = 45;
        private static readonly JsonMergeSettings Replace = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace };
        private readonly UdpClient udp;
        private readonly List<string> received = new List<string>();
        private IPEndPoint lastSender;

        /// <summary>The device's state, loaded from state.json beside the program.</summary>
        public JObject State { get; private set; }

        /// <summary>Each datagram in ("&lt; text") and out ("&gt; text").</summary>
        public event Action<string> Log;

        public Device(string address)
        {
            State = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "state.json")));
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(address), Port));
        }

        public void Start()
        {
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint from = null;
                    string text = Encoding.UTF8.GetString(udp.Receive(ref from));
                    lock (received) { lastSender = from; received.Add(text); Monitor.PulseAll(received); }
                    Report("< " + text);
                    try { Answer(JObject.Parse(text), from); }
                    catch (JsonException e) { Report("! " + e.Message); }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>A change on the device: merged into the state and sent to the last sender.</summary>
        public void Push(string json)
        {
            JObject change = JObject.Parse(json);
            lock (State) State.Merge(change, Replace);
            IPEndPoint to;
            lock (received) to = lastSender;
            if (to != null) Send(change, to);
        }

        /// <summary>Waits until a datagram with this text has come in, at most timeoutMs.</summary>
        public bool WaitReceived(string text, int timeoutMs = 3000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (received)
            {
                while (!received.Contains(text))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) return false;
                    Monitor.Wait(received, left);
                }
                return true;
            }
        }

        private void Answer(JObject request, IPEndPoint from)
        {
            // A subscription asks the paths in each entry of osc.state.subscribe ("#" holds its options).
            JArray subscribe = request.SelectToken("osc.state.subscribe") as JArray;
            IEnumerable<JObject> trees = subscribe != null ? subscribe.OfType<JObject>() : new[] { request };
            JObject values = new JObject(), errors = new JObject();
            lock (State)
            {
                foreach (JObject tree in trees)
                {
                    JObject sets = Part(tree, false);
                    State.Merge(sets, Replace);
                    values.Merge(sets, Replace);
                    Look(Part(tree, true), State, values, errors);
                }
            }
            if (values.HasValues) Send(values, from);
            if (errors.HasValues) Send(new JObject(new JProperty("osc", new JObject(new JProperty("error", new JArray(errors))))), from);
        }

        /// <summary>The part of a request whose leaves are null (asked) or hold values (set).</summary>
        private static JObject Part(JObject tree, bool asked)
        {
            JObject part = new JObject();
            foreach (JProperty p in tree.Properties().Where(p => p.Name != "#"))
            {
                JObject sub = p.Value as JObject;
                if (sub != null && sub.HasValues) { sub = Part(sub, asked); if (sub.HasValues) part[p.Name] = sub; }
                else if ((p.Value.Type == JTokenType.Null) == asked) part[p.Name] = p.Value.DeepClone();
            }
            return part;
        }

        /// <summary>Copies the held value of each asked path into values, or [404] into errors.</summary>
        private static void Look(JObject asked, JObject held, JObject values, JObject errors)
        {
            foreach (JProperty p in asked.Properties())
            {
                JToken value = held == null ? null : held[p.Name];
                if (value == null) errors[p.Name] = Missing(p.Value);
                else if (p.Value is JObject)
                {
                    JObject subValues = new JObject(), subErrors = new JObject();
                    Look((JObject)p.Value, value as JObject, subValues, subErrors);
                    if (subValues.HasValues) values.Merge(new JObject(new JProperty(p.Name, subValues)), Replace);
                    if (subErrors.HasValues) errors[p.Name] = subErrors;
                }
                else values[p.Name] = value.DeepClone();
            }
        }

        private static JToken Missing(JToken asked)
        {
            JObject tree = asked as JObject;
            if (tree == null) return new JArray(404);
            return new JObject(tree.Properties().Select(p => new JProperty(p.Name, Missing(p.Value))));
        }

        private void Send(JObject message, IPEndPoint to)
        {
            string text = message.ToString(Formatting.None);
            byte[] data = Encoding.UTF8.GetBytes(text);
            udp.Send(data, data.Length, to);
            Report("> " + text);
        }

        private void Report(string line)
        {
            Action<string> log = Log;
            if (log != null) log(line);
        }
    }
}
