using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The fields coded into the SelleZo service's main file.
    /// </summary>
    public class SelleZoServiceProgramInfo
    {
        public int SerialNumber { get; set; }

        public bool HasDalnoroView { get; set; }

        public bool IsForZaltaVel { get; set; }
    }
}
