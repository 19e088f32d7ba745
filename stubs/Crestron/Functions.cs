// Stand-in for the control system's libraries (not the vendor's code): the S+ library functions
// that the modules call, with S+ semantics (1-based positions, 0 when absent).
using System;
using System.Globalization;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) { return value != 0; }
        public static int BoolToInt(bool value) { return value ? 1 : 0; }
        public static int ToInteger(int value) { return value; }
        public static ushort ToUShortValue(int value) { return (ushort)value; }
        public static int ToSignedInteger(int value) { return (short)value; }

        /// <summary>Waits hundredths of a second; the module's other events run meanwhile.</summary>
        public static void Delay(int hundredths) { SplusObject.Sleep(hundredths * 10); }

        public static int Find(string what, string source)
        {
            if (string.IsNullOrEmpty(what) || source == null) return 0;
            return source.IndexOf(what, StringComparison.Ordinal) + 1;
        }

        public static string Left(string source, int count) { return source.Substring(0, Math.Max(0, Math.Min(count, source.Length))); }
        public static string Right(string source, int count) { int n = Math.Max(0, Math.Min(count, source.Length)); return source.Substring(source.Length - n); }

        /// <summary>Returns the text up to and including delimiter and cuts it from source; "" when absent.</summary>
        public static string Remove(string delimiter, CrestronString source)
        {
            string removed = Cut(delimiter, source, out string rest);
            source.UpdateValue(rest);
            return removed;
        }
        public static string Remove(string delimiter, BufferInput source)
        {
            lock (source)
            {
                string removed = Cut(delimiter, source.Value, out string rest);
                source.Set(rest);
                return removed;
            }
        }
        private static string Cut(string delimiter, string source, out string rest)
        {
            int at = Find(delimiter, source);
            if (at == 0) { rest = source; return ""; }
            int end = at - 1 + delimiter.Length;
            rest = source.Substring(end);
            return source.Substring(0, end);
        }

        public static void ClearBuffer(BufferInput buffer) { buffer.Set(""); }

        /// <summary>Upper-case hex without leading zeros.</summary>
        public static string ItoHex(int value) { return ((ushort)value).ToString("X"); }
        public static int HextoI(string text)
        {
            int value = 0;
            foreach (char c in text ?? "")
            {
                int digit = Uri.IsHexDigit(c) ? Uri.FromHex(c) : -1;
                if (digit < 0) break;
                value = (value * 16 + digit) & 0xFFFF;
            }
            return value;
        }
    }
}
