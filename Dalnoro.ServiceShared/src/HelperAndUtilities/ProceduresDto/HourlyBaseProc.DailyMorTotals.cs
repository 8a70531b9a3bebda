/*
 * Exposes an employee's daily totals to HourlyBaseProc as protected properties that wrap members
 * on employeeWorkData. Duration totals are kept there as TimeSpan values and are read and written
 * here as int seconds, through CreateSecondsFromTimespan and CreateTimeSpanFromSeconds. Occurrence
 * counters are byte values passed through unchanged. None of these properties has a backing field,
 * so each get reads employeeWorkData at that moment and each set writes straight back to it. Code
 * using these properties therefore always works on whatever employeeWorkData currently holds.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase
    {
        #region Properties

        /// <summary>
        /// A compound update such as ValidHourlyShT += 60 runs the getter, adds in int, then runs
        /// the setter. Afterwards the stored TimeSpan is exactly what CreateTimeSpanFromSeconds
        /// builds from the resulting int. Unlike most totals below, this one has no Count property.
        /// </summary>
        protected int ValidHourlyShT
        {
            get { return employeeWorkData.ValidHourlyShT.CreateSecondsFromTimespan(); }
            // The setter replaces the whole TimeSpan field. A negative or zero int is handed to
            // CreateTimeSpanFromSeconds with no check in this code.
            set { employeeWorkData.ValidHourlyShT = value.CreateTimeSpanFromSeconds(); }
        }

        /// <summary>
        /// DailyShT and CountDailyShT are separate fields on employeeWorkData. Setting one never
        /// changes the other, so whatever writes the total and its count has to keep the two in
        /// step itself.
        /// </summary>
        protected int DailyShT
        {
            get { return employeeWorkData.DailyShT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyShT = value.CreateTimeSpanFromSeconds(); }
        }

        /// <summary>
        /// DailyBh1T through DailyBh4T are four parallel totals. Each has its own field and its own
        /// counter, CountDailyBh1T to CountDailyBh4T. No combined total of the four is exposed in
        /// this file.
        /// </summary>
        protected int DailyBh1T
        {
            get { return employeeWorkData.DailyBh1T.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyBh1T = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyBh2T
        {
            get { return employeeWorkData.DailyBh2T.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyBh2T = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyBh3T
        {
            get { return employeeWorkData.DailyBh3T.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyBh3T = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyBh4T
        {
            get { return employeeWorkData.DailyBh4T.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyBh4T = value.CreateTimeSpanFromSeconds(); }
        }

        /// <summary>
        /// From here through DailyByContractT, each property repeats the same seconds-to-TimeSpan
        /// mapping against a field of the same name. Adding a category means adding that field to
        /// employeeWorkData, a property here and, if it is counted, a matching Count property
        /// below.
        /// </summary>
        protected int DailyBimT
        {
            get { return employeeWorkData.DailyBimT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyBimT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyEstelajiT
        {
            get { return employeeWorkData.DailyEstelajiT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyEstelajiT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyHardWorkT
        {
            get { return employeeWorkData.DailyHardWorkT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyHardWorkT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyZayemanT
        {
            get { return employeeWorkData.DailyZayemanT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyZayemanT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyEducationalT
        {
            get { return employeeWorkData.DailyEducationalT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyEducationalT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailySportT
        {
            get { return employeeWorkData.DailySportT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailySportT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyMarriageT
        {
            get { return employeeWorkData.DailyMarriageT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyMarriageT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyDeathT
        {
            get { return employeeWorkData.DailyDeathT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyDeathT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyJanbaziT
        {
            get { return employeeWorkData.DailyJanbaziT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyJanbaziT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyEncouragementT
        {
            get { return employeeWorkData.DailyEncouragementT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyEncouragementT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyOfficialT
        {
            get { return employeeWorkData.DailyOfficialT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyOfficialT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DailyByContractT
        {
            get { return employeeWorkData.DailyByContractT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DailyByContractT = value.CreateTimeSpanFromSeconds(); }
        }

        /// <summary>
        /// Counters are byte, so each holds 0 to 255. In C#'s default unchecked context,
        /// CountDailyShT++ at 255 gives 0. Byte arithmetic is promoted to int, so CountDailyShT =
        /// CountDailyShT + 1 needs an explicit (byte) cast, whereas ++ and += compile without one.
        /// </summary>
        protected byte CountDailyShT
        {
            get { return employeeWorkData.CountDailyShT; }
            set { employeeWorkData.CountDailyShT = value; }
        }

        /// <summary>
        /// Each numbered Bh counter maps to the field of the same number. Swapping them would
        /// silently misattribute counts because all four have the same type.
        /// </summary>
        protected byte CountDailyBh1T
        {
            get { return employeeWorkData.CountDailyBh1T; }
            set { employeeWorkData.CountDailyBh1T = value; }
        }

        protected byte CountDailyBh2T
        {
            get { return employeeWorkData.CountDailyBh2T; }
            set { employeeWorkData.CountDailyBh2T = value; }
        }

        protected byte CountDailyBh3T
        {
            get { return employeeWorkData.CountDailyBh3T; }
            set { employeeWorkData.CountDailyBh3T = value; }
        }

        protected byte CountDailyBh4T
        {
            get { return employeeWorkData.CountDailyBh4T; }
            set { employeeWorkData.CountDailyBh4T = value; }
        }

        protected byte CountDailyBimT
        {
            get { return employeeWorkData.CountDailyBimT; }
            set { employeeWorkData.CountDailyBimT = value; }
        }

        protected byte CountDailyEstelajiT
        {
            get { return employeeWorkData.CountDailyEstelajiT; }
            set { employeeWorkData.CountDailyEstelajiT = value; }
        }

        protected byte CountDailyHardWorkT
        {
            get { return employeeWorkData.CountDailyHardWorkT; }
            set { employeeWorkData.CountDailyHardWorkT = value; }
        }

        protected byte CountDailyZayemanT
        {
            get { return employeeWorkData.CountDailyZayemanT; }
            set { employeeWorkData.CountDailyZayemanT = value; }
        }

        protected byte CountDailyEducationalT
        {
            get { return employeeWorkData.CountDailyEducationalT; }
            set { employeeWorkData.CountDailyEducationalT = value; }
        }

        protected byte CountDailySportT
        {
            get { return employeeWorkData.CountDailySportT; }
            set { employeeWorkData.CountDailySportT = value; }
        }

        protected byte CountDailyMarriageT
        {
            get { return employeeWorkData.CountDailyMarriageT; }
            set { employeeWorkData.CountDailyMarriageT = value; }
        }

        protected byte CountDailyDeathT
        {
            get { return employeeWorkData.CountDailyDeathT; }
            set { employeeWorkData.CountDailyDeathT = value; }
        }

        protected byte CountDailyJanbaziT
        {
            get { return employeeWorkData.CountDailyJanbaziT; }
            set { employeeWorkData.CountDailyJanbaziT = value; }
        }

        protected byte CountDailyEncouragementT
        {
            get { return employeeWorkData.CountDailyEncouragementT; }
            set { employeeWorkData.CountDailyEncouragementT = value; }
        }

        protected byte CountDailyOfficialT
        {
            get { return employeeWorkData.CountDailyOfficialT; }
            set { employeeWorkData.CountDailyOfficialT = value; }
        }

        protected byte CountDailyByContractT
        {
            get { return employeeWorkData.CountDailyByContractT; }
            set { employeeWorkData.CountDailyByContractT = value; }
        }

        /// <summary>
        /// CountDailyShOffT and CountDailyBhOffT are counters only; no duration property in this
        /// file pairs with them.
        /// </summary>
        protected byte CountDailyShOffT
        {
            get { return employeeWorkData.CountDailyShOffT; }
            set { employeeWorkData.CountDailyShOffT = value; }
        }

        protected byte CountDailyBhOffT
        {
            get { return employeeWorkData.CountDailyBhOffT; }
            set { employeeWorkData.CountDailyBhOffT = value; }
        }

        /// <summary>
        /// ServiceDelayT and MovajahDelayT follow the same split as the daily totals. Each total
        /// goes through TimeSpan conversion, while its count next to it is stored as it is.
        /// </summary>
        protected int ServiceDelayT
        {
            get { return employeeWorkData.ServiceDelayT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.ServiceDelayT = value.CreateTimeSpanFromSeconds(); }
        }

        protected byte CountServiceDelayT
        {
            get { return employeeWorkData.CountServiceDelayT; }
            set { employeeWorkData.CountServiceDelayT = value; }
        }

        /// <summary>
        /// MovajahDelayT and its count are separate from ServiceDelayT and its count. Writing one
        /// pair leaves the other untouched.
        /// </summary>
        protected int MovajahDelayT
        {
            get { return employeeWorkData.MovajahDelayT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.MovajahDelayT = value.CreateTimeSpanFromSeconds(); }
        }

        protected byte CountMovajahDelayT
        {
            get { return employeeWorkData.CountMovajahDelayT; }
            set { employeeWorkData.CountMovajahDelayT = value; }
        }

        /// <summary>
        /// The three meal totals are read and written as seconds against their own TimeSpan fields,
        /// with their counters declared after all three.
        /// </summary>
        protected int BreakfastHozourT
        {
            get { return employeeWorkData.BreakfastHozourT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.BreakfastHozourT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int LunchHozourT
        {
            get { return employeeWorkData.LunchHozourT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.LunchHozourT = value.CreateTimeSpanFromSeconds(); }
        }

        protected int DinnerHozourT
        {
            get { return employeeWorkData.DinnerHozourT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.DinnerHozourT = value.CreateTimeSpanFromSeconds(); }
        }

        /// <summary>
        /// CountBreakfastT is backed by CountBreakfastHozourT, not by a field named
        /// CountBreakfastT. It therefore pairs with BreakfastHozourT rather than
        /// BreakfastTimeInMorShT. CountLunchT and CountDinnerT likewise map to CountLunchHozourT
        /// and CountDinnerHozourT.
        /// </summary>
        protected byte CountBreakfastT
        {
            get { return employeeWorkData.CountBreakfastHozourT; }
            set { employeeWorkData.CountBreakfastHozourT = value; }
        }

        protected byte CountLunchT
        {
            get { return employeeWorkData.CountLunchHozourT; }
            set { employeeWorkData.CountLunchHozourT = value; }
        }

        protected byte CountDinnerT
        {
            get { return employeeWorkData.CountDinnerHozourT; }
            set { employeeWorkData.CountDinnerHozourT = value; }
        }

        /// <summary>
        /// BreakfastTimeInMorShT and LunchTimeInMorShT use different fields from BreakfastHozourT
        /// and LunchHozourT. Writing one pair leaves the other unchanged. This pair has no counter
        /// and no dinner equivalent in this file.
        /// </summary>
        protected int BreakfastTimeInMorShT
        {
            get { return employeeWorkData.BreakfastTimeInMorShT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.BreakfastTimeInMorShT = value.CreateTimeSpanFromSeconds(); }
        }

        /// <summary>
        /// As with every int-seconds property here, the property cannot express a value above int's
        /// range of about 2.1 billion seconds, even though the TimeSpan field behind it has a
        /// larger range.
        /// </summary>
        protected int LunchTimeInMorShT
        {
            get { return employeeWorkData.LunchTimeInMorShT.CreateSecondsFromTimespan(); }
            set { employeeWorkData.LunchTimeInMorShT = value.CreateTimeSpanFromSeconds(); }
        }

        #endregion Properties
    }

}
