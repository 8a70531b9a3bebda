/*
 * Holds a branch code and three boolean monthly parameter flags as plain properties.
 */
namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    public class SelfDataOrganizerParamFileMonthly
    {
        public int BranchCode { get; set; }

        public bool Fard_Absnt { get; set; }

        public bool Fard_Abs_T { get; set; }

        public bool Fard_AbsntPartTime { get; set; }
    }
}
