using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// One self-service record of the licence (bin) file, for the serial being set up.
    /// </summary>
    public class SelfBinFileInfo
    {
        public int SerialNumber { get; set; }

        public SelfSoftwareTypeEnumeration SoftwareType { get; set; }

        public bool IsHolding { get; set; }

        public byte RestaurantCount { get; set; }

        public LockTypeEnumeration LockType { get; set; }

        public SelfOptionEnumeration SelfOptions { get; set; }

        public int FileVersion { get; set; }

        public EmployeeCountEnumeration EmployeeCount { get; set; }
    }
}
