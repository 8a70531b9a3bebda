/*
 * Mutable data holder: two booleans, a DayStatusEmployeeWorkProgramEnumeration value and two
 * integers, all settable without validation, so unset fields keep false, zero or the enum's
 * default.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class AbsentTimeData
    {
        public AbsentTimeData()
        {
        }

        public bool IsNotEmployee { get; set; }

        public DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration WorkDayType { get; set; }
        public  bool EmployeeIsHourlyContract{set;get;}
        public int KasrBh { get; set; }
        public int ShiftKasr_Gh { get; set; }
    }
}
