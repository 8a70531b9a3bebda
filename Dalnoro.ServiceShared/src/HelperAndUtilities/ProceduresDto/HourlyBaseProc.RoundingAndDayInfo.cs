/*
 * Exposes the per-employee calculation settings, Ramadan date range, employee settings and
 * current-day data held in the shared employeeWorkData object as protected properties of
 * HourlyBaseProc, so the other parts of the partial class can use them by short names. Each
 * property reads through employeeWorkData on every access and keeps no copy of its own. A value
 * set here is written straight into CalculationConfig, RamezanConfig, EmployeeConfig or DayData,
 * and any other code holding the same object sees it. employeeWorkData and the section a property
 * touches must be assigned before that property is used, or the access throws.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        #region Properties

        /// <summary>
        /// The getter and setter both go to CalculationConfig.C_Diner_E, so assigning this property
        /// changes the shared config for the rest of the calculation rather than making a local
        /// override. The same pass-through holds for every property down to HourlyPartialDeduction.
        /// </summary>
        protected int Diner_E
        {
            get { return employeeWorkData.CalculationConfig.C_Diner_E; }
            set { employeeWorkData.CalculationConfig.C_Diner_E = value; }
        }

        protected int Max_Mo_Sha
        {
            get { return employeeWorkData.CalculationConfig.C_Max_Mo_Sha; }
            set { employeeWorkData.CalculationConfig.C_Max_Mo_Sha = value; }
        }

        protected bool Mor_S_HolidayW
        {
            get { return employeeWorkData.CalculationConfig.C_Mor_S_HolidayW; }
            set { employeeWorkData.CalculationConfig.C_Mor_S_HolidayW = value; }
        }

        /// <summary>
        /// The type is short to match C_OneCardAbsType. Assigning an int needs an explicit cast,
        /// and in an unchecked context that cast wraps a value outside the short range without
        /// raising an error.
        /// </summary>
        protected short OneCardAbsType
        {
            get { return employeeWorkData.CalculationConfig.C_OneCardAbsType; }
            set { employeeWorkData.CalculationConfig.C_OneCardAbsType = value; }
        }

        protected bool RestingEzIsValid
        {
            get { return employeeWorkData.CalculationConfig.C_RestingEzIsValid; }
            set { employeeWorkData.CalculationConfig.C_RestingEzIsValid = value; }
        }

        protected bool RestingMorIsValid
        {
            get { return employeeWorkData.CalculationConfig.C_RestingMorIsValid; }
            set { employeeWorkData.CalculationConfig.C_RestingMorIsValid = value; }
        }

        protected int InvalidMonthToEdit
        {
            get { return employeeWorkData.CalculationConfig.C_InvalidMonthToEdit; }
            set { employeeWorkData.CalculationConfig.C_InvalidMonthToEdit = value; }
        }

        protected bool DailyOverType
        {
            get { return employeeWorkData.CalculationConfig.C_DailyOverType; }
            set { employeeWorkData.CalculationConfig.C_DailyOverType = value; }
        }

        protected short ServiceAssianment
        {
            get { return employeeWorkData.CalculationConfig.C_ServiceAssianment; }
            set { employeeWorkData.CalculationConfig.C_ServiceAssianment = value; }
        }


        protected short GetMazadDay
        {
            get { return employeeWorkData.CalculationConfig.C_GetMazadDay; }
            set { employeeWorkData.CalculationConfig.C_GetMazadDay = value; }
        }

        protected int RasmiMissionOvertime
        {
            get { return employeeWorkData.CalculationConfig.C_RasmiMissionOvertime; }
            set { employeeWorkData.CalculationConfig.C_RasmiMissionOvertime = value; }
        }

        protected short HolidayW_Type
        {
            get { return employeeWorkData.CalculationConfig.C_HolidayW_Type; }
            set { employeeWorkData.CalculationConfig.C_HolidayW_Type = value; }

        }

        /// <summary>
        /// The seven Day rounding settings here are mirrored one to one by the Month settings
        /// below: Ez, Abs, ShabKari, Mor, Mam, HolidayWorking and Delay. Each has its own config
        /// field, so the day-level and month-level values for the same quantity can differ, and
        /// changing one leaves the other as it was.
        /// </summary>
        protected short DayEzRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayEzRounding; }
            set { employeeWorkData.CalculationConfig.C_DayEzRounding = value; }
        }
        protected short DayAbsRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayAbsRounding; }
            set { employeeWorkData.CalculationConfig.C_DayAbsRounding = value; }
        }

        protected short DayShabKariRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayShabKariRounding; }
            set { employeeWorkData.CalculationConfig.C_DayShabKariRounding = value; }
        }

        protected short DayMorRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayMorRounding; }
            set { employeeWorkData.CalculationConfig.C_DayMorRounding = value; }
        }

        protected short DayMamRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayMamRounding; }
            set { employeeWorkData.CalculationConfig.C_DayMamRounding = value; }
        }

        protected short DayHolidayWorkingRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayHolidayWorkingRounding; }
            set { employeeWorkData.CalculationConfig.C_DayHolidayWorkingRounding = value; }
        }

        protected short DayDelayRounding
        {
            get { return employeeWorkData.CalculationConfig.C_DayDelayRounding; }
            set { employeeWorkData.CalculationConfig.C_DayDelayRounding = value; }
        }


        //ماه
        protected short MonthEzRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthEzRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthEzRounding = value; }
        }
        protected short MonthAbsRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthAbsRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthAbsRounding = value; }
        }

        protected short MonthShabKariRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthShabKariRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthShabKariRounding = value; }
        }

        protected short MonthMorRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthMorRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthMorRounding = value; }
        }

        protected short MonthMamRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthMamRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthMamRounding = value; }
        }

        protected short MonthHolidayWorkingRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthHolidayWorkingRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthHolidayWorkingRounding = value; }
        }

        protected short MonthDelayRounding
        {
            get { return employeeWorkData.CalculationConfig.C_MonthDelayRounding; }
            set { employeeWorkData.CalculationConfig.C_MonthDelayRounding = value; }
        }

        protected short KarkerdRounding
        {
            // KarkerdRounding and NowbatRounding have no day or month counterpart in this group.
            // Each is a single config value.
            get { return employeeWorkData.CalculationConfig.C_KarkerdRounding; }
            set { employeeWorkData.CalculationConfig.C_KarkerdRounding = value; }
        }

        protected short NowbatRounding
        {
            get { return employeeWorkData.CalculationConfig.C_NowbatRounding; }
            set { employeeWorkData.CalculationConfig.C_NowbatRounding = value; }
        }

        /// <summary>
        /// The six meal flags are three for Ez and three for Mor, one per meal in each set. Each
        /// flag is a separate boolean in CalculationConfig, so the Ez and Mor sets are set
        /// independently of each other.
        /// </summary>
        protected bool BreakfastFromEz
        {
            get { return employeeWorkData.CalculationConfig.C_BreakfastFromEz; }
            set { employeeWorkData.CalculationConfig.C_BreakfastFromEz = value; }
        }

        protected bool LunchFromEz
        {
            get { return employeeWorkData.CalculationConfig.C_LunchFromEz; }
            set { employeeWorkData.CalculationConfig.C_LunchFromEz = value; }
        }

        protected bool DinnerFromEz
        {
            get { return employeeWorkData.CalculationConfig.C_DinnerFromEz; }
            set { employeeWorkData.CalculationConfig.C_DinnerFromEz = value; }
        }

        protected bool BreakfastFromMor
        {
            get { return employeeWorkData.CalculationConfig.C_BreakfastFromMor; }
            set { employeeWorkData.CalculationConfig.C_BreakfastFromMor = value; }
        }

        protected bool LunchFromMor
        {
            get { return employeeWorkData.CalculationConfig.C_LunchFromMor; }
            set { employeeWorkData.CalculationConfig.C_LunchFromMor = value; }
        }

        protected bool DinnerFromMor
        {
            get { return employeeWorkData.CalculationConfig.C_DinnerFromMor; }
            set { employeeWorkData.CalculationConfig.C_DinnerFromMor = value; }
        }

        protected short HospitalProductivity
        {
            get { return employeeWorkData.CalculationConfig.C_HospitalProductivity; }
            set { employeeWorkData.CalculationConfig.C_HospitalProductivity = value; }
        }

        /// <summary>
        /// The property name differs from its backing field: it reads and writes
        /// CalculationConfig.C_HpKasr. A search for either name has to include the other.
        /// </summary>
        protected bool HourlyPartialDeduction
        {
            get { return employeeWorkData.CalculationConfig.C_HpKasr; }
            set { employeeWorkData.CalculationConfig.C_HpKasr = value; }
        }

        /// <summary>
        /// The start and end dates come from RamezanConfig, not CalculationConfig. The properties
        /// pass them through without comparing them with each other.
        /// </summary>
        protected PersianDateTime RamezanSDate
        {
            get { return employeeWorkData.RamezanConfig.C_RamezanSDate; }
            set { employeeWorkData.RamezanConfig.C_RamezanSDate = value; }
        }

        protected PersianDateTime RamezanEDate
        {
            get { return employeeWorkData.RamezanConfig.C_RamezanEDate; }
            set { employeeWorkData.RamezanConfig.C_RamezanEDate = value; }
        }

        /// <summary>
        /// From here down to Naft, the values come from EmployeeConfig, the per-employee section,
        /// instead of the calculation-wide settings above.
        /// </summary>
        protected int EstehDayTime
        {
            get { return employeeWorkData.EmployeeConfig.C_EstehDayTime; }
            set { employeeWorkData.EmployeeConfig.C_EstehDayTime = value; }
        }

        protected int Start_Day
        {
            get { return employeeWorkData.EmployeeConfig.C_Start_Day; }
            set { employeeWorkData.EmployeeConfig.C_Start_Day = value; }
        }

        protected bool Is_Mor_Day
        {
            get { return employeeWorkData.EmployeeConfig.C_Is_Mor_Day; }
            set { employeeWorkData.EmployeeConfig.C_Is_Mor_Day = value; }
        }

        protected int M_M_Date
        {
            get { return employeeWorkData.EmployeeConfig.C_M_M_Date; }
            set { employeeWorkData.EmployeeConfig.C_M_M_Date = value; }
        }

        protected bool Naft
        {
            get { return employeeWorkData.EmployeeConfig.C_Naft; }
            set { employeeWorkData.EmployeeConfig.C_Naft = value; }
        }

        /// <summary>
        /// These read-only members take the night-work bounds from employeeWorkData itself rather
        /// than from one of its config sections. They are evaluated again on every access.
        /// </summary>
        protected int CMinShabkari => employeeWorkData.MinShabkari;
        protected int CMaxShabkari => employeeWorkData.MaxShabkari;

        /// <summary>
        /// When DayData.CalculationDataFileInfo is null, the ?? operator falls back to an int read
        /// from the embedded blob at the fixed offset 2644. When the array exists, even if it is
        /// empty, its Length is used instead. For example, an empty array gives 0, not the fallback
        /// value.
        /// </summary>
        protected int NumberOfCards => employeeWorkData.DayData.CalculationDataFileInfo?.Length ?? Singletons.EmbeddedBlobReader.ReadInt32At(2644);

        /// <summary>
        /// These day position and count values are read-only here, so only DayData can change them.
        /// Each access sees DayData's current value.
        /// </summary>
        protected int C_IndexOfDayForCalculation => employeeWorkData.DayData.C_IndexOfDayForCalculation;
        protected int C_IndexOfDay => employeeWorkData.DayData.C_IndexOfDay;
        protected int C_DataFilesPCount => employeeWorkData.DayData.C_DataFilesPCount;
        protected bool C_IsRemezan => employeeWorkData.DayData.C_IsRemezan;
        /// <summary>
        /// This is the only day-data property with a setter. Assigning it replaces
        /// DayData.C_DatePersian for all other code that reads the current day's date.
        /// </summary>
        protected PersianDateTime C_DatePersian
        {
            get { return employeeWorkData.DayData.C_DatePersian; }
            set { employeeWorkData.DayData.C_DatePersian = value; }
        }

        #endregion
    }
}
