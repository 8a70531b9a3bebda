using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// The licence fields coded into the self-service program's main file.
    /// </summary>
    public class SelfServiceProgramInfo
    {
        public string CustomerName { get; set; }

        public int CustomerNumber { get; set; }

        public int SerialNumber { get; set; }

        public SelfSoftwareTypeEnumeration SoftwareType { get; set; }

        public LockTypeEnumeration LockType { get; set; }

        public DateTime CodeingDate { get; set; }

        public bool IsHolding { get; set; }

        /// <summary>
        /// As a byte this holds 0 to 255. A count above 255 cannot be stored here.
        /// </summary>
        public byte RestaurantCount { get; set; }

        public SelfOptionEnumeration SelfOptions { get; set; }

        public string SoftwareLockValue { get; set; }

        public int EmployeeCount { get; set; }
    }
}
