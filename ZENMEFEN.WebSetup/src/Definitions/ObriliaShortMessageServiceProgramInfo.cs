using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The licence fields coded into the short message service's main file.
    /// </summary>
    public class ObriliaShortMessageServiceProgramInfo
    {
        public string CustomerName { get; set; }

        public int CustomerNumber { get; set; }

        public int SerialNumber { get; set; }

        public ShortMessageSoftwareTypeEnumeration SoftwareType { get; set; }

        public DateTime CodingDate { get; set; }

        public ObriliaApplicationEnumeration ValidApplication { get; set; }
    }
}
