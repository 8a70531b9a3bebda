using System;

namespace Dalnoro.ServiceInstaller
{
    /// <summary>
    /// The resources from which the protected build reads the licence layout (field offsets,
    /// widths and compare values) by offset. That layout is not part of this code and is not
    /// rebuilt or decoded here: every read refuses, so SetProtection, and with it OnStart, stops
    /// at the first read.
    /// </summary>
    internal static class EmbeddedResources
    {
        public static int ReadInt32(int offset)
        {
            throw new NotSupportedException("The embedded resource value at offset " + offset + " is not available in this build.");
        }
    }
}
