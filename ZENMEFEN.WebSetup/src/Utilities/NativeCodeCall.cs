/*
 * Exposes the Win32 GetVolumeInformation call from kernel32. Each StringBuilder needs at least the
 * capacity passed as its size argument, and the call returns false on failure.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZENMEFEN.WebSetup.Utilities
{
    public static class NativeCodeCall
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetVolumeInformation(string Volume, StringBuilder VolumeName,
            uint VolumeNameSize, out uint SerialNumber, out uint SerialNumberLength, out uint flags,
            StringBuilder fs, uint fs_size);
    }
}
