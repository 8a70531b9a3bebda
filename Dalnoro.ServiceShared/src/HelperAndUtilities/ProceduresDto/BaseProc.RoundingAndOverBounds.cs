/*
 * Exposes one employee's work settings, Ramezan date range, day information and a block of
 * read-only limits to BaseProc and its subclasses as protected properties that forward straight to
 * employeeWorkData. The read-write properties reach through three sub-objects, Settings,
 * RamezanInfo and DayInfo, while the getter-only values at the end read members of
 * employeeWorkData itself. No property keeps its own backing field, so every read sees the current
 * employeeWorkData and every write lands in that shared object. employeeWorkData, and whichever
 * sub-object a property uses, must be assigned before any property is touched, or the access
 * throws NullReferenceException.
 */
using MD.PersianDateTime;
using Dalnoro.Common;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        /// <summary>
        /// The getter and setter add no validation or range check; whatever int is assigned is
        /// stored in Settings as given.
        /// </summary>
        protected int InvalidMonthToEdit
        {
            get => employeeWorkData.Settings.InvalidMonthToEdit;
            set => employeeWorkData.Settings.InvalidMonthToEdit = value;
        }

        /// <summary>
        /// Writing this changes Settings for every reader of the same employeeWorkData, not just
        /// for this procedure.
        /// </summary>
        protected bool DailyOverType
        {
            get => employeeWorkData.Settings.DailyOverType;
            set => employeeWorkData.Settings.DailyOverType = value;
        }

        /// <summary>
        /// Short-typed properties make callers cast wider values themselves; in an unchecked
        /// context (short)40000 wraps to -25536 before it ever reaches Settings.
        /// </summary>
        protected short ServiceAssianment
        {
            get => employeeWorkData.Settings.ServiceAssianment;
            set => employeeWorkData.Settings.ServiceAssianment = value;
        }

        /// <summary>
        /// The value is read from Settings on every access rather than captured once, so a Settings
        /// object replaced mid-run is picked up at the next read.
        /// </summary>
        protected short GetMazadDay
        {
            get => employeeWorkData.Settings.GetMazadDay;
            set => employeeWorkData.Settings.GetMazadDay = value;
        }

        protected int RasmiMissionOvertime
        {
            get => employeeWorkData.Settings.RasmiMissionOvertime;
            set => employeeWorkData.Settings.RasmiMissionOvertime = value;
        }

        /// <summary>
        /// Same pass-through pattern: the getter returns Settings.HolidayW_Type and the setter
        /// writes it back with no side effects.
        /// </summary>
        protected short HolidayW_Type
        {
            get => employeeWorkData.Settings.HolidayW_Type;
            set => employeeWorkData.Settings.HolidayW_Type = value;
        }

        /// <summary>
        /// The Day-prefixed rounding properties each map to their own Settings member with the same
        /// name, and the Month-prefixed group further down follows the same one-to-one mapping.
        /// </summary>
        protected short DayEzRounding
        {
            get => employeeWorkData.Settings.DayEzRounding;
            set => employeeWorkData.Settings.DayEzRounding = value;
        }

        protected short DayAbsRounding
        {
            get => employeeWorkData.Settings.DayAbsRounding;
            set => employeeWorkData.Settings.DayAbsRounding = value;
        }

        protected short DayShabKariRounding
        {
            get => employeeWorkData.Settings.DayShabKariRounding;
            set => employeeWorkData.Settings.DayShabKariRounding = value;
        }

        protected short DayMorRounding
        {
            get => employeeWorkData.Settings.DayMorRounding;
            set => employeeWorkData.Settings.DayMorRounding = value;
        }

        protected short DayMamRounding
        {
            get => employeeWorkData.Settings.DayMamRounding;
            set => employeeWorkData.Settings.DayMamRounding = value;
        }

        protected short DayHolidayWorkingRounding
        {
            get => employeeWorkData.Settings.DayHolidayWorkingRounding;
            set => employeeWorkData.Settings.DayHolidayWorkingRounding = value;
        }

        protected short DayDelayRounding
        {
            get => employeeWorkData.Settings.DayDelayRounding;
            set => employeeWorkData.Settings.DayDelayRounding = value;
        }

        /// <summary>
        /// Each Month-prefixed rounding property is a separate forwarder from its Day-prefixed
        /// counterpart; setting one here does nothing to the other through this code.
        /// </summary>
        protected short MonthEzRounding
        {
            get => employeeWorkData.Settings.MonthEzRounding;
            set => employeeWorkData.Settings.MonthEzRounding = value;
        }

        protected short MonthAbsRounding
        {
            get => employeeWorkData.Settings.MonthAbsRounding;
            set => employeeWorkData.Settings.MonthAbsRounding = value;
        }

        protected short MonthShabKariRounding
        {
            get => employeeWorkData.Settings.MonthShabKariRounding;
            set => employeeWorkData.Settings.MonthShabKariRounding = value;
        }

        protected short MonthMorRounding
        {
            get => employeeWorkData.Settings.MonthMorRounding;
            set => employeeWorkData.Settings.MonthMorRounding = value;
        }

        protected short MonthMamRounding
        {
            get => employeeWorkData.Settings.MonthMamRounding;
            set => employeeWorkData.Settings.MonthMamRounding = value;
        }

        protected short MonthHolidayWorkingRounding
        {
            get => employeeWorkData.Settings.MonthHolidayWorkingRounding;
            set => employeeWorkData.Settings.MonthHolidayWorkingRounding = value;
        }

        protected short MonthDelayRounding
        {
            get => employeeWorkData.Settings.MonthDelayRounding;
            set => employeeWorkData.Settings.MonthDelayRounding = value;
        }

        /// <summary>
        /// KarkerdRounding and NowbatRounding carry no Day or Month prefix and forward to single
        /// Settings members.
        /// </summary>
        protected short KarkerdRounding
        {
            get => employeeWorkData.Settings.KarkerdRounding;
            set => employeeWorkData.Settings.KarkerdRounding = value;
        }

        protected short NowbatRounding
        {
            get => employeeWorkData.Settings.NowbatRounding;
            set => employeeWorkData.Settings.NowbatRounding = value;
        }

        /// <summary>
        /// The six boolean flags below are independent pass-throughs; this code applies no rule
        /// linking the From-Ez and From-Mor variants.
        /// </summary>
        protected bool BreakfastFromEz
        {
            get => employeeWorkData.Settings.BreakfastFromEz;
            set => employeeWorkData.Settings.BreakfastFromEz = value;
        }

        protected bool LunchFromEz
        {
            get => employeeWorkData.Settings.LunchFromEz;
            set => employeeWorkData.Settings.LunchFromEz = value;
        }

        protected bool DinnerFromEz
        {
            get => employeeWorkData.Settings.DinnerFromEz;
            set => employeeWorkData.Settings.DinnerFromEz = value;
        }

        protected bool BreakfastFromMor
        {
            get => employeeWorkData.Settings.BreakfastFromMor;
            set => employeeWorkData.Settings.BreakfastFromMor = value;
        }

        protected bool LunchFromMor
        {
            get => employeeWorkData.Settings.LunchFromMor;
            set => employeeWorkData.Settings.LunchFromMor = value;
        }

        protected bool DinnerFromMor
        {
            get => employeeWorkData.Settings.DinnerFromMor;
            set => employeeWorkData.Settings.DinnerFromMor = value;
        }

        /// <summary>
        /// HospitalProductivity is a short and HpKasr a bool, both forwarded unchanged to Settings.
        /// </summary>
        protected short HospitalProductivity
        {
            get => employeeWorkData.Settings.HospitalProductivity;
            set => employeeWorkData.Settings.HospitalProductivity = value;
        }

        protected bool HpKasr
        {
            get => employeeWorkData.Settings.HpKasr;
            set => employeeWorkData.Settings.HpKasr = value;
        }

        /// <summary>
        /// The Ramezan start date lives in RamezanInfo, so RamezanInfo must be non-null as well as
        /// employeeWorkData.
        /// </summary>
        protected PersianDateTime RamezanSDate
        {
            get => employeeWorkData.RamezanInfo.RamezanSDate;
            set => employeeWorkData.RamezanInfo.RamezanSDate = value;
        }

        /// <summary>
        /// No check here keeps RamezanEDate at or after RamezanSDate; any ordering must be kept by
        /// whoever assigns them.
        /// </summary>
        protected PersianDateTime RamezanEDate
        {
            get => employeeWorkData.RamezanInfo.RamezanEDate;
            set => employeeWorkData.RamezanInfo.RamezanEDate = value;
        }

        /// <summary>
        /// The DayInfo-backed properties from here on need employeeWorkData.DayInfo to be assigned
        /// before use.
        /// </summary>
        protected int EstehDayTime
        {
            get => employeeWorkData.DayInfo.EstehDayTime;
            set => employeeWorkData.DayInfo.EstehDayTime = value;
        }

        /// <summary>
        /// Start_Day is stored as a plain int with no bounds applied by this property.
        /// </summary>
        protected int Start_Day
        {
            get => employeeWorkData.DayInfo.Start_Day;
            set => employeeWorkData.DayInfo.Start_Day = value;
        }

        /// <summary>
        /// Forwards a per-day flag held in DayInfo, alongside the other day-level values.
        /// </summary>
        protected bool Is_Mor_Day
        {
            get => employeeWorkData.DayInfo.Is_Mor_Day;
            set => employeeWorkData.DayInfo.Is_Mor_Day = value;
        }

        /// <summary>
        /// M_M_Date is an int in DayInfo; this code does not interpret or validate it.
        /// </summary>
        protected int M_M_Date
        {
            get => employeeWorkData.DayInfo.M_M_Date;
            set => employeeWorkData.DayInfo.M_M_Date = value;
        }

        /// <summary>
        /// Naft is another DayInfo flag, passed through unchanged.
        /// </summary>
        protected bool Naft
        {
            get => employeeWorkData.DayInfo.Naft;
            set => employeeWorkData.DayInfo.Naft = value;
        }

        /// <summary>
        /// The values from here to the end have no setter, so BaseProc code cannot assign them
        /// through these names; each read fetches the current employeeWorkData member.
        /// </summary>
        protected int CHoliday_BNOver => employeeWorkData.CHoliday_BNOver;
        protected int CPrev_BNOver => employeeWorkData.CPrev_BNOver;
        protected int CBain_BNOver => employeeWorkData.CBain_BNOver;
        protected int CAfter_BNOver => employeeWorkData.CAfter_BNOver;
        protected int CMinPrevOver => employeeWorkData.CMinPrevOver;
        protected int CMinBainOver => employeeWorkData.CMinBainOver;
        protected int CMinAfterOver => employeeWorkData.CMinAfterOver;
        protected int CMaxPrevOver => employeeWorkData.CMaxPrevOver;
        protected int CMaxBainOver => employeeWorkData.CMaxBainOver;
        protected int CMaxAfterOver => employeeWorkData.CMaxAfterOver;
        protected int CMinHolidOver => employeeWorkData.CMinHolidOver;
        protected int CMaxHolidOver => employeeWorkData.CMaxHolidOver;
        /// <summary>
        /// CMaxDayOver and CMinDayOver are separate values; nothing here enforces that the minimum
        /// does not exceed the maximum.
        /// </summary>
        protected int CMaxDayOver => employeeWorkData.CMaxDayOver;
        protected int CMinDayOver => employeeWorkData.CMinDayOver;
        protected int CMaxMonthOver => employeeWorkData.CMaxMonthOver;
        /// <summary>
        /// The Shabkari minimum and maximum are likewise read as given, with no check between them.
        /// </summary>
        protected int CMinShabkari => employeeWorkData.CMinShabkari;
        protected int CMaxShabkari => employeeWorkData.CMaxShabkari;
        /// <summary>
        /// CBainGh and CAfterGh are the only booleans among the read-only values besides
        /// CPeldavia_Shabka; all the other read-only values are ints.
        /// </summary>
        protected bool CBainGh => employeeWorkData.CBainGh;
        protected bool CAfterGh => employeeWorkData.CAfterGh;
        /// <summary>
        /// CDelayTime and CHurryTime are ints read straight from employeeWorkData with no
        /// conversion.
        /// </summary>
        protected int CDelayTime => employeeWorkData.CDelayTime;
        protected int CHurryTime => employeeWorkData.CHurryTime;
        protected int CMaxAbsS => employeeWorkData.CMaxAbsS;
        protected int CMaxMorS => employeeWorkData.CMaxMorS;
        /// <summary>
        /// The holiday-related limits that follow are all ints read from employeeWorkData.
        /// </summary>
        protected int CHolidayMissionOverTime => employeeWorkData.CHolidayMissionOverTime;
        protected int CHolidayOffOvertime => employeeWorkData.CHolidayOffOvertime;
        protected int CMaxHolidayW => employeeWorkData.CMaxHolidayW;
        protected int CHoliday_KasrBh => employeeWorkData.CHoliday_KasrBh;
        /// <summary>
        /// Last of the getter-only forwarders, read from employeeWorkData on every access like the
        /// others.
        /// </summary>
        protected bool CPeldavia_Shabka => employeeWorkData.CPeldavia_Shabka;
    }
}
