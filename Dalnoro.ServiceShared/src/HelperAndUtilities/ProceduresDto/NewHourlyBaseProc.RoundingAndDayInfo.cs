/*
 * Exposes an employee's calculation settings, a pair of Persian-calendar Ramezan dates, per-person
 * values and the current day-cursor state as protected properties of NewHourlyBaseProc, so the
 * calculation code can use short names for them. Each accessor passes straight through to
 * employeeWorkData and its Settings, RamezanSettings, PersonInfo or StopWatch parts. Nothing is
 * cached in this class, so a write through a setter is what the next read of the same field
 * returns. The two shabkari limits and the StopWatch-backed values, apart from C_DatePersian, are
 * get-only. NumberOfCards is the only accessor with logic of its own: it falls back to another
 * source when no card array is loaded.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {

        /// <summary>
        /// The Settings-backed properties that start here keep no state of their own. Getter and
        /// setter are plain pass-throughs, and none checks employeeWorkData or Settings for null,
        /// so that data must be assigned before any of them is used.
        /// </summary>
        protected int Diner_S
        {
            get
            {
                return employeeWorkData.Settings.Diner_S;
            }

            // The value goes to Settings unchanged, with no range or sign check, and is in force
            // for every later read of employeeWorkData.Settings.Diner_S.
            set
            {
                employeeWorkData.Settings.Diner_S = value;
            }
        }

        /// <summary>
        /// Diner_S and Diner_E are two independent ints. No relation between them, such as which
        /// one is larger, is enforced here.
        /// </summary>
        protected int Diner_E
        {
            get
            {
                return employeeWorkData.Settings.Diner_E;
            }

            set
            {
                employeeWorkData.Settings.Diner_E = value;
            }
        }

        protected int Max_Mo_Sha
        {
            get
            {
                return employeeWorkData.Settings.Max_Mo_Sha;
            }

            set
            {
                employeeWorkData.Settings.Max_Mo_Sha = value;
            }
        }

        /// <summary>
        /// A boolean setting read and written on Settings exactly as stored. Nothing here derives
        /// it from other settings.
        /// </summary>
        protected bool Mor_S_HolidayW
        {
            get
            {
                return employeeWorkData.Settings.Mor_S_HolidayW;
            }

            set
            {
                employeeWorkData.Settings.Mor_S_HolidayW = value;
            }
        }

        /// <summary>
        /// نوع اجزاء مرخصی کارت یک طرفه
        /// </summary>
        protected short OneCardAbsType
        {
            // The stored value is a short code. Its meaning is decided by the code that reads it,
            // not by this accessor.
            get
            {
                return employeeWorkData.Settings.OneCardAbsType;
            }

            set
            {
                employeeWorkData.Settings.OneCardAbsType = value;
            }
        }

        protected bool RestingEzIsValid
        {
            get
            {
                return employeeWorkData.Settings.RestingEzIsValid;
            }

            set
            {
                employeeWorkData.Settings.RestingEzIsValid = value;
            }
        }

        protected bool RestingMorIsValid
        {
            get
            {
                return employeeWorkData.Settings.RestingMorIsValid;
            }

            set
            {
                employeeWorkData.Settings.RestingMorIsValid = value;
            }
        }

        /// <summary>
        /// An int setting passed through as is. The getter does no comparison against any month
        /// value.
        /// </summary>
        protected int InvalidMonthToEdit
        {
            get
            {
                return employeeWorkData.Settings.InvalidMonthToEdit;
            }

            set
            {
                employeeWorkData.Settings.InvalidMonthToEdit = value;
            }
        }

        /// <summary>
        /// اگر ست شود اضافه کار روزانه با صدور تایید می‌شود
        /// </summary>
        protected bool DailyOverType
        {
            // A plain pass-through of the flag. Whatever effect it has on daily overtime depends
            // on the calculation code that reads it.
            get
            {
                return employeeWorkData.Settings.DailyOverType;
            }

            set
            {
                employeeWorkData.Settings.DailyOverType = value;
            }
        }

        /// <summary>
        /// برنامه بندی مامور
        /// </summary>
        protected short ServiceAssianment
        {
            // A short code stored on Settings. The setter accepts any short value.
            get
            {
                return employeeWorkData.Settings.ServiceAssianment;
            }

            set
            {
                employeeWorkData.Settings.ServiceAssianment = value;
            }
        }

        protected short GetMazadDay
        {
            get
            {
                return employeeWorkData.Settings.GetMazadDay;
            }
            set
            {
                employeeWorkData.Settings.GetMazadDay = value;
            }
        }
        /// <summary>
        /// Unlike the short-typed neighbours around it, this setting is an int.
        /// </summary>
        protected int RasmiMissionOvertime
        {
            get
            {
                return employeeWorkData.Settings.RasmiMissionOvertime;
            }
            set
            {
                employeeWorkData.Settings.RasmiMissionOvertime = value;
            }
        }

        /// <summary>
        /// A short code on Settings. The property does not interpret it.
        /// </summary>
        protected short HolidayW_Type
        {
            get
            {
                return employeeWorkData.Settings.HolidayW_Type;
            }

            set
            {
                employeeWorkData.Settings.HolidayW_Type = value;
            }
        }

        /// <summary>
        /// The Day…Rounding group (Ez, Abs, ShabKari, Mor, Mam, HolidayWorking, Delay) and the
        /// Month…Rounding group below map to separate fields. Changing a daily rounding code
        /// therefore leaves the monthly code for the same item untouched.
        /// </summary>
        protected short DayEzRounding
        {
            get
            {
                return employeeWorkData.Settings.DayEzRounding;
            }

            set
            {
                employeeWorkData.Settings.DayEzRounding = value;
            }
        }

        protected short DayAbsRounding
        {
            get
            {
                return employeeWorkData.Settings.DayAbsRounding;
            }

            set
            {
                employeeWorkData.Settings.DayAbsRounding = value;
            }
        }

        protected short DayShabKariRounding
        {
            get
            {
                return employeeWorkData.Settings.DayShabKariRounding;
            }

            set
            {
                employeeWorkData.Settings.DayShabKariRounding = value;
            }
        }

        protected short DayMorRounding
        {
            get
            {
                return employeeWorkData.Settings.DayMorRounding;
            }

            set
            {
                employeeWorkData.Settings.DayMorRounding = value;
            }
        }
        
        protected short DayMamRounding
        {
            get
            {
                return employeeWorkData.Settings.DayMamRounding;
            }

            set
            {
                employeeWorkData.Settings.DayMamRounding = value;
            }
        }

        protected short DayHolidayWorkingRounding
        {
            get
            {
                return employeeWorkData.Settings.DayHolidayWorkingRounding;
            }

            set
            {
                employeeWorkData.Settings.DayHolidayWorkingRounding = value;
            }
        }
        
        protected short DayDelayRounding
        {
            get
            {
                return employeeWorkData.Settings.DayDelayRounding;
            }

            set
            {
                employeeWorkData.Settings.DayDelayRounding = value;
            }
        }

        /// <summary>
        /// These are the month-level counterparts of the Day…Rounding settings, each backed by its
        /// own field on Settings. To change how both the day and the month round, both properties
        /// must be set.
        /// </summary>
        protected short MonthEzRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthEzRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthEzRounding = value;
            }
        }

        protected short MonthAbsRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthAbsRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthAbsRounding = value;
            }
        }

        protected short MonthShabKariRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthShabKariRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthShabKariRounding = value;
            }
        }

        protected short MonthMorRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthMorRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthMorRounding = value;
            }
        }

        protected short MonthMamRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthMamRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthMamRounding = value;
            }
        }

        protected short MonthHolidayWorkingRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthHolidayWorkingRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthHolidayWorkingRounding = value;
            }
        }

        protected short MonthDelayRounding
        {
            get
            {
                return employeeWorkData.Settings.MonthDelayRounding;
            }

            set
            {
                employeeWorkData.Settings.MonthDelayRounding = value;
            }
        }

        /// <summary>
        /// KarkerdRounding and NowbatRounding sit outside the day/month pairs. They are read and
        /// written on Settings the same way.
        /// </summary>
        protected short KarkerdRounding
        {
            get
            {
                return employeeWorkData.Settings.KarkerdRounding;
            }

            set
            {
                employeeWorkData.Settings.KarkerdRounding = value;
            }
        }

        protected short NowbatRounding
        {
            get
            {
                return employeeWorkData.Settings.NowbatRounding;
            }

            set
            {
                employeeWorkData.Settings.NowbatRounding = value;
            }
        }

        /// <summary>
        /// Six meal flags follow: breakfast, lunch and dinner, each paired once with Ez and once
        /// with Mor. They are independent booleans on Settings, so setting one does not change any
        /// other.
        /// </summary>
        protected bool BreakfastFromEz
        {
            get
            {
                return employeeWorkData.Settings.BreakfastFromEz;
            }

            set
            {
                employeeWorkData.Settings.BreakfastFromEz = value;
            }
        }

        protected bool LunchFromEz
        {
            get
            {
                return employeeWorkData.Settings.LunchFromEz;
            }

            set
            {
                employeeWorkData.Settings.LunchFromEz = value;
            }
        }

        protected bool DinnerFromEz
        {
            get
            {
                return employeeWorkData.Settings.DinnerFromEz;
            }

            set
            {
                employeeWorkData.Settings.DinnerFromEz = value;
            }
        }

        protected bool BreakfastFromMor
        {
            get
            {
                return employeeWorkData.Settings.BreakfastFromMor;
            }

            set
            {
                employeeWorkData.Settings.BreakfastFromMor = value;
            }
        }

        protected bool LunchFromMor
        {
            get
            {
                return employeeWorkData.Settings.LunchFromMor;
            }

            set
            {
                employeeWorkData.Settings.LunchFromMor = value;
            }
        }

        protected bool DinnerFromMor
        {
            get
            {
                return employeeWorkData.Settings.DinnerFromMor;
            }

            set
            {
                employeeWorkData.Settings.DinnerFromMor = value;
            }
        }

        /// <summary>
        /// HospitalProductivity is a short code and HpKasr a boolean, both stored on Settings.
        /// </summary>
        protected short HospitalProductivity
        {
            get
            {
                return employeeWorkData.Settings.HospitalProductivity;
            }

            set
            {
                employeeWorkData.Settings.HospitalProductivity = value;
            }
        }

        protected bool HpKasr
        {
            get
            {
                return employeeWorkData.Settings.HpKasr;
            }

            set
            {
                employeeWorkData.Settings.HpKasr = value;
            }
        }

        /// <summary>
        /// RamezanSDate and RamezanEDate go through employeeWorkData.RamezanSettings rather than
        /// Settings. They hold PersianDateTime values from the MD.PersianDateTime library, which
        /// are dates in the Persian calendar.
        /// </summary>
        protected PersianDateTime RamezanSDate
        {
            get
            {
                return employeeWorkData.RamezanSettings.RamezanSDate;
            }

            set
            {
                employeeWorkData.RamezanSettings.RamezanSDate = value;
            }
        }

        protected PersianDateTime RamezanEDate
        {
            get
            {
                return employeeWorkData.RamezanSettings.RamezanEDate;
            }

            set
            {
                employeeWorkData.RamezanSettings.RamezanEDate = value;
            }
        }

        /// <summary>
        /// The properties from here through Naft read and write employeeWorkData.PersonInfo rather
        /// than Settings. A change made here lands on that person's data, not on the calculation
        /// settings.
        /// </summary>
        protected int EstehDayTime
        {
            get
            {
                return employeeWorkData.PersonInfo.EstehDayTime;
            }

            set
            {
                employeeWorkData.PersonInfo.EstehDayTime = value;
            }
        }

        protected int Start_Day
        {
            get
            {
                return employeeWorkData.PersonInfo.Start_Day;
            }

            set
            {
                employeeWorkData.PersonInfo.Start_Day = value;
            }
        }

        /// <summary>
        /// A per-person boolean held on PersonInfo. It is not computed here from any date.
        /// </summary>
        protected bool Is_Mor_Day
        {
            get
            {
                return employeeWorkData.PersonInfo.Is_Mor_Day;
            }
            set
            {
                employeeWorkData.PersonInfo.Is_Mor_Day = value;
            }
        }
        /// <summary>
        /// An int on PersonInfo, passed through with no conversion to or from a PersianDateTime.
        /// </summary>
        protected int M_M_Date
        {
            get
            {
                return employeeWorkData.PersonInfo.M_M_Date;
            }
            set
            {
                employeeWorkData.PersonInfo.M_M_Date = value;
            }
        }

        protected bool Naft
        {
            get
            {
                return employeeWorkData.PersonInfo.Naft;
            }

            set
            {
                employeeWorkData.PersonInfo.Naft = value;
            }
        }

        /// <summary>
        /// CMinShabkari and CMaxShabkari come from fields directly on employeeWorkData. They have
        /// no setter, so this class cannot overwrite them.
        /// </summary>
        protected int CMinShabkari
        {
            get
            {
                return employeeWorkData.CMinShabkari;
            }
        }

        protected int CMaxShabkari
        {
            get
            {
                return employeeWorkData.CMaxShabkari;
            }
        }

        /// <summary>
        /// Returns the length of StopWatch.EmployeesCardsInfo. For example, an array of 4 entries
        /// gives 4 and an empty array gives 0.
        /// </summary>
        protected int NumberOfCards
        {
            get
            {
                // The array is read once into a local, so the null test and the Length read use
                // the same reference.
                var o = employeeWorkData.StopWatch.EmployeesCardsInfo;
                // With no card array, the count is not computed from cards. It is whatever Int32
                // Singletons.EmbeddedBlobReader returns for offset 704.
                return o == null ? Singletons.EmbeddedBlobReader.ReadInt32At(704) : o.Length;
            }
        }

        /// <summary>
        /// The C_ properties expose StopWatch state read-only, except C_DatePersian.
        /// C_IndexOfDayForCalculation and C_IndexOfDay read two separate fields, so code must
        /// choose the one it means.
        /// </summary>
        protected int C_IndexOfDayForCalculation
        {
            get
            {
                return employeeWorkData.StopWatch.IndexOfDayForCalculation;
            }
        }

        protected int C_IndexOfDay
        {
            get
            {
                return employeeWorkData.StopWatch.IndexOfDay;
            }
        }

        /// <summary>
        /// An int count read from StopWatch.DataFilesPCount. Nothing here validates it against the
        /// card count.
        /// </summary>
        protected int C_DataFilesPCount
        {
            get
            {
                return employeeWorkData.StopWatch.DataFilesPCount;
            }
        }

        /// <summary>
        /// Returns the stored flag StopWatch.CIsRemezan, which is not worked out here from
        /// RamezanSDate and RamezanEDate. Nothing in this class keeps the flag and the dates in
        /// step.
        /// </summary>
        protected bool C_IsRemezan
        {
            get
            {
                return employeeWorkData.StopWatch.CIsRemezan;
            }
        }

        /// <summary>
        /// This is the only StopWatch value with a setter. Assigning it changes
        /// StopWatch.CDatePersian alone and leaves C_IsRemezan and both day indexes as they were.
        /// </summary>
        protected PersianDateTime C_DatePersian
        {
            get
            {
                return employeeWorkData.StopWatch.CDatePersian;
            }
            set
            {
                employeeWorkData.StopWatch.CDatePersian = value;
            }
        }
    }
}
