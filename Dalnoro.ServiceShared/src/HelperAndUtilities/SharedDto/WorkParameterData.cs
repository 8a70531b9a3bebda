/*
 * Two plain data holders with no logic. WorkParameterData gathers day-status enums and day-over
 * limits from the employee, group, parameter file and shift. WorkParameterResult carries a single
 * max day-over value and a not-employee flag.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class WorkParameterResult
    {
        public int MaxDayOver { get; set; }
        public bool IsNotEmployee { get; set; }
    }

    public class WorkParameterData
    {
        public bool IsNotEmployee { get; set; }
        public IsUniqueEnumeration IsUniqueEnum { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration WorkProgramEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        public int EmployeeMaxHolidOver { get; set; }
        public int EmployeeMaxDayOver { get; set; }
        public int GroupMaxHolidOver { get; set; }
        public int ParamFileMaxHolidOver { get; set; }
        public int ShiftMaxDayOver { get; set; }
    }
}
