/*
 * Holds per-employee flags Term1Allowed through Term8Allowed plus a raw Is_Uniq value, keyed by
 * Emp_No.
 */
namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    public class SelfDataOrganizerEmployeeSelfRelatedInfo
    {
        public int Emp_No { get; set; }

        public bool Term1Allowed { get; set; }

        public bool Term2Allowed { get; set; }

        public bool Term3Allowed { get; set; }

        public bool Term4Allowed { get; set; }

        public bool Term5Allowed { get; set; }

        public bool Term6Allowed { get; set; }

        public bool Term7Allowed { get; set; }

        public bool Term8Allowed { get; set; }

        /// <summary>
        /// Kept as a short here, with no IsUniqueEnumeration view like the one on
        /// SelfDataOrganizerEmployeeInfo.
        /// </summary>
        public short Is_Uniq { get; set; }
    }
}
