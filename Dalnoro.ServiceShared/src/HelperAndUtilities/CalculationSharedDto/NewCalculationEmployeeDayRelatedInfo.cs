/*
 * Holds one integer, Mazad_TimeR, which the per-day calculation data exposes through its
 * EmployeeDayRelatedInfo property.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto {
    public class NewCalculationEmployeeDayRelatedInfo
    {
        /// <summary>
        /// The public property passes values through unchanged, with no range check.
        /// </summary>
        private int _Mazad_TimeR { get; set; }

        public int Mazad_TimeR { get { return _Mazad_TimeR; } set { _Mazad_TimeR = value; } }
    }
}
