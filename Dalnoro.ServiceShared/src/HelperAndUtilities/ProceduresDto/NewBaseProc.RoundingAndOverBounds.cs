/*
 * Gives NewBaseProc's procedure code short protected names for values held in the shared
 * employeeWorkData object, so calculation routines can read and write them without spelling out
 * the path each time. The settable properties forward both get and set to three nested objects:
 * CalculationSettingsInfo holds the rounding values and the Breakfast/Lunch/Dinner flags,
 * CalendarInfo holds the two Ramezan dates, and TempProceduresInfo holds working values. The
 * remaining properties are read-only and mirror members stored directly on employeeWorkData.
 * Nothing is cached here, so every read reflects the latest write by any code sharing the same
 * employeeWorkData.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {

        #region cEmployee
        /// <summary>
        /// Like every settable property in this region, a write goes straight into
        /// employeeWorkData.CalculationSettingsInfo rather than into a value held by this class, so
        /// any other code reading that settings object sees the change.
        /// </summary>
        protected Int16 DayAbsRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.DayAbsRounding;
            set => employeeWorkData.CalculationSettingsInfo.DayAbsRounding = value;
        }
        protected Int16 DayShabKariRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.DayShabKariRounding;
            set => employeeWorkData.CalculationSettingsInfo.DayShabKariRounding = value;
        }
        protected Int16 DayMorRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.DayMorRounding;
            set => employeeWorkData.CalculationSettingsInfo.DayMorRounding = value;
        }
        protected Int16 DayMamRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.DayMamRounding;
            set => employeeWorkData.CalculationSettingsInfo.DayMamRounding = value;
        }
        protected Int16 DayHolidayWorkingRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.DayHolidayWorkingRounding;
            set => employeeWorkData.CalculationSettingsInfo.DayHolidayWorkingRounding = value;
        }
        protected Int16 DayDelayRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.DayDelayRounding;
            set => employeeWorkData.CalculationSettingsInfo.DayDelayRounding = value;
        }
        /// <summary>
        /// The Month-prefixed rounding values are separate Int16 fields from the Day-prefixed ones
        /// in the same settings object, so changing one of a Day/Month pair, such as
        /// DayAbsRounding, leaves its partner, MonthAbsRounding, untouched.
        /// </summary>
        protected Int16 MonthEzRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthEzRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthEzRounding = value;
        }
        protected Int16 MonthAbsRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthAbsRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthAbsRounding = value;
        }
        protected Int16 MonthShabKariRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthShabKariRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthShabKariRounding = value;
        }
        protected Int16 MonthMorRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthMorRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthMorRounding = value;
        }
        protected Int16 MonthMamRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthMamRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthMamRounding = value;
        }
        protected Int16 MonthHolidayWorkingRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthHolidayWorkingRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthHolidayWorkingRounding = value;
        }
        protected Int16 MonthDelayRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.MonthDelayRounding;
            set => employeeWorkData.CalculationSettingsInfo.MonthDelayRounding = value;
        }
        /// <summary>
        /// KarkerdRounding and NowbatRounding have no Day or Month variant here; each is a single
        /// Int16 setting.
        /// </summary>
        protected Int16 KarkerdRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.KarkerdRounding;
            set => employeeWorkData.CalculationSettingsInfo.KarkerdRounding = value;
        }
        protected Int16 NowbatRounding
        {
            get => employeeWorkData.CalculationSettingsInfo.NowbatRounding;
            set => employeeWorkData.CalculationSettingsInfo.NowbatRounding = value;
        }
        /// <summary>
        /// The six Boolean flags from here through DinnerFromMor are independent fields, so
        /// BreakfastFromEz and BreakfastFromMor can both be true at once as far as these accessors
        /// go.
        /// </summary>
        protected Boolean BreakfastFromEz
        {
            get => employeeWorkData.CalculationSettingsInfo.BreakfastFromEz;
            set => employeeWorkData.CalculationSettingsInfo.BreakfastFromEz = value;
        }
        protected Boolean LunchFromEz
        {
            get => employeeWorkData.CalculationSettingsInfo.LunchFromEz;
            set => employeeWorkData.CalculationSettingsInfo.LunchFromEz = value;
        }
        protected Boolean DinnerFromEz
        {
            get => employeeWorkData.CalculationSettingsInfo.DinnerFromEz;
            set => employeeWorkData.CalculationSettingsInfo.DinnerFromEz = value;
        }
        protected Boolean BreakfastFromMor
        {
            get => employeeWorkData.CalculationSettingsInfo.BreakfastFromMor;
            set => employeeWorkData.CalculationSettingsInfo.BreakfastFromMor = value;
        }
        protected Boolean LunchFromMor
        {
            get => employeeWorkData.CalculationSettingsInfo.LunchFromMor;
            set => employeeWorkData.CalculationSettingsInfo.LunchFromMor = value;
        }
        protected Boolean DinnerFromMor
        {
            get => employeeWorkData.CalculationSettingsInfo.DinnerFromMor;
            set => employeeWorkData.CalculationSettingsInfo.DinnerFromMor = value;
        }
        /// <summary>
        /// HospitalProductivity is stored as Int16 like the rounding values, so it holds only
        /// -32768 to 32767, while HpKasr beside it is a plain flag.
        /// </summary>
        protected Int16 HospitalProductivity
        {
            get => employeeWorkData.CalculationSettingsInfo.HospitalProductivity;
            set => employeeWorkData.CalculationSettingsInfo.HospitalProductivity = value;
        }
        protected Boolean HpKasr
        {
            get => employeeWorkData.CalculationSettingsInfo.HpKasr;
            set => employeeWorkData.CalculationSettingsInfo.HpKasr = value;
        }
        /// <summary>
        /// RamezanSDate and RamezanEDate come from CalendarInfo, not the settings object, and are
        /// MD.PersianDateTime values; setting one does not adjust the other, and nothing here
        /// checks their order.
        /// </summary>
        protected PersianDateTime RamezanSDate
        {
            get => employeeWorkData.CalendarInfo.RamezanSDate;
            set => employeeWorkData.CalendarInfo.RamezanSDate = value;
        }
        protected PersianDateTime RamezanEDate
        {
            get => employeeWorkData.CalendarInfo.RamezanEDate;
            set => employeeWorkData.CalendarInfo.RamezanEDate = value;
        }
        /// <summary>
        /// The five properties from here through Naft read and write TempProceduresInfo, a separate
        /// object from the settings, so a value written in one procedure step stays there for later
        /// steps that read the same employeeWorkData.
        /// </summary>
        protected int EstehDayTime
        {
            get => employeeWorkData.TempProceduresInfo.EstehDayTime;
            set => employeeWorkData.TempProceduresInfo.EstehDayTime = value;
        }
        protected int Start_Day
        {
            get => employeeWorkData.TempProceduresInfo.Start_Day;
            set => employeeWorkData.TempProceduresInfo.Start_Day = value;
        }
        protected bool Is_Mor_Day
        {
            get => employeeWorkData.TempProceduresInfo.Is_Mor_Day;
            set => employeeWorkData.TempProceduresInfo.Is_Mor_Day = value;
        }
        protected int M_M_Date
        {
            get => employeeWorkData.TempProceduresInfo.M_M_Date;
            set => employeeWorkData.TempProceduresInfo.M_M_Date = value;
        }
        protected bool Naft
        {
            get => employeeWorkData.TempProceduresInfo.Naft;
            set => employeeWorkData.TempProceduresInfo.Naft = value;
        }
        /// <summary>
        /// From here to the end, every property is get-only and reads a member on employeeWorkData
        /// itself rather than on a nested info object; procedure code can read these card values
        /// but cannot assign them through this class.
        /// </summary>
        protected int CHoliday_BNOver => employeeWorkData.CHoliday_BNOver;
        protected int CPrev_BNOver => employeeWorkData.CPrev_BNOver;
        protected int CBain_BNOver => employeeWorkData.CBain_BNOver;
        protected int CAfter_BNOver => employeeWorkData.CAfter_BNOver;
        /// <summary>
        /// Minimum and maximum limits are separate members: Prev, Bain, After, holiday, day and
        /// Shabkari each have a Min and a Max, while the month limit has only CMaxMonthOver;
        /// nothing here relates a minimum to its maximum.
        /// </summary>
        protected int CMinPrevOver => employeeWorkData.CMinPrevOver;
        protected int CMinBainOver => employeeWorkData.CMinBainOver;
        protected int CMinAfterOver => employeeWorkData.CMinAfterOver;
        protected int CMaxPrevOver => employeeWorkData.CMaxPrevOver;
        protected int CMaxBainOver => employeeWorkData.CMaxBainOver;
        protected int CMaxAfterOver => employeeWorkData.CMaxAfterOver;
        protected int CMinHolidOver => employeeWorkData.CMinHolidOver;
        protected int CMaxHolidOver => employeeWorkData.CMaxHolidOver;
        protected int CMaxDayOver => employeeWorkData.CMaxDayOver;
        protected int CMinDayOver => employeeWorkData.CMinDayOver;
        protected int CMaxMonthOver => employeeWorkData.CMaxMonthOver;
        protected int CMinShabkari => employeeWorkData.CMinShabkari;
        protected int CMaxShabkari => employeeWorkData.CMaxShabkari;
        /// <summary>
        /// CBainGh and CAfterGh are flags, unlike the int limits above them.
        /// </summary>
        protected bool CBainGh => employeeWorkData.CBainGh;
        protected bool CAfterGh => employeeWorkData.CAfterGh;
        /// <summary>
        /// CDelayTime and CHurryTime are separate int values; reading one never affects the other.
        /// </summary>
        protected int CDelayTime => employeeWorkData.CDelayTime;
        protected int CHurryTime => employeeWorkData.CHurryTime;
        protected int CMaxAbsS => employeeWorkData.CMaxAbsS;
        protected int CMaxMorS => employeeWorkData.CMaxMorS;
        protected int CHolidayMissionOverTime => employeeWorkData.CHolidayMissionOverTime;
        protected int CHolidayOffOvertime => employeeWorkData.CHolidayOffOvertime;
        protected int CMaxHolidayW => employeeWorkData.CMaxHolidayW;
        protected int CHoliday_KasrBh => employeeWorkData.CHoliday_KasrBh;
        /// <summary>
        /// CPeldavia_Shabka and CPeldavia_Dif are flags, while the CPeldavia_Prsnt value that goes
        /// with them is numeric.
        /// </summary>
        protected bool CPeldavia_Shabka => employeeWorkData.CPeldavia_Shabka;
        protected bool CPeldavia_Dif => employeeWorkData.CPeldavia_Dif;
        /// <summary>
        /// CPeldavia_Prsnt is a double, unlike the other card rules, which are int or bool.
        /// </summary>
        protected double CPeldavia_Prsnt => employeeWorkData.CPeldavia_Prsnt;
        /// <summary>
        /// C_H_S_Time and C_H_E_Time are two independent ints with no ordering enforced between
        /// them.
        /// </summary>
        protected int C_H_S_Time => employeeWorkData.C_H_S_Time;
        protected int C_H_E_Time => employeeWorkData.C_H_E_Time;
        /// <summary>
        /// CMazadTime, CMazadTimeR and CMazadTimeRz are three separate int fields, and nothing in
        /// these accessors chooses among them.
        /// </summary>
        protected int CMazadTime => employeeWorkData.CMazadTime;
        protected int CMazadTimeR => employeeWorkData.CMazadTimeR;
        protected int CMazadTimeRz => employeeWorkData.CMazadTimeRz;
        /// <summary>
        /// CEz_Type is Int16 like CKasr_EsthType below, unlike the int limits around it.
        /// </summary>
        protected Int16 CEz_Type => employeeWorkData.CEz_Type;
        protected bool CFard_Absnt => employeeWorkData.CFard_Absnt;
        protected bool CFard_Abs_T => employeeWorkData.CFard_Abs_T;
        /// <summary>
        /// CBain_Esth, CBain_Bh and CBain_Bim are three independent flags read directly from
        /// employeeWorkData.
        /// </summary>
        protected bool CBain_Esth => employeeWorkData.CBain_Esth;
        protected bool CBain_Bh => employeeWorkData.CBain_Bh;
        protected bool CBain_Bim => employeeWorkData.CBain_Bim;
        protected int CHolidayKasr_Esth => employeeWorkData.CHolidayKasr_Esth;
        protected Int16 CKasr_EsthType => employeeWorkData.CKasr_EsthType;
        protected int CKasr_Esth => employeeWorkData.CKasr_Esth;
        /// <summary>
        /// CKasrBim and CKasrBh, like CKasr_Gh further down, keep the CKasr prefix here but read
        /// employeeWorkData members named DeductionBim, DeductionBh and DeductionGh, so searching
        /// employeeWorkData for a CKasr name will not find them.
        /// </summary>
        protected int CKasrBim => employeeWorkData.DeductionBim;
        protected int CKasrBh => employeeWorkData.DeductionBh;
        protected int COtherMorTime => employeeWorkData.COtherMorTime;

        /// <summary>
        /// CMissionTime follows the same read-only pattern as the card values above it.
        /// </summary>
        protected int CMissionTime => employeeWorkData.CMissionTime;
        protected int CKasr_Gh => employeeWorkData.DeductionGh;

        /// <summary>
        /// Returns the length of CalculationEmployeeInfo.CalculationDataFileInfos. Because of the
        /// ?. and ??, a null array takes the value returned by
        /// Singletons.EmbeddedBlobReader.ReadInt32At with the fixed argument shown, while an empty
        /// but non-null array yields 0. Only the array access is null-conditional. The getter
        /// caches nothing, so the reader is called again on each access while the array is null.
        /// </summary>
        protected int NumberOfCards => employeeWorkData.CalculationEmployeeInfo.CalculationDataFileInfos?.Length ?? Singletons.EmbeddedBlobReader.ReadInt32At(1624);

        #endregion
    }
}
