using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SimplHost;

namespace Tests
{
    /// <summary>The host's \User\ folder as a fresh temporary one per test; no licence is ever made in it.</summary>
    public abstract class UserFolderTests : IDisposable
    {
        protected readonly string folder = Directory.CreateTempSubdirectory().FullName;
        protected UserFolderTests() { Environment.SetEnvironmentVariable("CRESTRON_USER_DIR", folder); }
        public void Dispose() { Environment.SetEnvironmentVariable("CRESTRON_USER_DIR", null); Directory.Delete(folder, true); }
    }

    public static class Support
    {
        /// <summary>The module started through the host, then the typed lines applied in turn.</summary>
        public static ModuleHost Started(string module, params string[] lines)
        {
            ModuleHost host = ModuleHost.Start(module);
            foreach (string line in lines) host.Apply(line);
            return host;
        }

        /// <summary>Waits until done() holds, at most timeoutMs.</summary>
        public static bool Until(Func<bool> done, int timeoutMs = 3000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done()) { if (clock.ElapsedMilliseconds > timeoutMs) return false; Thread.Sleep(10); }
            return true;
        }
    }
}
