using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// One Dalnoro record of the licence (bin) file, for the serial being set up.
    /// </summary>
    public class DalnoroBinFileInfo
    {
        public int SerialNumber { get; set; }

        public SoftwareTypeEnumeration SoftwareType { get; set; }

        public bool IsHolding { get; set; }

        public LockTypeEnumeration LockType { get; set; }

        public ObriliaApplicationEnumeration ValidApplication { get; set; }

        public int FileVersion { get; set; }

        public short AdditionalOptions { get; set; }

        public EmployeeCountEnumeration EmployeeCountEnum { get; set; }

        public MobileUserCountEnumeration MobileUserCountEnum { get; set; }

        public int EmployeeAndMobileUserCount { get; set; }

        public short ActivationCode { get; set; }
    }
}
