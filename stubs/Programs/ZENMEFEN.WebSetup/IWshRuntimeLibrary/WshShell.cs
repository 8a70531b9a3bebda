// Stand-in for the Windows Script Host shell object (COM, Windows only). CreateShortcut hands back
// a shortcut whose Save writes the target and description as plain text to the shortcut's path,
// so the setup's shortcut step runs where the Windows shell is not there.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string pathLink) => new WshShortcut(pathLink);
    }

    public class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public string Description { get; set; }

        public string TargetPath { get; set; }

        public void Save()
        {
            // A desktop without its folder (a bare X session) gets one, as Windows always has it.
            Directory.CreateDirectory(Path.GetDirectoryName(FullName));
            File.WriteAllLines(FullName, new[] { TargetPath ?? string.Empty, Description ?? string.Empty });
        }
    }
}
