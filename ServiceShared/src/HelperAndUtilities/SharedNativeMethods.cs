namespace ServiceShared.HelperAndUtilities
{
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Windows API calls shared by the service side
    /// </summary>
    internal static class SharedNativeMethods
    {
        /// <summary>
        /// The caller sizes each StringBuilder and passes its capacity in the matching size
        /// argument. On false, Marshal.GetLastWin32Error gives the cause, because SetLastError is
        /// set.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetVolumeInformation(
            string rootPathName,
            StringBuilder volumeNameBuffer,
            uint volumeNameSize,
            out uint volumeSerialNumber,
            out uint maximumComponentLength,
            out uint fileSystemFlags,
            StringBuilder fileSystemNameBuffer,
            uint fileSystemNameSize);
    }
}
