// The start: dotnet run --project examples/SimplHost -- MODULE [PARAM=value ...]
// then typed lines "NAME VALUE" or "wait SECONDS"; every output change prints as "NAME = value".
using System;
using System.Collections.Generic;

namespace SimplHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SimplHost MODULE [PARAM=value ...]");
                return 2;
            }
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                parameters[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
            }
            object gate = new object();
            ModuleHost host = ModuleHost.Start(args[0], parameters, (name, value) => { lock (gate) Console.WriteLine("{0} = {1}", name, value); });
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try { host.Apply(line); }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }
            return 0;
        }
    }
}
