/*
 * Holds one period's per-category day and hour counts (bytes) and durations (ints) for an hourly
 * and monthly work calculation as plain settable properties, and derives totals and display values
 * from them when they are read. Nothing in the class fills or checks the stored values. Callers
 * set them, and each Sum, Count and ShowFormat property is recomputed from the current stored
 * values on every read. Nothing is cached, so the only order needed is to set the inputs before
 * reading the results. The ShowFormat getters pass a stored or summed duration through
 * DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration and return its int result. Several sums
 * are built on other sums, so changing which fields a base sum adds also changes every sum and
 * display value layered on it.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// A flat holder with no constructor logic. Every stored property starts at zero, so a category
    /// that is never set adds nothing to the totals below.
    /// </summary>
    public class NewCalculationHourlyMonthlyWorkParameter
    {
        #region Disapprove Hour-Days

        /// <summary>
        /// Byte, so 0–255. It is the only member of the Disapprove Hour-Days region and is read
        /// only as the value subtracted in CountDailyWithSalaryMors.
        /// </summary>
        public byte DayCountForNotAnEmployee { get; set; }

        #endregion

        #region Imported Data From Other Sources

        /// <summary>
        /// Byte, capped at 255. It is the starting value of CountDailyWithSalaryMors, from which
        /// DayCountForNotAnEmployee is subtracted.
        /// </summary>
        public byte DayCountForCalenRasmi { get; set; }
        /// <summary>
        /// CountHozour and CountNotHozour are stored only. No derived property in this class reads
        /// either of them.
        /// </summary>
        public byte CountHozour { get; set; }
        public byte CountNotHozour { get; set; }
        /// <summary>
        /// Mam data comes in six numbered slots, each with a byte count and three int durations
        /// (Hourly, ValidHourly, Daily). The hourly Mam counts and raw hourly durations have no sum
        /// property. Only the ValidHourly values, Daily values and Daily counts are totalled below.
        /// </summary>
        public byte CountHourlyMam1T { get; set; }
        public byte CountHourlyMam2T { get; set; }
        public byte CountHourlyMam3T { get; set; }
        public byte CountHourlyMam4T { get; set; }
        public byte CountHourlyMam5T { get; set; }
        public byte CountHourlyMam6T { get; set; }

        /// <summary>
        /// Raw hourly Mam durations feed only their own ShowFormat properties. SumValidHourlyMams
        /// adds the ValidHourly slots, not these.
        /// </summary>
        public int HourlyMam1T { get; set; }
        public int HourlyMam2T { get; set; }
        public int HourlyMam3T { get; set; }
        public int HourlyMam4T { get; set; }
        public int HourlyMam5T { get; set; }
        public int HourlyMam6T { get; set; }


        /// <summary>
        /// Kept separate from the raw HourlyMam slots. Only these values are added in
        /// SumValidHourlyMams, so setting a raw slot alone leaves that total unchanged.
        /// </summary>
        public int ValidHourlyMam1T { get; set; }
        public int ValidHourlyMam2T { get; set; }
        public int ValidHourlyMam3T { get; set; }
        public int ValidHourlyMam4T { get; set; }
        public int ValidHourlyMam5T { get; set; }
        public int ValidHourlyMam6T { get; set; }

        /// <summary>
        /// Totalled by SumDailyMams. These slots are not part of SumDailyMors, which adds only the
        /// non-Mam daily categories further down.
        /// </summary>
        public int DailyMam1T { get; set; }
        public int DailyMam2T { get; set; }
        public int DailyMam3T { get; set; }
        public int DailyMam4T { get; set; }
        public int DailyMam5T { get; set; }
        public int DailyMam6T { get; set; }

        /// <summary>
        /// Added in CountDailyMams. Byte addition in C# produces an int, so six slots at the 255
        /// maximum give 1530 rather than wrapping.
        /// </summary>
        public byte CountDailyMam1T { get; set; }
        public byte CountDailyMam2T { get; set; }
        public byte CountDailyMam3T { get; set; }
        public byte CountDailyMam4T { get; set; }
        public byte CountDailyMam5T { get; set; }
        public byte CountDailyMam6T { get; set; }



        /// <summary>
        /// Nine hourly categories, each with a byte count, a raw duration and a valid duration.
        /// Only the valid durations enter a sum (SumValidHourlyMors). The hourly Bh family has
        /// three slots, while the daily Bh family has four.
        /// </summary>
        public byte CountHourlyJanbaziT { get; set; }
        public byte CountHourlySportT { get; set; }
        public byte CountHourlyWithSalary1T { get; set; }
        public byte CountHourlyWithSalary2T { get; set; }
        public byte CountHourlyBh1T { get; set; }
        public byte CountHourlyBh2T { get; set; }
        public byte CountHourlyBh3T { get; set; }
        public byte CountHourlyEducationalT { get; set; }
        public byte CountHourlyShT { get; set; }

        /// <summary>
        /// Raw hourly durations are shown through their ShowFormat properties but are not added
        /// into any total here.
        /// </summary>
        public int HourlyJanbaziT { get; set; }
        public int HourlySportT { get; set; }
        public int HourlyWithSalary1T { get; set; }
        public int HourlyWithSalary2T { get; set; }
        public int HourlyBh1T { get; set; }
        public int HourlyBh2T { get; set; }
        public int HourlyBh3T { get; set; }
        public int HourlyEducationalT { get; set; }
        public int HourlyShT { get; set; }


        /// <summary>
        /// These nine values are exactly the terms of SumValidHourlyMors. Bh1–Bh3 are also grouped
        /// into SumValidHourlyBhMors, and the remaining six make up SumValidHourlyWithSalaryMors by
        /// subtraction.
        /// </summary>
        public int ValidHourlyJanbaziT { get; set; }
        public int ValidHourlySportT { get; set; }
        public int ValidHourlyWithSalary1T { get; set; }
        public int ValidHourlyWithSalary2T { get; set; }
        public int ValidHourlyBh1T { get; set; }
        public int ValidHourlyBh2T { get; set; }
        public int ValidHourlyBh3T { get; set; }
        public int ValidHourlyEducationalT { get; set; }
        public int ValidHourlyShT { get; set; }

        /// <summary>
        /// Seventeen daily durations, counting the groups below. All seventeen are added in
        /// SumDailyMors. Bh1–Bh4, Bim and Zayeman form SumDailyBhAndBimAndZayemanMors, and the
        /// other eleven form SumDailyWithSalaryMors.
        /// </summary>
        public int DailyShT { get; set; }
        public int DailyBh1T { get; set; }
        public int DailyBh2T { get; set; }
        public int DailyBh3T { get; set; }
        public int DailyBh4T { get; set; }
        public int DailyBimT { get; set; }
        public int DailyEstelajiT { get; set; }
        public int DailyHardWorkT { get; set; }
        public int DailyZayemanT { get; set; }
        public int DailyEducationalT { get; set; }
        public int DailySportT { get; set; }

        /// <summary>
        /// Marriage and Death belong to the eleven with-salary terms, so they count in both
        /// SumDailyMors and SumDailyWithSalaryMors.
        /// </summary>
        public int DailyMarriageT { get; set; }
        public int DailyDeathT { get; set; }

        /// <summary>
        /// Janbazi and Encouragement are also among the with-salary daily terms. The daily Janbazi
        /// value is kept separate from HourlyJanbaziT and ValidHourlyJanbaziT.
        /// </summary>
        public int DailyJanbaziT { get; set; }
        public int DailyEncouragementT { get; set; }


        /// <summary>
        /// Official and ByContract are the last with-salary daily terms. A value set here is
        /// counted in SumDailyMors and in SumDailyWithSalaryMors.
        /// </summary>
        public int DailyOfficialT { get; set; }
        public int DailyByContractT { get; set; }


        /// <summary>
        /// These daily counts mirror the seventeen daily durations and are grouped the same way.
        /// All are added in CountDailyMors, and Bh1–Bh4, Bim and Zayeman are also added in
        /// CountDailyBhAndBimAndZayemanMors.
        /// </summary>
        public byte CountDailyShT { get; set; }
        public byte CountDailyBh1T { get; set; }
        public byte CountDailyBh2T { get; set; }
        public byte CountDailyBh3T { get; set; }
        public byte CountDailyBh4T { get; set; }
        public byte CountDailyBimT { get; set; }
        public byte CountDailyEstelajiT { get; set; }
        public byte CountDailyHardWorkT { get; set; }
        public byte CountDailyZayemanT { get; set; }
        public byte CountDailyEducationalT { get; set; }
        public byte CountDailySportT { get; set; }

        public byte CountDailyMarriageT { get; set; }
        public byte CountDailyDeathT { get; set; }

        public byte CountDailyJanbaziT { get; set; }
        public byte CountDailyEncouragementT { get; set; }

        public byte CountDailyOfficialT { get; set; }
        public byte CountDailyByContractT { get; set; }

        /// <summary>
        /// These two counts have no matching duration field. No derived property reads them, so
        /// they stay out of CountDailyMors and CountDailyBhMors.
        /// </summary>
        public byte CountDailyShOffT { get; set; }
        public byte CountDailyBhOffT { get; set; }

        /// <summary>
        /// The two delay counts are added in CountMovajahDelay. Their durations below are added in
        /// SumMovajahDelay.
        /// </summary>
        public byte CountHourlyMovajahDelayT { get; set; }
        public byte CountHourlyServiceDelayT { get; set; }

        public int HourlyMovajahDelayT { get; set; }
        public int HourlyServiceDelayT { get; set; }

        /// <summary>
        /// Each meal has three parallel int durations (Hozour, TimeInMorSh, TimeInValidMorSh) and a
        /// byte count. None of them enters any sum here. Each int duration has a ShowFormat
        /// counterpart, but the counts do not.
        /// </summary>
        public int BreakfastHozourT { get; set; }
        public int LunchHozourT { get; set; }
        public int DinnerHozourT { get; set; }

        public byte CountBreakfastT { get; set; }
        public byte CountLunchT { get; set; }
        public byte CountDinnerT { get; set; }

        public int BreakfastTimeInMorShT { get; set; }
        public int LunchTimeInMorShT { get; set; }
        public int DinnerTimeInMorShT { get; set; }

        public int BreakfastTimeInValidMorShT { get; set; }
        public int LunchTimeInValidMorShT { get; set; }
        public int DinnerTimeInValidMorShT { get; set; }

        /// <summary>
        /// Stored only. This count is not part of CountMovajahDelay, which adds just the Movajah
        /// and Service delay counts.
        /// </summary>
        public byte CountServiceT { get; set; }
        #endregion

        /// <summary>
        /// Generic slots. Timer1–Timer9 each have a ShowFormat property. Counter1–Counter9 below
        /// have none and are not read by any derived property.
        /// </summary>
        public int Timer1 { get; set; }
        public int Timer2 { get; set; }
        public int Timer3 { get; set; }
        public int Timer4 { get; set; }
        public int Timer5 { get; set; }
        public int Timer6 { get; set; }
        public int Timer7 { get; set; }
        public int Timer8 { get; set; }
        public int Timer9 { get; set; }

        public int Counter1 { get; set; }
        public int Counter2 { get; set; }
        public int Counter3 { get; set; }
        public int Counter4 { get; set; }
        public int Counter5 { get; set; }
        public int Counter6 { get; set; }
        public int Counter7 { get; set; }
        public int Counter8 { get; set; }
        public int Counter9 { get; set; }


        /// <summary>
        /// PhysicalHozourT and the values that follow are stored results. None of them is derived
        /// from the category fields in this class, so they do not update when those inputs change.
        /// </summary>
        public int PhysicalHozourT { get; set; }
        /// <summary>
        /// Nakhales is a byte count paired with the int NakhalesTime. Only the time value has a
        /// ShowFormat property.
        /// </summary>
        public byte Nakhales { get; set; }//بعد از اعمال کنترل بودن و نداشتن فرآیند تایید نشده
        public int NakhalesTime { get; set; }//بعد از اعمال کنترل بودن  و نداشتن فرآیند تایید نشده

        /// <summary>
        /// TotalWorkT, KasrMovazaf and MazadWork are not linked by any code here. Nothing keeps
        /// them consistent with one another or with the sums below.
        /// </summary>
        public int TotalWorkT { get; set; }
        public int KasrMovazaf { get; set; }
        public int MazadWork { get; set; }

        #region Sum and CountLess
        /// <summary>
        /// Adds all seventeen daily durations, so it always equals SumDailyWithSalaryMors +
        /// SumDailyBhAndBimAndZayemanMors. Example: DailyShT = 480 and DailyBh1T = 120, with all
        /// others 0, gives 600 here, 480 in the with-salary sum and 120 in the Bh/Bim/Zayeman sum.
        /// </summary>
        public int SumDailyMors
        {
            get
            {
                return DailyShT + DailyZayemanT + DailyBh1T +
                       DailyBh2T + DailyBh3T + DailyBh4T +
                       DailyBimT + DailyEstelajiT + DailyHardWorkT +
                       DailyEducationalT + DailySportT + DailyMarriageT +
                       DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT +
                       DailyByContractT;
            }
        }


        /// <summary>
        /// Covers the four daily Bh slots. SumDailyBhAndBimAndZayemanMors reuses this sum, so a
        /// change here also flows into that total and its ShowFormat.
        /// </summary>
        public int SumDailyBhMors
        {
            get { return DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T; }
        }

        /// <summary>
        /// Built from SumDailyBhMors plus Bim and Zayeman. Example: Bh2 = 60, Bim = 240 and Zayeman
        /// = 0 gives 300.
        /// </summary>
        public int SumDailyBhAndBimAndZayemanMors
        {
            get { return SumDailyBhMors + DailyBimT + DailyZayemanT; }
        }

        /// <summary>
        /// Lists the eleven daily terms that SumDailyMors has beyond Bh1–Bh4, Bim and Zayeman. A
        /// new daily category has to be added here and in SumDailyMors to keep the two consistent.
        /// </summary>
        public int SumDailyWithSalaryMors
        {
            get
            {
                return DailyShT + DailyEstelajiT + DailyHardWorkT +
                       DailyEducationalT + DailySportT + DailyMarriageT +
                       DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT +
                       DailyByContractT;
            }
        }

        /// <summary>
        /// Adds the nine valid hourly durations, including the three Bh slots. Raw HourlyXxxT
        /// values never enter this total.
        /// </summary>
        public int SumValidHourlyMors
        {
            get
            {
                return
                    ValidHourlyJanbaziT + ValidHourlySportT +
                    ValidHourlyWithSalary1T + ValidHourlyWithSalary2T + ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T +
                    ValidHourlyEducationalT + ValidHourlyShT;
            }
        }

        /// <summary>
        /// Three slots only, because the hourly Bh family has no fourth field. It is subtracted in
        /// SumValidHourlyWithSalaryMors.
        /// </summary>
        public int SumValidHourlyBhMors
        {
            get { return ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T; }
        }

        /// <summary>
        /// Derived by subtraction rather than by listing the six remaining terms. Any field added
        /// to SumValidHourlyMors but not to SumValidHourlyBhMors therefore counts as with-salary.
        /// Example: ValidHourlyShT = 60, ValidHourlyBh2T = 30 and ValidHourlySportT = 15 give a
        /// total of 105, a Bh sum of 30, and a result of 75.
        /// </summary>
        public int SumValidHourlyWithSalaryMors
        {
            get
            {
                return SumValidHourlyMors - SumValidHourlyBhMors;
            }
        }

        /// <summary>
        /// Adds the Movajah and Service delay durations. Example: 25 + 10 gives 35.
        /// </summary>
        public int SumMovajahDelay
        {
            get
            {
                return HourlyMovajahDelayT + HourlyServiceDelayT;
            }
        }

        /// <summary>
        /// Adds the six daily Mam counts. Byte operands promote to int, so the total can exceed
        /// 255.
        /// </summary>
        public int CountDailyMams
        {
            get
            {
                return CountDailyMam1T + CountDailyMam2T + CountDailyMam3T + CountDailyMam4T + CountDailyMam5T + CountDailyMam6T;
            }
        }

        /// <summary>
        /// Adds the six daily Mam durations. Raw and valid hourly Mam durations are not included.
        /// </summary>
        public int SumDailyMams
        {
            get
            {
                return DailyMam1T + DailyMam2T + DailyMam3T + DailyMam4T + DailyMam5T + DailyMam6T;
            }
        }

        /// <summary>
        /// Adds only the six valid hourly Mam slots, leaving the raw HourlyMam values out.
        /// </summary>
        public int SumValidHourlyMams
        {
            get
            {
                return ValidHourlyMam1T + ValidHourlyMam2T + ValidHourlyMam3T + ValidHourlyMam4T + ValidHourlyMam5T + ValidHourlyMam6T;
            }
        }

        /// <summary>
        /// A day difference, not a sum of the with-salary daily counts. Byte operands promote to
        /// int, so the result can go negative instead of wrapping. Examples: 30 − 4 gives 26, and
        /// 20 − 25 gives −5.
        /// </summary>
        public int CountDailyWithSalaryMors
        {
            get
            {
                return DayCountForCalenRasmi - DayCountForNotAnEmployee;
            }
        }

        /// <summary>
        /// Adds all seventeen daily counts, leaving out the two Off counts. The maximum is 17 × 255
        /// = 4335, well within int.
        /// </summary>
        public int CountDailyMors
        {
            get
            {
                return CountDailyShT + CountDailyBh1T +
                       CountDailyBh2T + CountDailyBh3T + CountDailyBh4T +
                       CountDailyBimT + CountDailyEstelajiT + CountDailyHardWorkT +
                       CountDailyZayemanT + CountDailyEducationalT + CountDailySportT + CountDailyMarriageT +
                       CountDailyDeathT + CountDailyJanbaziT + CountDailyEncouragementT + CountDailyOfficialT +
                       CountDailyByContractT;
            }
        }

        /// <summary>
        /// Four daily Bh counts. This sum is reused by CountDailyBhAndBimAndZayemanMors.
        /// </summary>
        public int CountDailyBhMors
        {
            get { return CountDailyBh1T + CountDailyBh2T + CountDailyBh3T + CountDailyBh4T; }
        }

        /// <summary>
        /// Mirrors SumDailyBhAndBimAndZayemanMors on counts. Example: Bh1 = 2, Bim = 3 and Zayeman
        /// = 1 gives 6.
        /// </summary>
        public int CountDailyBhAndBimAndZayemanMors
        {
            get { return CountDailyBhMors + CountDailyBimT + CountDailyZayemanT; }
        }

        /// <summary>
        /// Adds the two delay counts, matching how SumMovajahDelay adds the two delay durations.
        /// </summary>
        public int CountMovajahDelay
        {
            get { return CountHourlyMovajahDelayT + CountHourlyServiceDelayT; }
        }

        #endregion

        #region ShowFormat

        /// <summary>
        /// Each ShowFormat getter reads its source at call time and passes it unchanged to
        /// ConvertMinutesToTimeDuration. The result is not stored, and there are no setters, so
        /// these properties are read-only views of the current values.
        /// </summary>
        public int HourlyMam1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMam1T))); }
        }

        public int HourlyMam2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMam2T))); }
        }

        public int HourlyMam3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMam3T))); }
        }

        public int HourlyMam4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMam4T))); }
        }

        public int HourlyMam5TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMam5T))); }
        }

        public int HourlyMam6TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMam6T))); }
        }

        /// <summary>
        /// The valid hourly Mam display values convert the ValidHourly slots, not the raw HourlyMam
        /// ones, so the two sets can differ for the same slot.
        /// </summary>
        public int ValidHourlyMam1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyMam1T))); }
        }

        public int ValidHourlyMam2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyMam2T))); }
        }

        public int ValidHourlyMam3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyMam3T))); }
        }

        public int ValidHourlyMam4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyMam4T))); }
        }

        public int ValidHourlyMam5TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyMam5T))); }
        }

        public int ValidHourlyMam6TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyMam6T))); }
        }

        /// <summary>
        /// Daily Mam display values. Each converts its own slot, and SumDailyMamsShowFormat
        /// converts their raw total.
        /// </summary>
        public int DailyMam1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMam1T))); }
        }

        public int DailyMam2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMam2T))); }
        }

        public int DailyMam3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMam3T))); }
        }

        public int DailyMam4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMam4T))); }
        }

        public int DailyMam5TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMam5T))); }
        }

        public int DailyMam6TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMam6T))); }
        }

        /// <summary>
        /// Display values for the raw hourly categories. These are the only place the raw hourly
        /// durations are read in this class.
        /// </summary>
        public int HourlyJanbaziTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyJanbaziT))); }
        }

        public int HourlySportTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlySportT))); }
        }

        public int HourlyWithSalary1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyWithSalary1T))); }
        }

        public int HourlyWithSalary2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyWithSalary2T))); }
        }

        public int HourlyBh1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyBh1T))); }
        }

        public int HourlyBh2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyBh2T))); }
        }

        public int HourlyBh3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyBh3T))); }
        }

        public int HourlyEducationalTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyEducationalT))); }
        }

        public int HourlyShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyShT))); }
        }

        /// <summary>
        /// Display values for the nine valid hourly categories that make up SumValidHourlyMors.
        /// </summary>
        public int ValidHourlyJanbaziTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyJanbaziT))); }
        }

        public int ValidHourlySportTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlySportT))); }
        }

        public int ValidHourlyWithSalary1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyWithSalary1T))); }
        }

        public int ValidHourlyWithSalary2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyWithSalary2T))); }
        }

        public int ValidHourlyBh1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyBh1T))); }
        }

        public int ValidHourlyBh2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyBh2T))); }
        }

        public int ValidHourlyBh3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyBh3T))); }
        }

        public int ValidHourlyEducationalTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyEducationalT))); }
        }

        public int ValidHourlyShTShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((ValidHourlyShT)); }
        }

        /// <summary>
        /// Display values for the seventeen daily categories, in the same set covered by
        /// SumDailyMors.
        /// </summary>
        public int DailyShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyShT))); }
        }

        public int DailyBh1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyBh1T))); }
        }

        public int DailyBh2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyBh2T))); }
        }

        public int DailyBh3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyBh3T))); }
        }

        public int DailyBh4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyBh4T))); }
        }

        public int DailyBimTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyBimT))); }
        }

        public int DailyEstelajiTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEstelajiT)); }
        }

        public int DailyHardWorkTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyHardWorkT))); }
        }

        public int DailyZayemanTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyZayemanT))); }
        }

        public int DailyEducationalTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyEducationalT))); }
        }

        public int DailySportTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailySportT))); }
        }

        public int DailyMarriageTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyMarriageT))); }
        }

        public int DailyDeathTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyDeathT))); }
        }

        public int DailyJanbaziTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyJanbaziT))); }
        }

        public int DailyEncouragementTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEncouragementT)); }
        }

        public int DailyOfficialTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyOfficialT))); }
        }

        public int DailyByContractTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DailyByContractT))); }
        }

        /// <summary>
        /// Display values for the two delay durations that SumMovajahDelay adds.
        /// </summary>
        public int HourlyMovajahDelayTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyMovajahDelayT))); }
        }

        public int HourlyServiceDelayTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((HourlyServiceDelayT))); }
        }

        /// <summary>
        /// Meal display values. The meal counts have no display counterpart.
        /// </summary>
        public int BreakfastHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((BreakfastHozourT))); }
        }

        public int LunchHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((LunchHozourT))); }
        }

        public int DinnerHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DinnerHozourT))); }
        }

        public int BreakfastTimeInMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((BreakfastTimeInMorShT))); }
        }

        public int LunchTimeInMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((LunchTimeInMorShT))); }
        }

        public int DinnerTimeInMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DinnerTimeInMorShT))); }
        }

        public int BreakfastTimeInValidMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((BreakfastTimeInValidMorShT))); }
        }

        public int LunchTimeInValidMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((LunchTimeInValidMorShT))); }
        }

        public int DinnerTimeInValidMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((DinnerTimeInValidMorShT))); }
        }

        /// <summary>
        /// Timer display values. Counter1–Counter9 have none, so they are read only as raw ints.
        /// </summary>
        public int Timer1ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer1))); }
        }

        public int Timer2ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer2))); }
        }

        public int Timer3ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer3))); }
        }

        public int Timer4ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer4))); }
        }

        public int Timer5ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer5))); }
        }

        public int Timer6ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer6))); }
        }

        public int Timer7ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer7))); }
        }

        public int Timer8ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer8))); }
        }

        public int Timer9ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((Timer9))); }
        }

        /// <summary>
        /// Display values for the stored results, which are converted as set and not recomputed
        /// from the category fields.
        /// </summary>
        public int PhysicalHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((PhysicalHozourT))); }
        }

        public int NakhalesTimeShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((NakhalesTime))); }
        }

        public int TotalWorkTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((TotalWorkT))); }
        }

        public int KasrMovazafShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((KasrMovazaf)); }
        }

        public int MazadWorkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((MazadWork)); }
        }

        /// <summary>
        /// Converts the summed total in a single call. It is not computed by adding the per-field
        /// ShowFormat values.
        /// </summary>
        public int SumDailyMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((SumDailyMors))); }
        }

        public int SumDailyBhMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((SumDailyBhMors))); }
        }

        /// <summary>
        /// Converts the Bh/Bim/Zayeman total, so it changes whenever SumDailyBhMors, DailyBimT or
        /// DailyZayemanT changes.
        /// </summary>
        public int SumDailyBhAndBimAndZayemanMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((SumDailyBhAndBimAndZayemanMors))); }
        }

        public int SumDailyWithSalaryMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((SumDailyWithSalaryMors))); }
        }

        public int SumValidHourlyMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMors)); }
        }

        public int SumValidHourlyBhMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyBhMors)); }
        }

        /// <summary>
        /// Converts the result of the subtraction in SumValidHourlyWithSalaryMors, so it follows
        /// any change to either of the two sums involved.
        /// </summary>
        public int SumValidHourlyWithSalaryMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((SumValidHourlyWithSalaryMors))); }
        }

        /// <summary>
        /// Converts the total of the six daily Mam durations in one call.
        /// </summary>
        public int SumDailyMamsShowFormat
        {
            get
            {
                return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMams));
            }
        }

        /// <summary>
        /// Converts the valid hourly Mam total. Raw HourlyMam slots do not affect it.
        /// </summary>
        public int SumValidHourlyMamsShowFormat
        {
            get
            {
                return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMams));
            }
        }

        /// <summary>
        /// Converts the combined delay total from SumMovajahDelay, not either delay alone.
        /// </summary>
        public int SumMovajahDelayShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((SumMovajahDelay))); }
        }
        #endregion
    }
}
