/*
 * Exposes protected int and byte properties on BaseProc that forward every get and set straight to
 * the matching member of employeeWorkData, so procedure code can read and update those values by
 * bare name. Nothing is stored in BaseProc itself: each assignment lands in employeeWorkData at
 * once, and each read returns whatever was last written there, whether through these properties or
 * by any other code holding the same object. employeeWorkData must be assigned before any of these
 * properties is touched, or the access throws a NullReferenceException.
 */
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

// ReSharper disable once CheckNamespace
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    ///<summary>BaseProc base class.</summary>
    public partial class BaseProc : CustomRoutineBase
    {
        #region get and set from employeeWorkData
        /// <summary>
        /// A compound assignment such as DailyBh2T += x runs one get followed by one set, so it
        /// updates employeeWorkData in place. The same holds for every property below.
        /// </summary>
        protected int DailyBh2T { get => employeeWorkData.DailyBh2T; set => employeeWorkData.DailyBh2T = value; }
        protected int DailyBh3T { get => employeeWorkData.DailyBh3T; set => employeeWorkData.DailyBh3T = value; }
        protected int DailyBh4T { get => employeeWorkData.DailyBh4T; set => employeeWorkData.DailyBh4T = value; }
        protected int DailyBimT { get => employeeWorkData.DailyBimT; set => employeeWorkData.DailyBimT = value; }
        protected int DailyEstelajiT { get => employeeWorkData.DailyEstelajiT; set => employeeWorkData.DailyEstelajiT = value; }
        protected int DailyHardWorkT { get => employeeWorkData.DailyHardWorkT; set => employeeWorkData.DailyHardWorkT = value; }
        protected int DailyZayemanT { get => employeeWorkData.DailyZayemanT; set => employeeWorkData.DailyZayemanT = value; }
        protected int DailyEducationalT { get => employeeWorkData.DailyEducationalT; set => employeeWorkData.DailyEducationalT = value; }
        protected int DailySportT { get => employeeWorkData.DailySportT; set => employeeWorkData.DailySportT = value; }
        protected int DailyMarriageT { get => employeeWorkData.DailyMarriageT; set => employeeWorkData.DailyMarriageT = value; }
        protected int DailyDeathT { get => employeeWorkData.DailyDeathT; set => employeeWorkData.DailyDeathT = value; }
        protected int DailyJanbaziT { get => employeeWorkData.DailyJanbaziT; set => employeeWorkData.DailyJanbaziT = value; }
        protected int DailyEncouragementT { get => employeeWorkData.DailyEncouragementT; set => employeeWorkData.DailyEncouragementT = value; }
        protected int DailyOfficialT { get => employeeWorkData.DailyOfficialT; set => employeeWorkData.DailyOfficialT = value; }
        protected int DailyByContractT { get => employeeWorkData.DailyByContractT; set => employeeWorkData.DailyByContractT = value; }
        /// <summary>
        /// The count properties are byte, so each holds only 0 to 255. In an unchecked context,
        /// CountDailyShT++ on 255 wraps to 0, and under checked arithmetic it throws
        /// OverflowException. Assigning an int expression needs an explicit (byte) cast, which
        /// keeps only the low eight bits: for example, (byte)300 gives 44.
        /// </summary>
        protected byte CountDailyShT { get => employeeWorkData.CountDailyShT; set => employeeWorkData.CountDailyShT = value; }
        protected byte CountDailyBh1T { get => employeeWorkData.CountDailyBh1T; set => employeeWorkData.CountDailyBh1T = value; }
        protected byte CountDailyBh2T { get => employeeWorkData.CountDailyBh2T; set => employeeWorkData.CountDailyBh2T = value; }
        protected byte CountDailyBh3T { get => employeeWorkData.CountDailyBh3T; set => employeeWorkData.CountDailyBh3T = value; }
        protected byte CountDailyBh4T { get => employeeWorkData.CountDailyBh4T; set => employeeWorkData.CountDailyBh4T = value; }
        protected byte CountDailyBimT { get => employeeWorkData.CountDailyBimT; set => employeeWorkData.CountDailyBimT = value; }
        protected byte CountDailyEstelajiT { get => employeeWorkData.CountDailyEstelajiT; set => employeeWorkData.CountDailyEstelajiT = value; }
        protected byte CountDailyHardWorkT { get => employeeWorkData.CountDailyHardWorkT; set => employeeWorkData.CountDailyHardWorkT = value; }
        protected byte CountDailyZayemanT { get => employeeWorkData.CountDailyZayemanT; set => employeeWorkData.CountDailyZayemanT = value; }
        protected byte CountDailyEducationalT { get => employeeWorkData.CountDailyEducationalT; set => employeeWorkData.CountDailyEducationalT = value; }
        protected byte CountDailySportT { get => employeeWorkData.CountDailySportT; set => employeeWorkData.CountDailySportT = value; }
        protected byte CountDailyMarriageT { get => employeeWorkData.CountDailyMarriageT; set => employeeWorkData.CountDailyMarriageT = value; }
        protected byte CountDailyDeathT { get => employeeWorkData.CountDailyDeathT; set => employeeWorkData.CountDailyDeathT = value; }
        protected byte CountDailyJanbaziT { get => employeeWorkData.CountDailyJanbaziT; set => employeeWorkData.CountDailyJanbaziT = value; }

        /// <summary>
        /// This is the same pass-through as the single-line properties above; spreading the
        /// accessors over several lines changes nothing about behaviour.
        /// </summary>
        protected byte CountDailyEncouragementT
        {
            get => employeeWorkData.CountDailyEncouragementT;
            set => employeeWorkData.CountDailyEncouragementT = value;
        }
        protected byte CountDailyOfficialT
        {
            get => employeeWorkData.CountDailyOfficialT;
            set => employeeWorkData.CountDailyOfficialT = value;
        }
        protected byte CountDailyByContractT
        {
            get => employeeWorkData.CountDailyByContractT;
            set => employeeWorkData.CountDailyByContractT = value;
        }
        protected byte CountDailyShOffT
        {
            get => employeeWorkData.CountDailyShOffT;
            set => employeeWorkData.CountDailyShOffT = value;
        }
        protected byte CountDailyBhOffT
        {
            get => employeeWorkData.CountDailyBhOffT;
            set => employeeWorkData.CountDailyBhOffT = value;
        }
        /// <summary>
        /// Like the other counters, these two are limited to 0..255 and share their storage with
        /// employeeWorkData rather than holding their own copy.
        /// </summary>
        protected byte CountDailyZa1To30 { get => employeeWorkData.CountDailyZa1To30; set => employeeWorkData.CountDailyZa1To30 = value; }
        protected byte CountDailyBim1To30 { get => employeeWorkData.CountDailyBim1To30; set => employeeWorkData.CountDailyBim1To30 = value; }

        //calculatedMorningShift
        protected int MorShToNullT { get => employeeWorkData.MorShToNullT; set => employeeWorkData.MorShToNullT = value; }
        /// <summary>
        /// These int members share the same backing object, so whichever code writes last decides
        /// the value every later read sees. The order in which procedures assign them therefore
        /// determines the result.
        /// </summary>
        protected int KasrToHourlySh { get => employeeWorkData.KasrToHourlySh; set => employeeWorkData.KasrToHourlySh = value; }
        protected int HourlyShToBh { get => employeeWorkData.HourlyShToBh; set => employeeWorkData.HourlyShToBh = value; }
        protected int EzafeJWithNegativeSh { get => employeeWorkData.EzafeJWithNegativeSh; set => employeeWorkData.EzafeJWithNegativeSh = value; }

        //Special Value From HourlyMovajahDelay
        protected byte CountHourlyMovajahDelayT { get => employeeWorkData.CountHourlyMovajahDelayT; set => employeeWorkData.CountHourlyMovajahDelayT = value; }
        /// <summary>
        /// This is paired with the byte counter above. The counter is limited to 0..255, while this
        /// int and its Valid counterpart are not. All three are separate pass-throughs, so changing
        /// one never adjusts the others, and any relation between them must be kept by the code
        /// that sets them.
        /// </summary>
        protected int HourlyMovajahDelayT { get => employeeWorkData.HourlyMovajahDelayT; set => employeeWorkData.HourlyMovajahDelayT = value; }
        protected int ValidHourlyMovajahDelayT { get => employeeWorkData.ValidHourlyMovajahDelayT; set => employeeWorkData.ValidHourlyMovajahDelayT = value; }

        //Special Value From HourlyServiceDelay
        protected byte CountHourlyServiceDelayT { get => employeeWorkData.CountHourlyServiceDelayT; set => employeeWorkData.CountHourlyServiceDelayT = value; }
        /// <summary>
        /// As with the movajah group, these three service-delay members are independent. Nothing
        /// here keeps the Valid total and the plain total in step with each other or with the
        /// counter.
        /// </summary>
        protected int HourlyServiceDelayT { get => employeeWorkData.HourlyServiceDelayT; set => employeeWorkData.HourlyServiceDelayT = value; }
        protected int ValidHourlyServiceDelayT { get => employeeWorkData.ValidHourlyServiceDelayT; set => employeeWorkData.ValidHourlyServiceDelayT = value; }

        /// <summary>
        /// These are two more int pass-throughs. Like the rest, they throw if employeeWorkData is
        /// null when read or written.
        /// </summary>
        protected int BreakfastHozourT { get => employeeWorkData.BreakfastHozourT; set => employeeWorkData.BreakfastHozourT = value; }
        protected int LunchHozourT { get => employeeWorkData.LunchHozourT; set => employeeWorkData.LunchHozourT = value; }
        #endregion
    }
}
