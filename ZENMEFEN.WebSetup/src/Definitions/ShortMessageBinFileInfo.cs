using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// One short message record of the licence (bin) file, for the serial being set up.
    /// </summary>
    public class ShortMessageBinFileInfo
    {
        public int SerialNumber { get; set; }

        public ShortMessageSoftwareTypeEnumeration SoftwareType { get; set; }

        public int FileVersion { get; set; }

        public ObriliaApplicationEnumeration ValidApplication { get; set; }
    }
}
