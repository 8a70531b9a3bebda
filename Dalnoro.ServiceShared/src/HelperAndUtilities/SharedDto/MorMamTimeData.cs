/*
 * Holds one record of settings as plain mutable properties with no logic of its own. Values come
 * in groups by name prefix (Shift, Employee, Group, ParamFile). Nothing here checks, derives or
 * reconciles them, so any precedence between the groups is left to the code that reads them.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class MorMamTimeData
    {
        /// <summary>
        /// The constructor sets nothing. Until assigned, every int is 0 and every bool is false.
        /// Each enumeration property holds underlying value 0, which need not be a named member.
        /// </summary>
        public MorMamTimeData()
        {

        }
        public bool IsNotEmployee { get; set; }
        public IsUniqueEnumeration CalendarType { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration WorkDayType { get; set; }
        public int ShiftLength { get; set; }
        public int ShiftTime { get; set; }
        public int ShiftKasr_Bim { get; set; }
        public int ShiftKasr_Bh { get; set; }
        public int ShiftKasr_Gh { get; set; }
        public int EmployeeHoliday_KasrBh { get; set; }
        public int EmployeeHoliday_KasrEsth { get; set; }
        public int EmployeeKasr_Esth { get; set; }
        public int EmployeeMazad_TimeR { get; set; }
        public KasrEsthTypeEnumeration EmployeeKasr_EsthTypeEnum { get; set; }
        public int EmployeeEmp_Type { get; set; }
        public bool EmployeeIsHourlyContract { get; set; }
        public int GroupHolidayMissionTime { get; set; }
        public int GroupHolidayOtherMorTime { get; set; }
        public int GroupHoliday_KasrBh { get; set; }
        public KasrEsthTypeEnumeration GroupKasr_EsthTypeEnum { get; set; }
        public int GroupKasr_Esth { get; set; }
        public int GroupMazad_TimeR { get; set; }
        public int GroupHoliday_KasrEsth { get; set; }
        public bool GroupBain_Esth { get; set; }
        public bool GroupBain_Bh { get; set; }
        public bool GroupBain_Bim { get; set; }
        public int ParamFileHolidayMissionTime { get; set; }
        public int ParamFileHolidayOtherMorTime { get; set; }
        public bool ParamFileBain_Esteh { get; set; }
        public bool ParamFileBain_Bh { get; set; }
        public bool ParamFileBain_Bim { get; set; }
    }
}
