// Stand-in for the control system's libraries (not the vendor's code): the file classes the parts
// call, handed on to .NET's own. The host's \User\ folder maps to a local folder: the folder named by
// the environment variable CRESTRON_USER_DIR, else "User" beside the running program.
using System;
using System.Text;

namespace Crestron.SimplSharp.CrestronIO
{
    public enum FileMode { Create = 2, Open = 3 }
    public enum FileAccess { Read = 1 }

    public static class File
    {
        public static bool Exists(string path) { return System.IO.File.Exists(LocalPath(path)); }
        public static FileStream Create(string path) { return new FileStream(path, FileMode.Create); }

        /// <summary>A host path such as \User\name.pau as a path on this machine.</summary>
        internal static string LocalPath(string path)
        {
            string rest = path.Replace('\\', '/');
            if (!rest.StartsWith("/User/", StringComparison.OrdinalIgnoreCase)) return rest;
            string folder = Environment.GetEnvironmentVariable("CRESTRON_USER_DIR");
            if (string.IsNullOrEmpty(folder)) folder = System.IO.Path.Combine(AppContext.BaseDirectory, "User");
            System.IO.Directory.CreateDirectory(folder);
            return System.IO.Path.Combine(folder, rest.Substring("/User/".Length));
        }
    }

    public class FileStream : System.IO.FileStream
    {
        public FileStream(string path, FileMode mode) : base(File.LocalPath(path), (System.IO.FileMode)mode) {}
        public FileStream(string path, FileMode mode, FileAccess access) : base(File.LocalPath(path), (System.IO.FileMode)mode, (System.IO.FileAccess)access) {}

        public void Write(string text, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }
    }

    public class StreamReader : System.IO.StreamReader
    {
        public StreamReader(FileStream stream) : base(stream) {}
    }
}
