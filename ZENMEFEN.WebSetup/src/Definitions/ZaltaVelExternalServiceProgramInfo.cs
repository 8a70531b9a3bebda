using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The fields coded into the ZaltaVel external service's main file.
    /// </summary>
    public class ZaltaVelExternalServiceProgramInfo
    {
        public int SerialNumber { get; set; }

        public int ZaltaVelSerialNumber { get; set; }

        public ZaltaVelExternalServiceTypeEnumeration ActiveService { get; set; }
    }
}
