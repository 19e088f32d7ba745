// Example for the receiver client WelnoVan.FenlanixMCRClass: dotnet run --project examples/McrExample -- ADDRESS
// prints every event as "EVENT = value" and reads typed commands: mute CH 0|1, lowcut CH 0|1,
// level CH 0|1 (CH 5 = mixer), battery CH 0|1, pass TEXT, resync, wait SECONDS.
using System;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using WelnoVan;

namespace McrExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: McrExample ADDRESS");
                return 2;
            }
            // Handlers can be called while this loop is reading input. Locking on gate lets only
            // one handler print at a time, so each "EVENT = value" line comes out whole.
            object gate = new object();
            FenlanixMCRClass mcr = new FenlanixMCRClass();
            // The class raises its events without a null check, so each one gets a handler.
            foreach (EventInfo ev in typeof(FenlanixMCRClass).GetEvents())
            {
                // The part of the event name after its first 12 characters (the length of
                // "CustomSocket") becomes the label. For example, CustomSocketRX2Name gives
                // RX2Name. A name shorter than 12 characters makes Substring throw, and then no
                // handler is added for it.
                string name = ev.Name.Substring("CustomSocket".Length);
                // Each pass of the loop declares its own name, so each handler prints the label of
                // its own event. AddEventHandler throws if an event's delegate type is not
                // EventHandler.
                ev.AddEventHandler(mcr, new EventHandler((s, e) => { lock (gate) Console.WriteLine("{0} = {1}", name, Value(mcr, name)); }));
            }
            // The handlers are attached before Init and Subscribe, so any event raised from then
            // on already has one.
            mcr.Init(args[0]);
            mcr.Subscribe();
            string line;
            // ReadLine gives null at the end of input, which ends the loop and the program with 0.
            while ((line = Console.ReadLine()) != null)
            {
                // The line is split on single spaces, so two spaces in a row leave an empty word
                // and short.Parse fails on it. A missing argument throws IndexOutOfRangeException.
                // The catch below prints either error and the loop goes on.
                string[] w = line.Trim().Split(' ');
                try
                {
                    switch (w[0])
                    {
                        case "mute": mcr.SetAudioMuteSwitch(short.Parse(w[1]), short.Parse(w[2])); break;
                        case "lowcut": mcr.SetAudioLowCutSwitch(short.Parse(w[1]), short.Parse(w[2])); break;
                        case "level": mcr.SetAudioLevelTracking(short.Parse(w[1]), short.Parse(w[2])); break;
                        case "battery": mcr.SetBatLifetimeTracking(short.Parse(w[1]), short.Parse(w[2])); break;
                        // The first four characters are the word "pass", and the rest of the line,
                        // trimmed, is sent as it is, spaces included. "pass" alone sends an empty
                        // string.
                        case "pass": mcr.PassThru(line.Trim().Substring(4).Trim()); break;
                        case "resync": mcr.ReSyncVaules(); break;
                        // Seconds are read with the invariant culture, so "0.5" means half a
                        // second: 0.5 * 1000 gives 500 ms.
                        case "wait": Thread.Sleep((int)(double.Parse(w[1], CultureInfo.InvariantCulture) * 1000)); break;
                        default: Console.Error.WriteLine("unknown command: {0}", line); break;
                    }
                }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }
            return 0;
        }

        // The value an event announces; for RXn/TXn events the element of channel n.
        private static object Value(FenlanixMCRClass m, string name)
        {
            // The regex splits an RX/TX name into its prefix, a single channel digit and a suffix.
            // For example, "TX3BatBars" gives "TX", "3" and "BatBars". Names that don't match go
            // to the switch below.
            Match x = Regex.Match(name, @"^([RT]X)(\d)(\w+)$");
            if (!x.Success)
                switch (name)
                {
                    case "Receive": return m.gsReceiveBuffer;
                    case "Communicating": return m.nCommunicating;
                    case "OSCError": return m.OSCError;
                    case "DeviceName": return m.gsDeviceName;
                    case "DeviceIdentityProduct": return m.gsDeviceIdentityProduct + " (gnDevice " + m.gnDevice + ")";
                    case "DeviceLocation": return m.gsDeviceLocation;
                    case "DevicePosition": return m.gsDevicePosition;
                    case "DeviceVisual": return m.gnDeviceVisual;
                    // Any other unmatched name, including a name not listed here, prints
                    // gnMixerLevelDb.
                    default: return m.gnMixerLevelDb;
                }
            // Channel digit n becomes array index n - 1, so "2" gives 1. A digit 0 gives -1, and
            // the array access below then throws inside the event handler.
            int i = x.Groups[2].Value[0] - '1';
            switch (x.Groups[1].Value + x.Groups[3].Value)
            {
                case "RXName": return m.gsRXName[i];
                case "RXState": return m.gsRXState[i];
                case "RXRFSignal": return m.gnRXRFSignal[i];
                case "RXPairing": return m.gnRXPairing[i];
                case "RXMuteMode": return m.gnRXMuteMode[i];
                case "RXMuteState": return m.gnRXMuteState[i];
                case "RXLowCut": return m.gnRXLowCut[i];
                case "RXEquPreset": return m.gnRXEquPreset[i];
                // Each channel has its own custom-EQ array. The channel index picks one of the
                // four, and its values are printed joined by commas. Only channels 1 to 4 exist
                // here.
                case "RXEQLevels": return string.Join(",", new[] { m.gnRX1EQCustom, m.gnRX2EQCustom, m.gnRX3EQCustom, m.gnRX4EQCustom }[i]);
                case "RXVisual": return m.gnRXVisual[i];
                case "RXWarnings": return m.gsRXWarnings[i];
                case "RXOutLevelDb": return m.gnRXLevelDb[i];
                case "TXActive": return m.gnTXActive[i];
                case "TXDeviceType": return m.gnTXDeviceType[i];
                case "TXBatGauge": return m.gnTXBatGauge[i];
                case "TXBatLifetime": return m.gnTXBatLifetime[i];
                case "TXBatBars": return m.gnTXBatBars[i];
                // Any RX/TX suffix not listed above prints that channel's gnTXAGC element.
                default: return m.gnTXAGC[i];
            }
        }
    }
}
