// Stand-in for the control system's libraries (not the vendor's code): MD5, handed on to .NET's own.
using System;

namespace Crestron.SimplSharp.Cryptography
{
    public class MD5 : IDisposable
    {
        private readonly System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
        public static MD5 Create() { return new MD5(); }
        public byte[] ComputeHash(byte[] buffer) { return md5.ComputeHash(buffer); }
        public void Dispose() { md5.Dispose(); }
    }
}
