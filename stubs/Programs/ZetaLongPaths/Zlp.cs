// Stand-in for ZetaLongPaths (long-path file helpers), which is not served here. On this platform
// the framework's own System.IO handles the paths, so each member passes straight to it.
using System.IO;

namespace ZetaLongPaths
{
    public static class ZlpPathHelper
    {
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }

    public static class ZlpIOHelper
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }
    }

    public class ZlpFileInfo
    {
        private readonly FileInfo info;

        public ZlpFileInfo(string path)
        {
            info = new FileInfo(path);
        }

        public string Name => info.Name;

        public FileStream OpenRead()
        {
            return info.OpenRead();
        }

        /// <summary>The whole file's bytes.</summary>
        public byte[] GetContent()
        {
            return File.ReadAllBytes(info.FullName);
        }
    }
}
