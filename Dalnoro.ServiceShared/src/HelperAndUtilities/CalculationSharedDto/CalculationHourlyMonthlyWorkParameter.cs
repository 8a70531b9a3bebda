/*
 * Holds one employee's monthly attendance and leave figures as a plain mutable container: int
 * members carry durations in minutes, byte members carry day or occurrence counts, and Counter1 to
 * Counter9 are int values with no display form. A caller fills the settable properties in any
 * order and then reads the computed totals, which are recomputed from the current property values
 * on every get, so nothing is cached and no call order is required. Leave is tracked in a daily
 * family and an hourly family, and each family splits into a Bh group and a with-salary group;
 * some group totals list their members and others are derived by subtraction. Every ShowFormat
 * getter hands one minute value or one total to
 * DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration and returns its int result unchanged.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Helpers;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Holds one employee's monthly figures. Int fields hold minutes, byte fields hold day or
    /// occurrence counts, and the ShowFormat properties pass the minutes through MinuteToHour for
    /// display. Nothing is validated, so any value set is kept as given, including negative
    /// minutes.
    /// </summary>
    public class CalculationHourlyMonthlyWorkParameter
    {
        #region Declaration Variables

        /// <summary>
        /// Byte counts cap each field at 255. Assigning a larger int needs an explicit cast, which
        /// wraps the value in an unchecked context, so the range has to be enforced by whoever
        /// fills this object.
        /// </summary>
        private byte dayCountForNotAnEmployee;
        /// <summary>
        /// Only its own property writes this field, and no total or ShowFormat reads it or
        /// DayCountForNotAnEmployee, so changing either affects nothing else in this class.
        /// </summary>
        private byte dayCountForCalenRasmi;
        /// <summary>
        /// CountHozour and CountNotHozour take part in no total here; they are only stored and read
        /// back through their properties.
        /// </summary>
        private byte countHozour;
        private byte countNotHozour;
        /// <summary>
        /// The six hourly Mam counts appear in no sum, because CountDailyMams adds only the daily
        /// Mam counts declared further down.
        /// </summary>
        private byte countHourlyMam1T;
        private byte countHourlyMam2T;
        private byte countHourlyMam3T;
        private byte countHourlyMam4T;
        private byte countHourlyMam5T;
        private byte countHourlyMam6T;
        /// <summary>
        /// Raw hourly Mam minutes. Each one has a ShowFormat, but SumValidHourlyMams reads only the
        /// Valid fields below, so these six never enter a total.
        /// </summary>
        private int hourlyMam1T;
        private int hourlyMam2T;
        private int hourlyMam3T;
        private int hourlyMam4T;
        private int hourlyMam5T;
        private int hourlyMam6T;
        /// <summary>
        /// Valid hourly Mam minutes, the only hourly Mam values that SumValidHourlyMams adds
        /// together.
        /// </summary>
        private int validHourlyMam1T;
        private int validHourlyMam2T;
        private int validHourlyMam3T;
        private int validHourlyMam4T;
        private int validHourlyMam5T;
        private int validHourlyMam6T;
        /// <summary>
        /// Daily Mam minutes are summed by SumDailyMams. SumDailyMors lists no Mam field, so Mam
        /// time stays out of the seventeen-kind daily total.
        /// </summary>
        private int dailyMam1T;
        private int dailyMam2T;
        private int dailyMam3T;
        private int dailyMam4T;
        private int dailyMam5T;
        private int dailyMam6T;
        /// <summary>
        /// Day counts that pair one to one with the six daily Mam minute fields above and are added
        /// by CountDailyMams.
        /// </summary>
        private byte countDailyMam1T;
        private byte countDailyMam2T;
        private byte countDailyMam3T;
        private byte countDailyMam4T;
        private byte countDailyMam5T;
        private byte countDailyMam6T;
        /// <summary>
        /// Counts for the nine non-Mam hourly kinds. No total in this class reads them, so they are
        /// shown only through their own properties.
        /// </summary>
        private byte countHourlyJanbaziT;
        private byte countHourlySportT;
        private byte countHourlyWithSalary1T;
        private byte countHourlyWithSalary2T;
        private byte countHourlyBh1T;
        private byte countHourlyBh2T;
        private byte countHourlyBh3T;
        private byte countHourlyEducationalT;
        private byte countHourlyShT;
        /// <summary>
        /// Raw minutes for the nine non-Mam hourly kinds. Each is displayed on its own, and every
        /// hourly sum uses the Valid fields instead of these.
        /// </summary>
        private int hourlyJanbaziT;
        private int hourlySportT;
        private int hourlyWithSalary1T;
        private int hourlyWithSalary2T;
        private int hourlyBh1T;
        private int hourlyBh2T;
        private int hourlyBh3T;
        private int hourlyEducationalT;
        private int hourlyShT;
        /// <summary>
        /// All nine feed SumValidHourlyMors. Bh1 to Bh3 also feed SumValidHourlyBhMors, while the
        /// other six reach SumValidHourlyWithSalaryMors only through the subtraction there.
        /// </summary>
        private int validHourlyJanbaziT;
        private int validHourlySportT;
        private int validHourlyWithSalary1T;
        private int validHourlyWithSalary2T;
        private int validHourlyBh1T;
        private int validHourlyBh2T;
        private int validHourlyBh3T;
        private int validHourlyEducationalT;
        private int validHourlyShT;
        /// <summary>
        /// Seventeen daily kinds, all added by SumDailyMors. Bh1 to Bh4, Bim and Zayeman form one
        /// group and the other eleven form the with-salary group, and each field is listed in
        /// exactly one of the two group sums.
        /// </summary>
        private int dailyShT;
        private int dailyBh1T;
        private int dailyBh2T;
        private int dailyBh3T;
        private int dailyBh4T;
        private int dailyBimT;
        private int dailyEstelajiT;
        private int dailyHardWorkT;
        private int dailyZayemanT;
        private int dailyEducationalT;
        private int dailySportT;
        private int dailyMarriageT;
        private int dailyDeathT;
        private int dailyJanbaziT;
        private int dailyEncouragementT;
        private int dailyOfficialT;
        private int dailyByContractT;
        /// <summary>
        /// The first seventeen count fields here mirror the seventeen daily minute fields one to
        /// one and feed CountDailyMors with the same Bh, Bim and Zayeman grouping.
        /// </summary>
        private byte countDailyShT;
        private byte countDailyBh1T;
        private byte countDailyBh2T;
        private byte countDailyBh3T;
        private byte countDailyBh4T;
        private byte countDailyBimT;
        private byte countDailyEstelajiT;
        private byte countDailyHardWorkT;
        private byte countDailyZayemanT;
        private byte countDailyEducationalT;
        private byte countDailySportT;
        private byte countDailyMarriageT;
        private byte countDailyDeathT;
        private byte countDailyJanbaziT;
        private byte countDailyEncouragementT;
        private byte countDailyOfficialT;
        private byte countDailyByContractT;
        /// <summary>
        /// These two Off counts have no minute counterpart, no ShowFormat, and are left out of
        /// CountDailyMors and every other total.
        /// </summary>
        private byte countDailyShOffT;
        private byte countDailyBhOffT;
        /// <summary>
        /// The two delay counts are added only by CountMovajahDelay.
        /// </summary>
        private byte countHourlyMovajahDelayT;
        private byte countHourlyServiceDelayT;
        /// <summary>
        /// The two delay minute values are added only by SumMovajahDelay, and each also has its own
        /// ShowFormat.
        /// </summary>
        private int hourlyMovajahDelayT;
        private int hourlyServiceDelayT;
        /// <summary>
        /// Meal presence minutes are displayed one by one and never summed.
        /// </summary>
        private int breakfastHozourT;
        private int lunchHozourT;
        private int dinnerHozourT;
        /// <summary>
        /// Meal counts have neither a ShowFormat nor a total, so they are read only through their
        /// properties.
        /// </summary>
        private byte countBreakfastT;
        private byte countLunchT;
        private byte countDinnerT;
        /// <summary>
        /// Three meal minute values for the plain case; each has its own ShowFormat and none is
        /// summed.
        /// </summary>
        private int breakfastTimeInMorShT;
        private int lunchTimeInMorShT;
        private int dinnerTimeInMorShT;
        /// <summary>
        /// The Valid counterparts of the three meal values above. They are stored and displayed
        /// independently, so nothing keeps them related to the plain ones.
        /// </summary>
        private int breakfastTimeInValidMorShT;
        private int lunchTimeInValidMorShT;
        private int dinnerTimeInValidMorShT;
        /// <summary>
        /// Stored count with no total and no display conversion.
        /// </summary>
        private byte countServiceT;
        /// <summary>
        /// Nine generic minute slots. Each has a ShowFormat, but no sum or other member reads them.
        /// </summary>
        private int timer1;
        private int timer2;
        private int timer3;
        private int timer4;
        private int timer5;
        private int timer6;
        private int timer7;
        private int timer8;
        private int timer9;
        /// <summary>
        /// Nine int slots with no ShowFormat. Unlike the byte counts they are int, so they are not
        /// capped at 255.
        /// </summary>
        private int counter1;
        private int counter2;
        private int counter3;
        private int counter4;
        private int counter5;
        private int counter6;
        private int counter7;
        private int counter8;
        private int counter9;
        /// <summary>
        /// Minutes that are displayed through PhysicalHozourTShowFormat and appear in no total.
        /// </summary>
        private int physicalHozourT;
        /// <summary>
        /// This is a byte, unlike the int NakhalesTime beside it, so it has no ShowFormat.
        /// </summary>
        private byte nakhales;
        private int nakhalesTime;
        /// <summary>
        /// TotalWorkT, KasrMovazaf and MazadWork are set from outside and never derived from the
        /// leave or presence fields here, so changing those fields leaves these three as they were.
        /// </summary>
        private int totalWorkT;
        private int kasrMovazaf;
        private int mazadWork;

        #endregion

        #region Show Container

        /// <summary>
        /// Total minutes of all seventeen daily leave kinds. It always equals
        /// SumDailyBhAndBimAndZayemanMors plus SumDailyWithSalaryMors, so add any new daily kind to
        /// this sum and to exactly one of those two groups.
        /// </summary>
        public int SumDailyMors
        {
            // Each operand goes through its property getter. With every field at zero the result
            // is 0, and DailyShT of 480 with the rest at zero gives 480.
            get
            {
                // The addition is in int, so a very large total wraps around unless checked
                // arithmetic is enabled for the build.
                return DailyShT + DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T +
                       DailyBimT + DailyEstelajiT + DailyHardWorkT + DailyZayemanT +
                       DailyEducationalT + DailySportT + DailyMarriageT + DailyDeathT +
                       DailyJanbaziT + DailyEncouragementT + DailyOfficialT + DailyByContractT;
            }
        }

        /// <summary>
        /// Adds the four daily Bh kinds. SumDailyBhAndBimAndZayemanMors is built on it, so a Bh
        /// field added here moves into that larger group as well.
        /// </summary>
        public int SumDailyBhMors
        {
            // Example: 120, 240, 0 and 240 give 600.
            get { return DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T; }
        }

        /// <summary>
        /// This group is the complement of SumDailyWithSalaryMors within SumDailyMors. For example,
        /// Bh totals of 600, Bim 120 and Zayeman 0 give 720.
        /// </summary>
        public int SumDailyBhAndBimAndZayemanMors
        {
            // Reuses SumDailyBhMors instead of repeating the four Bh fields, so the two sums
            // cannot disagree about which Bh kinds count.
            get { return SumDailyBhMors + DailyBimT + DailyZayemanT; }
        }

        /// <summary>
        /// Lists the kinds explicitly rather than subtracting from SumDailyMors, so it must be kept
        /// in step with the BhAndBimAndZayeman group by hand. Example: Sh 480 plus Official 240,
        /// with every other kind at 0, gives 720.
        /// </summary>
        public int SumDailyWithSalaryMors
        {
            // Eleven kinds are listed here. With the six in the Bh, Bim and Zayeman group that
            // makes the seventeen in SumDailyMors (11 + 6 = 17).
            get
            {
                // Bh1 to Bh4, Bim and Zayeman are the only daily kinds absent here; every other
                // daily minute field appears once.
                return DailyShT + DailyEstelajiT + DailyHardWorkT + DailyEducationalT +
                       DailySportT + DailyMarriageT + DailyDeathT + DailyJanbaziT +
                       DailyEncouragementT + DailyOfficialT + DailyByContractT;
            }
        }

        /// <summary>
        /// Sums only the Valid hourly figures. The raw Hourly values and all Mam figures are left
        /// out.
        /// </summary>
        public int SumValidHourlyMors
        {
            // Nothing constrains the parts to be non-negative, so a negative Valid value lowers
            // this total below the sum of the positive parts.
            get
            {
                // Nine Valid kinds are added: three Bh and six others.
                return ValidHourlyJanbaziT + ValidHourlySportT +
                       ValidHourlyWithSalary1T + ValidHourlyWithSalary2T +
                       ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T +
                       ValidHourlyEducationalT + ValidHourlyShT;
            }
        }

        /// <summary>
        /// The hourly Bh group has three members, while the daily Bh group in SumDailyBhMors has
        /// four.
        /// </summary>
        public int SumValidHourlyBhMors
        {
            // Example: 60, 120 and 0 give 180.
            get { return ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T; }
        }

        /// <summary>
        /// Derived by subtraction, so it covers whatever is in SumValidHourlyMors but not in the Bh
        /// group: Janbazi, Sport, WithSalary1/2, Educational and Sh. For example, a total of 900
        /// with 300 in Bh gives 600. Adding a Bh kind to the first sum without adding it to
        /// SumValidHourlyBhMors would count it as with-salary.
        /// </summary>
        public int SumValidHourlyWithSalaryMors
        {
            // Both operands are recomputed on each call. When all three Valid Bh values are zero,
            // the result equals SumValidHourlyMors.
            get { return SumValidHourlyMors - SumValidHourlyBhMors; }
        }

        /// <summary>
        /// Delay total in minutes, converted for display by SumMovajahDelayShowFormat.
        /// </summary>
        public int SumMovajahDelay
        {
            // Example: 15 minutes of Movajah delay and 20 of service delay give 35.
            get { return HourlyMovajahDelayT + HourlyServiceDelayT; }
        }

        /// <summary>
        /// The byte counts are promoted to int before adding, so six counts of 255 give 1530 with
        /// no byte overflow. The same promotion applies to every Count sum below.
        /// </summary>
        public int CountDailyMams
        {
            // The six CountHourlyMam fields are not added here; only the daily Mam counts are.
            get
            {
                // Example: 2, 1 and 0 for the first three with the rest at zero give 3.
                return CountDailyMam1T + CountDailyMam2T + CountDailyMam3T +
                       CountDailyMam4T + CountDailyMam5T + CountDailyMam6T;
            }
        }

        /// <summary>
        /// Daily Mam minutes only, the minute counterpart of CountDailyMams.
        /// </summary>
        public int SumDailyMams
        {
            get
            {
                // Example: 480 and 240 with the other four at zero give 720.
                return DailyMam1T + DailyMam2T + DailyMam3T +
                       DailyMam4T + DailyMam5T + DailyMam6T;
            }
        }

        /// <summary>
        /// Adds the Valid hourly Mam minutes. The raw HourlyMam values are never summed anywhere in
        /// this class.
        /// </summary>
        public int SumValidHourlyMams
        {
            get
            {
                // Example: 30 each in the first two slots and zero elsewhere give 60.
                return ValidHourlyMam1T + ValidHourlyMam2T + ValidHourlyMam3T +
                       ValidHourlyMam4T + ValidHourlyMam5T + ValidHourlyMam6T;
            }
        }

        /// <summary>
        /// Derived from the two sums below, so it stays consistent with them only while
        /// CountDailyMors contains every kind in the BhAndBimAndZayeman group. Example: 10 days in
        /// total with 4 in that group gives 6.
        /// </summary>
        public int CountDailyWithSalaryMors
        {
            // The count side splits by subtraction, while the minute side lists its with-salary
            // kinds explicitly, so the two groupings are defined in different ways.
            get { return CountDailyMors - CountDailyBhAndBimAndZayemanMors; }
        }

        /// <summary>
        /// CountDailyShOffT and CountDailyBhOffT are not part of this total.
        /// </summary>
        public int CountDailyMors
        {
            // Seventeen byte counts, each promoted to int, give a maximum of 17 × 255 = 4335, well
            // within int range.
            get
            {
                // Every daily count that has a matching daily minute field is listed here, and
                // none of the Mam counts are.
                return CountDailyShT + CountDailyBh1T + CountDailyBh2T + CountDailyBh3T +
                       CountDailyBh4T + CountDailyBimT + CountDailyEstelajiT + CountDailyHardWorkT +
                       CountDailyZayemanT + CountDailyEducationalT + CountDailySportT + CountDailyMarriageT +
                       CountDailyDeathT + CountDailyJanbaziT + CountDailyEncouragementT + CountDailyOfficialT +
                       CountDailyByContractT;
            }
        }

        /// <summary>
        /// Example: 2, 1, 0 and 1 give 4.
        /// </summary>
        public int CountDailyBhMors
        {
            // The four counts are promoted to int, so the result can reach 1020 even though each
            // part is capped at 255.
            get { return CountDailyBh1T + CountDailyBh2T + CountDailyBh3T + CountDailyBh4T; }
        }

        /// <summary>
        /// Reuses CountDailyBhMors, so this group matches the minute-side group in
        /// SumDailyBhAndBimAndZayemanMors kind for kind.
        /// </summary>
        public int CountDailyBhAndBimAndZayemanMors
        {
            // Example: 4 Bh days plus 1 Bim and 0 Zayeman give 5, which CountDailyWithSalaryMors
            // then subtracts from CountDailyMors.
            get { return CountDailyBhMors + CountDailyBimT + CountDailyZayemanT; }
        }

        /// <summary>
        /// Two byte counts, so the result lies between 0 and 510.
        /// </summary>
        public int CountMovajahDelay
        {
            // Example: 3 Movajah delays and 2 service delays give 5.
            get { return CountHourlyMovajahDelayT + CountHourlyServiceDelayT; }
        }

        #endregion

        #region Show Items

        /// <summary>
        /// The ShowFormat values are for display only and return whatever int MinuteToHour yields.
        /// Keep the calculations on the minute properties.
        /// </summary>
        public int HourlyMam1TShowFormat
        {
            // Reads the property rather than the field and calls the converter on every get, so it
            // reflects the latest assignment and caches nothing.
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam1T)); }
        }

        /// <summary>
        /// Each of the remaining raw hourly Mam display values follows the same pattern, one
        /// property per slot.
        /// </summary>
        public int HourlyMam2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam2T)); }
        }

        public int HourlyMam3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam3T)); }
        }

        public int HourlyMam4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam4T)); }
        }

        public int HourlyMam5TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam5T)); }
        }

        public int HourlyMam6TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam6T)); }
        }

        /// <summary>
        /// Valid hourly Mam display values, one per slot. Their total has its own display value in
        /// SumValidHourlyMamsShowFormat.
        /// </summary>
        public int ValidHourlyMam1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam1T)); }
        }

        public int ValidHourlyMam2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam2T)); }
        }

        public int ValidHourlyMam3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam3T)); }
        }

        public int ValidHourlyMam4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam4T)); }
        }

        public int ValidHourlyMam5TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam5T)); }
        }

        public int ValidHourlyMam6TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam6T)); }
        }

        /// <summary>
        /// Daily Mam display values. The converter receives the minute figure, not the day count
        /// held in the matching CountDailyMam property.
        /// </summary>
        public int DailyMam1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam1T)); }
        }

        public int DailyMam2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam2T)); }
        }

        public int DailyMam3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam3T)); }
        }

        public int DailyMam4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam4T)); }
        }

        public int DailyMam5TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam5T)); }
        }

        public int DailyMam6TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam6T)); }
        }

        /// <summary>
        /// Display values for the raw non-Mam hourly kinds. These raw minutes reach the screen only
        /// here, since no sum reads them.
        /// </summary>
        public int HourlyJanbaziTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyJanbaziT)); }
        }

        public int HourlySportTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlySportT)); }
        }
        /// <summary>
        /// Same conversion for the first with-salary hourly slot.
        /// </summary>
        public int HourlyWithSalary1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary1T)); }
        }

        public int HourlyWithSalary2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary2T)); }
        }

        public int HourlyBh1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh1T)); }
        }

        public int HourlyBh2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh2T)); }
        }

        public int HourlyBh3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh3T)); }
        }

        public int HourlyEducationalTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyEducationalT)); }
        }

        public int HourlyShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyShT)); }
        }

        /// <summary>
        /// Display values for the Valid non-Mam hourly kinds, which are the values
        /// SumValidHourlyMors actually adds.
        /// </summary>
        public int ValidHourlyJanbaziTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyJanbaziT)); }
        }

        public int ValidHourlySportTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlySportT)); }
        }

        public int ValidHourlyWithSalary1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary1T)); }
        }

        public int ValidHourlyWithSalary2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary2T)); }
        }

        public int ValidHourlyBh1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh1T)); }
        }

        public int ValidHourlyBh2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh2T)); }
        }

        public int ValidHourlyBh3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh3T)); }
        }

        public int ValidHourlyEducationalTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyEducationalT)); }
        }

        public int ValidHourlyShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyShT)); }
        }

        /// <summary>
        /// Display values for the seventeen daily kinds start here, one per minute field, in the
        /// same order as SumDailyMors.
        /// </summary>
        public int DailyShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyShT)); }
        }

        /// <summary>
        /// The four Bh display values cover the members of SumDailyBhMors.
        /// </summary>
        public int DailyBh1TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh1T)); }
        }

        public int DailyBh2TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh2T)); }
        }

        public int DailyBh3TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh3T)); }
        }

        public int DailyBh4TShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh4T)); }
        }

        /// <summary>
        /// Bim and Zayeman below, together with the Bh values above, make up the group shown by
        /// SumDailyBhAndBimAndZayemanMorsShowFormat.
        /// </summary>
        public int DailyBimTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBimT)); }
        }

        public int DailyEstelajiTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEstelajiT)); }
        }

        public int DailyHardWorkTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyHardWorkT)); }
        }

        public int DailyZayemanTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyZayemanT)); }
        }

        public int DailyEducationalTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEducationalT)); }
        }

        public int DailySportTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailySportT)); }
        }

        public int DailyMarriageTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMarriageT)); }
        }

        public int DailyDeathTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyDeathT)); }
        }

        public int DailyJanbaziTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyJanbaziT)); }
        }

        public int DailyEncouragementTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEncouragementT)); }
        }

        public int DailyOfficialTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyOfficialT)); }
        }

        /// <summary>
        /// Last of the seventeen daily display values.
        /// </summary>
        public int DailyByContractTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyByContractT)); }
        }

        /// <summary>
        /// The two delay display values convert each part on its own. SumMovajahDelayShowFormat
        /// converts their total once.
        /// </summary>
        public int HourlyMovajahDelayTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMovajahDelayT)); }
        }

        public int HourlyServiceDelayTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyServiceDelayT)); }
        }

        /// <summary>
        /// The meal presence display values start here. Only minute values are converted; the meal
        /// counts are not.
        /// </summary>
        public int BreakfastHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastHozourT)); }
        }

        public int LunchHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchHozourT)); }
        }

        public int DinnerHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerHozourT)); }
        }

        /// <summary>
        /// Display values for the plain meal times in MorSh.
        /// </summary>
        public int BreakfastTimeInMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInMorShT)); }
        }

        public int LunchTimeInMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInMorShT)); }
        }

        public int DinnerTimeInMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInMorShT)); }
        }

        /// <summary>
        /// Display values for the Valid meal times in MorSh, kept separate from the plain ones
        /// above.
        /// </summary>
        public int BreakfastTimeInValidMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInValidMorShT)); }
        }

        public int LunchTimeInValidMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInValidMorShT)); }
        }

        public int DinnerTimeInValidMorShTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInValidMorShT)); }
        }

        /// <summary>
        /// Timer values are treated as minutes here. Counter1 to Counter9 and all byte counts have
        /// no ShowFormat because they are not durations.
        /// </summary>
        public int Timer1ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer1)); }
        }

        public int Timer2ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer2)); }
        }

        public int Timer3ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer3)); }
        }

        public int Timer4ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer4)); }
        }

        public int Timer5ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer5)); }
        }

        public int Timer6ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer6)); }
        }

        public int Timer7ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer7)); }
        }

        public int Timer8ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer8)); }
        }

        public int Timer9ShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer9)); }
        }

        /// <summary>
        /// Converts physical presence minutes, which no total reads.
        /// </summary>
        public int PhysicalHozourTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozourT)); }
        }

        /// <summary>
        /// Converts NakhalesTime; the byte Nakhales next to it is never converted.
        /// </summary>
        public int NakhalesTimeShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NakhalesTime)); }
        }

        /// <summary>
        /// Converts the stored TotalWorkT as given, since nothing in this class computes it.
        /// </summary>
        public int TotalWorkTShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(TotalWorkT)); }
        }

        /// <summary>
        /// Same conversion for KasrMovazaf, which is also stored as set.
        /// </summary>
        public int KasrMovazafShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrMovazaf)); }
        }

        /// <summary>
        /// Same conversion for MazadWork. A negative value set from outside is passed to the
        /// converter unchanged.
        /// </summary>
        public int MazadWorkShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MazadWork)); }
        }

        /// <summary>
        /// Converts the minute total once. If MinuteToHour drops or rounds fractions, this can
        /// differ from adding the per-kind ShowFormat values. For example, two separate 30-minute
        /// parts each convert independently, while the 60-minute total converts as one value.
        /// </summary>
        public int SumDailyMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMors)); }
        }

        /// <summary>
        /// The remaining totals follow the same rule: the minute sum is built first and then
        /// converted once.
        /// </summary>
        public int SumDailyBhMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyBhMors)); }
        }

        public int SumDailyBhAndBimAndZayemanMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyBhAndBimAndZayemanMors)); }
        }

        /// <summary>
        /// Converts the explicitly listed with-salary daily total, not the difference of two other
        /// totals.
        /// </summary>
        public int SumDailyWithSalaryMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyWithSalaryMors)); }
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
        /// Converts the subtraction result of SumValidHourlyWithSalaryMors, so it depends on both
        /// the full Valid sum and the Bh sum.
        /// </summary>
        public int SumValidHourlyWithSalaryMorsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyWithSalaryMors)); }
        }

        /// <summary>
        /// There is no display value for CountDailyMams, because counts are never converted.
        /// </summary>
        public int SumDailyMamsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMams)); }
        }

        public int SumValidHourlyMamsShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMams)); }
        }

        /// <summary>
        /// Final display value in this group, converting the combined delay minutes.
        /// </summary>
        public int SumMovajahDelayShowFormat
        {
            get { return (DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumMovajahDelay)); }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Plain stored value with no check. The totals above read the properties rather than the
        /// fields, so they always reflect the latest assignment.
        /// </summary>
        public byte DayCountForNotAnEmployee
        {
            get { return dayCountForNotAnEmployee; }
            // The setter stores the byte as given. Values above 255 cannot arrive here without a
            // cast by the caller.
            set { dayCountForNotAnEmployee = value; }
        }

        public byte DayCountForCalenRasmi
        {
            // Nothing else in this class reads this value.
            get { return dayCountForCalenRasmi; }
            set { dayCountForCalenRasmi = value; }
        }
        public byte CountHozour
        {
            // Stored attendance count, read only through this property.
            get { return countHozour; }
            set { countHozour = value; }
        }

        public byte CountNotHozour
        {
            get { return countNotHozour; }
            set { countNotHozour = value; }
        }

        public byte CountHourlyMam1T
        {
            get { return countHourlyMam1T; }
            // Hourly Mam counts are stored only and do not flow into CountDailyMams.
            set { countHourlyMam1T = value; }
        }

        public byte CountHourlyMam2T
        {
            get { return countHourlyMam2T; }
            set { countHourlyMam2T = value; }
        }

        public byte CountHourlyMam3T
        {
            get { return countHourlyMam3T; }
            set { countHourlyMam3T = value; }
        }

        public byte CountHourlyMam4T
        {
            get { return countHourlyMam4T; }
            set { countHourlyMam4T = value; }
        }

        public byte CountHourlyMam5T
        {
            get { return countHourlyMam5T; }
            set { countHourlyMam5T = value; }
        }

        public byte CountHourlyMam6T
        {
            get { return countHourlyMam6T; }
            set { countHourlyMam6T = value; }
        }

        public int HourlyMam1T
        {
            get { return hourlyMam1T; }
            // Any int is stored, including negative minutes, and HourlyMam1TShowFormat receives it
            // unchanged on the next read.
            set { hourlyMam1T = value; }
        }

        public int HourlyMam2T
        {
            get { return hourlyMam2T; }
            set { hourlyMam2T = value; }
        }

        public int HourlyMam3T
        {
            get { return hourlyMam3T; }
            set { hourlyMam3T = value; }
        }

        public int HourlyMam4T
        {
            get { return hourlyMam4T; }
            set { hourlyMam4T = value; }
        }

        public int HourlyMam5T
        {
            get { return hourlyMam5T; }
            set { hourlyMam5T = value; }
        }

        public int HourlyMam6T
        {
            get { return hourlyMam6T; }
            set { hourlyMam6T = value; }
        }

        public int ValidHourlyMam1T
        {
            get { return validHourlyMam1T; }
            // Setting any ValidHourlyMam value changes SumValidHourlyMams and its display value on
            // their next read.
            set { validHourlyMam1T = value; }
        }

        public int ValidHourlyMam2T
        {
            get { return validHourlyMam2T; }
            set { validHourlyMam2T = value; }
        }

        public int ValidHourlyMam3T
        {
            get { return validHourlyMam3T; }
            set { validHourlyMam3T = value; }
        }

        public int ValidHourlyMam4T
        {
            get { return validHourlyMam4T; }
            set { validHourlyMam4T = value; }
        }

        public int ValidHourlyMam5T
        {
            get { return validHourlyMam5T; }
            set { validHourlyMam5T = value; }
        }

        public int ValidHourlyMam6T
        {
            get { return validHourlyMam6T; }
            set { validHourlyMam6T = value; }
        }

        public int DailyMam1T
        {
            get { return dailyMam1T; }
            // Setting any DailyMam value changes SumDailyMams on its next read.
            set { dailyMam1T = value; }
        }

        public int DailyMam2T
        {
            get { return dailyMam2T; }
            set { dailyMam2T = value; }
        }

        public int DailyMam3T
        {
            get { return dailyMam3T; }
            set { dailyMam3T = value; }
        }

        public int DailyMam4T
        {
            get { return dailyMam4T; }
            set { dailyMam4T = value; }
        }

        public int DailyMam5T
        {
            get { return dailyMam5T; }
            set { dailyMam5T = value; }
        }

        public int DailyMam6T
        {
            get { return dailyMam6T; }
            set { dailyMam6T = value; }
        }

        public byte CountDailyMam1T
        {
            get { return countDailyMam1T; }
            // Setting a daily Mam count changes CountDailyMams on its next read.
            set { countDailyMam1T = value; }
        }

        public byte CountDailyMam2T
        {
            get { return countDailyMam2T; }
            set { countDailyMam2T = value; }
        }

        public byte CountDailyMam3T
        {
            get { return countDailyMam3T; }
            set { countDailyMam3T = value; }
        }

        public byte CountDailyMam4T
        {
            get { return countDailyMam4T; }
            set { countDailyMam4T = value; }
        }

        public byte CountDailyMam5T
        {
            get { return countDailyMam5T; }
            set { countDailyMam5T = value; }
        }

        public byte CountDailyMam6T
        {
            get { return countDailyMam6T; }
            set { countDailyMam6T = value; }
        }

        public byte CountHourlyJanbaziT
        {
            get { return countHourlyJanbaziT; }
            set { countHourlyJanbaziT = value; }
        }

        public byte CountHourlySportT
        {
            get { return countHourlySportT; }
            set { countHourlySportT = value; }
        }

        public byte CountHourlyWithSalary1T
        {
            get { return countHourlyWithSalary1T; }
            set { countHourlyWithSalary1T = value; }
        }

        public byte CountHourlyWithSalary2T
        {
            get { return countHourlyWithSalary2T; }
            set { countHourlyWithSalary2T = value; }
        }

        public byte CountHourlyBh1T
        {
            get { return countHourlyBh1T; }
            set { countHourlyBh1T = value; }
        }

        public byte CountHourlyBh2T
        {
            get { return countHourlyBh2T; }
            set { countHourlyBh2T = value; }
        }
         
        public byte CountHourlyBh3T
        {
            get { return countHourlyBh3T; }
            set { countHourlyBh3T = value; }
        }

        public byte CountHourlyEducationalT
        {
            get { return countHourlyEducationalT; }
            set { countHourlyEducationalT = value; }
        }

        public byte CountHourlyShT
        {
            get { return countHourlyShT; }
            set { countHourlyShT = value; }
        }

        public int HourlyJanbaziT
        {
            get { return hourlyJanbaziT; }
            // Raw hourly minutes; setting this changes only HourlyJanbaziTShowFormat.
            set { hourlyJanbaziT = value; }
        }

        public int HourlySportT
        {
            get { return hourlySportT; }
            set { hourlySportT = value; }
        }

        public int HourlyWithSalary1T
        {
            get { return hourlyWithSalary1T; }
            set { hourlyWithSalary1T = value; }
        }

        public int HourlyWithSalary2T
        {
            get { return hourlyWithSalary2T; }
            set { hourlyWithSalary2T = value; }
        }

        public int HourlyBh1T
        {
            get { return hourlyBh1T; }
            set { hourlyBh1T = value; }
        }

        public int HourlyBh2T
        {
            get { return hourlyBh2T; }
            set { hourlyBh2T = value; }
        }

        public int HourlyBh3T
        {
            get { return hourlyBh3T; }
            set { hourlyBh3T = value; }
        }

        public int HourlyEducationalT
        {
            get { return hourlyEducationalT; }
            set { hourlyEducationalT = value; }
        }

        public int HourlyShT
        {
            get { return hourlyShT; }
            set { hourlyShT = value; }
        }

        public int ValidHourlyJanbaziT
        {
            get { return validHourlyJanbaziT; }
            // Feeds SumValidHourlyMors and, by subtraction, SumValidHourlyWithSalaryMors.
            set { validHourlyJanbaziT = value; }
        }

        public int ValidHourlySportT
        {
            get { return validHourlySportT; }
            set { validHourlySportT = value; }
        }

        public int ValidHourlyWithSalary1T
        {
            get { return validHourlyWithSalary1T; }
            set { validHourlyWithSalary1T = value; }
        }

        public int ValidHourlyWithSalary2T
        {
            get { return validHourlyWithSalary2T; }
            set { validHourlyWithSalary2T = value; }
        }

        public int ValidHourlyBh1T
        {
            get { return validHourlyBh1T; }
            // A Valid Bh value enters both SumValidHourlyMors and SumValidHourlyBhMors, so raising
            // it leaves SumValidHourlyWithSalaryMors unchanged.
            set { validHourlyBh1T = value; }
        }

        public int ValidHourlyBh2T
        {
            get { return validHourlyBh2T; }
            set { validHourlyBh2T = value; }
        }

        public int ValidHourlyBh3T
        {
            get { return validHourlyBh3T; }
            set { validHourlyBh3T = value; }
        }

        public int ValidHourlyEducationalT
        {
            get { return validHourlyEducationalT; }
            set { validHourlyEducationalT = value; }
        }

        public int ValidHourlyShT
        {
            get { return validHourlyShT; }
            set { validHourlyShT = value; }
        }

        public int DailyShT
        {
            get { return dailyShT; }
            // Setting this changes SumDailyMors and SumDailyWithSalaryMors on their next read.
            set { dailyShT = value; }
        }

        public int DailyBh1T
        {
            get { return dailyBh1T; }
            // Feeds SumDailyBhMors and, through it, SumDailyBhAndBimAndZayemanMors and
            // SumDailyMors.
            set { dailyBh1T = value; }
        }

        public int DailyBh2T
        {
            get { return dailyBh2T; }
            set { dailyBh2T = value; }
        }

        public int DailyBh3T
        {
            get { return dailyBh3T; }
            set { dailyBh3T = value; }
        }

        public int DailyBh4T
        {
            get { return dailyBh4T; }
            set { dailyBh4T = value; }
        }

        public int DailyBimT
        {
            get { return dailyBimT; }
            // Bim minutes are counted in SumDailyMors and in the Bh, Bim and Zayeman group, never
            // in the with-salary sum.
            set { dailyBimT = value; }
        }

        public int DailyEstelajiT
        {
            get { return dailyEstelajiT; }
            set { dailyEstelajiT = value; }
        }

        public int DailyHardWorkT
        {
            get { return dailyHardWorkT; }
            set { dailyHardWorkT = value; }
        }

        public int DailyZayemanT
        {
            get { return dailyZayemanT; }
            // Zayeman is grouped with Bh and Bim, the same way Bim is.
            set { dailyZayemanT = value; }
        }

        public int DailyEducationalT
        {
            get { return dailyEducationalT; }
            set { dailyEducationalT = value; }
        }

        public int DailySportT
        {
            get { return dailySportT; }
            set { dailySportT = value; }
        }

        public int DailyMarriageT
        {
            get { return dailyMarriageT; }
            set { dailyMarriageT = value; }
        }

        public int DailyDeathT
        {
            get { return dailyDeathT; }
            set { dailyDeathT = value; }
        }

        public int DailyJanbaziT
        {
            get { return dailyJanbaziT; }
            set { dailyJanbaziT = value; }
        }

        public int DailyEncouragementT
        {
            get { return dailyEncouragementT; }
            set { dailyEncouragementT = value; }
        }

        public int DailyOfficialT
        {
            get { return dailyOfficialT; }
            set { dailyOfficialT = value; }
        }

        public int DailyByContractT
        {
            get { return dailyByContractT; }
            // Last of the seventeen daily minute fields; it belongs to the with-salary group.
            set { dailyByContractT = value; }
        }

        public byte CountDailyShT
        {
            get { return countDailyShT; }
            // Setting a with-salary daily count raises CountDailyMors and, through the
            // subtraction, CountDailyWithSalaryMors.
            set { countDailyShT = value; }
        }

        public byte CountDailyBh1T
        {
            get { return countDailyBh1T; }
            // A Bh day count raises both CountDailyMors and CountDailyBhAndBimAndZayemanMors, so
            // CountDailyWithSalaryMors stays the same.
            set { countDailyBh1T = value; }
        }

        public byte CountDailyBh2T
        {
            get { return countDailyBh2T; }
            set { countDailyBh2T = value; }
        }

        public byte CountDailyBh3T
        {
            get { return countDailyBh3T; }
            set { countDailyBh3T = value; }
        }

        public byte CountDailyBh4T
        {
            get { return countDailyBh4T; }
            set { countDailyBh4T = value; }
        }

        public byte CountDailyBimT
        {
            get { return countDailyBimT; }
            set { countDailyBimT = value; }
        }

        public byte CountDailyEstelajiT
        {
            get { return countDailyEstelajiT; }
            set { countDailyEstelajiT = value; }
        }

        public byte CountDailyHardWorkT
        {
            get { return countDailyHardWorkT; }
            set { countDailyHardWorkT = value; }
        }

        public byte CountDailyZayemanT
        {
            get { return countDailyZayemanT; }
            set { countDailyZayemanT = value; }
        }

        public byte CountDailyEducationalT
        {
            get { return countDailyEducationalT; }
            set { countDailyEducationalT = value; }
        }

        public byte CountDailySportT
        {
            get { return countDailySportT; }
            set { countDailySportT = value; }
        }

        public byte CountDailyMarriageT
        {
            get { return countDailyMarriageT; }
            set { countDailyMarriageT = value; }
        }

        public byte CountDailyDeathT
        {
            get { return countDailyDeathT; }
            set { countDailyDeathT = value; }
        }

        public byte CountDailyJanbaziT
        {
            get { return countDailyJanbaziT; }
            set { countDailyJanbaziT = value; }
        }

        public byte CountDailyEncouragementT
        {
            get { return countDailyEncouragementT; }
            set { countDailyEncouragementT = value; }
        }

        public byte CountDailyOfficialT
        {
            get { return countDailyOfficialT; }
            set { countDailyOfficialT = value; }
        }

        public byte CountDailyByContractT
        {
            get { return countDailyByContractT; }
            set { countDailyByContractT = value; }
        }

        public byte CountDailyShOffT
        {
            get { return countDailyShOffT; }
            // Stored only; no total includes this count.
            set { countDailyShOffT = value; }
        }

        public byte CountDailyBhOffT
        {
            get { return countDailyBhOffT; }
            // Stored only, like CountDailyShOffT.
            set { countDailyBhOffT = value; }
        }

        public byte CountHourlyMovajahDelayT
        {
            get { return countHourlyMovajahDelayT; }
            // Feeds CountMovajahDelay together with CountHourlyServiceDelayT.
            set { countHourlyMovajahDelayT = value; }
        }

        public byte CountHourlyServiceDelayT
        {
            get { return countHourlyServiceDelayT; }
            set { countHourlyServiceDelayT = value; }
        }

        public int HourlyMovajahDelayT
        {
            get { return hourlyMovajahDelayT; }
            // Feeds SumMovajahDelay together with HourlyServiceDelayT.
            set { hourlyMovajahDelayT = value; }
        }

        public int HourlyServiceDelayT
        {
            get { return hourlyServiceDelayT; }
            set { hourlyServiceDelayT = value; }
        }

        public int BreakfastHozourT
        {
            get { return breakfastHozourT; }
            // Meal presence minutes are stored as given and only displayed.
            set { breakfastHozourT = value; }
        }

        public int LunchHozourT
        {
            get { return lunchHozourT; }
            set { lunchHozourT = value; }
        }

        public int DinnerHozourT
        {
            get { return dinnerHozourT; }
            set { dinnerHozourT = value; }
        }

        public byte CountBreakfastT
        {
            get { return countBreakfastT; }
            // Meal counts are stored as given and are neither summed nor displayed.
            set { countBreakfastT = value; }
        }

        public byte CountLunchT
        {
            get { return countLunchT; }
            set { countLunchT = value; }
        }

        public byte CountDinnerT
        {
            get { return countDinnerT; }
            set { countDinnerT = value; }
        }

        public int BreakfastTimeInMorShT
        {
            get { return breakfastTimeInMorShT; }
            // Plain meal time, independent of the Valid value set further down.
            set { breakfastTimeInMorShT = value; }
        }

        public int LunchTimeInMorShT
        {
            get { return lunchTimeInMorShT; }
            set { lunchTimeInMorShT = value; }
        }

        public int DinnerTimeInMorShT
        {
            get { return dinnerTimeInMorShT; }
            set { dinnerTimeInMorShT = value; }
        }

        public int BreakfastTimeInValidMorShT
        {
            get { return breakfastTimeInValidMorShT; }
            // Valid meal time, stored with no check against the plain value above.
            set { breakfastTimeInValidMorShT = value; }
        }

        public int LunchTimeInValidMorShT
        {
            get { return lunchTimeInValidMorShT; }
            set { lunchTimeInValidMorShT = value; }
        }

        public int DinnerTimeInValidMorShT
        {
            get { return dinnerTimeInValidMorShT; }
            set { dinnerTimeInValidMorShT = value; }
        }

        public byte CountServiceT
        {
            get { return countServiceT; }
            // Stored count with no further use in this class.
            set { countServiceT = value; }
        }

        public int Timer1
        {
            get { return timer1; }
            // Timer minutes are stored as given; only Timer1ShowFormat reads this one.
            set { timer1 = value; }
        }

        public int Timer2
        {
            get { return timer2; }
            set { timer2 = value; }
        }

        public int Timer3
        {
            get { return timer3; }
            set { timer3 = value; }
        }

        public int Timer4
        {
            get { return timer4; }
            set { timer4 = value; }
        }

        public int Timer5
        {
            get { return timer5; }
            set { timer5 = value; }
        }

        public int Timer6
        {
            get { return timer6; }
            set { timer6 = value; }
        }

        public int Timer7
        {
            get { return timer7; }
            set { timer7 = value; }
        }

        public int Timer8
        {
            get { return timer8; }
            set { timer8 = value; }
        }

        public int Timer9
        {
            get { return timer9; }
            set { timer9 = value; }
        }

        public int Counter1
        {
            get { return counter1; }
            // Int counter with no display form and no total.
            set { counter1 = value; }
        }

        public int Counter2
        {
            get { return counter2; }
            set { counter2 = value; }
        }

        public int Counter3
        {
            get { return counter3; }
            set { counter3 = value; }
        }

        public int Counter4
        {
            get { return counter4; }
            set { counter4 = value; }
        }

        public int Counter5
        {
            get { return counter5; }
            set { counter5 = value; }
        }

        public int Counter6
        {
            get { return counter6; }
            set { counter6 = value; }
        }

        public int Counter7
        {
            get { return counter7; }
            set { counter7 = value; }
        }

        public int Counter8
        {
            get { return counter8; }
            set { counter8 = value; }
        }

        public int Counter9
        {
            get { return counter9; }
            set { counter9 = value; }
        }

        public int PhysicalHozourT
        {
            get { return physicalHozourT; }
            // Presence minutes, read only by PhysicalHozourTShowFormat.
            set { physicalHozourT = value; }
        }

        public byte Nakhales
        {
            get { return nakhales; }
            // Byte value, capped at 255 like the other counts.
            set { nakhales = value; }
        }

        public int NakhalesTime
        {
            get { return nakhalesTime; }
            // Minutes, read only by NakhalesTimeShowFormat.
            set { nakhalesTime = value; }
        }

        public int TotalWorkT
        {
            get { return totalWorkT; }
            // Stored total; assigning it does not change any computed sum here.
            set { totalWorkT = value; }
        }

        public int KasrMovazaf
        {
            get { return kasrMovazaf; }
            // Stored as set and read only by KasrMovazafShowFormat.
            set { kasrMovazaf = value; }
        }

        public int MazadWork
        {
            get { return mazadWork; }
            // Stored as set and read only by MazadWorkShowFormat.
            set { mazadWork = value; }
        } 
        #endregion


        /// <summary>
        /// All fields start at zero, so an empty instance yields zero for every total and display
        /// value.
        /// </summary>
        public CalculationHourlyMonthlyWorkParameter()
        {

        }
    }
}
