using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// An address and port read from or written to a program's config file.
    /// </summary>
    public class IpPortInfo
    {
        public string IpAddress { get; set; }

        public ushort PortNumber { get; set; }
    }
}
