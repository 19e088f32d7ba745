// Stand-in for the control system's libraries (not the vendor's code): the host's start-up
// settings that a module fills in; here only the host-name resolver a module hands over.
using System;

namespace Crestron.SimplSharp
{
    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }
}
