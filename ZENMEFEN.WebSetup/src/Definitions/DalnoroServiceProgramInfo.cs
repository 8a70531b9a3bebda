using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The licence fields coded into the Dalnoro service's main file.
    /// </summary>
    public class DalnoroServiceProgramInfo
    {
        public string CustomerName { get; set; }

        public int CustomerNumber { get; set; }

        public int SerialNumber { get; set; }

        public SoftwareTypeEnumeration SoftwareType { get; set; }

        public LockTypeEnumeration LockType { get; set; }

        public DateTime CodeingDate { get; set; }

        public bool IsHolding { get; set; }

        /// <summary>
        /// Nothing in this class keeps this number consistent with EmployeeCountEnum or
        /// MobileUserCountEnum.
        /// </summary>
        public int EmployeeAndMobileUserCount { get; set; }

        public EmployeeCountEnumeration EmployeeCountEnum { get; set; }

        public MobileUserCountEnumeration MobileUserCountEnum { get; set; }

        public ObriliaApplicationEnumeration ValidApplication { get; set; }

        public string SoftwareLockValue { get; set; }

        public bool HasDalnoroView { get; set; }

        public ExternalServiceTypeEnumeration ActivatedServices { get; set; }

        public bool IsForZaltaVel { get; set; }
    }
}
