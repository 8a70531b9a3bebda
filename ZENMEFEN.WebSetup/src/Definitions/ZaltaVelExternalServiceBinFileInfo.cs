using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// One ZaltaVel external service record of the licence (bin) file.
    /// </summary>
    public class ZaltaVelExternalServiceBinFileInfo
    {
        public int SerialNumber { get; set; }

        public int ZaltaVelSerialNumber { get; set; }

        public ZaltaVelExternalServiceTypeEnumeration ActiveService { get; set; }

        public int FileVersion { get; set; }
    }
}
