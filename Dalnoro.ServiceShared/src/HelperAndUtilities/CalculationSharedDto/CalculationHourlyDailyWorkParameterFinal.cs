/*
 * Carries one set of per-category counts, amounts and flags for an hourly or daily work
 * calculation, filled either field by field or in a single step from a
 * CalculationHourlyDailyWorkParameterTemp. The constructor copies values straight across without
 * changing them, so the Temp object decides every number this class holds. Several read-only
 * properties add up groups of the "Valid" amounts and the two delay amounts, and the overall total
 * is the sum of those group sums. Each ShowFormat property passes one stored or summed value
 * through DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration when it is read, so changing a
 * field changes its formatted value at once. No state is shared beyond the instance's own
 * properties.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Plain mutable holder: every stored property is an auto-property with a public setter, and
    /// the computed properties keep no cache, so any reader always sees the current field values.
    /// </summary>
    public class CalculationHourlyDailyWorkParameterFinal
    {
        /// <summary>
        /// Leaves every numeric property at 0 and every flag at false, so all sums and totals read
        /// as 0 until callers set fields one by one.
        /// </summary>
        public CalculationHourlyDailyWorkParameterFinal()
        {
 
        }

        /// <summary>
        /// Copies each field of the Temp object into the property of the same meaning with a plain
        /// assignment and no validation or conversion step. Passing null throws
        /// NullReferenceException on the first read. Because the targets are auto-properties with
        /// no setter logic, the order of the assignments has no effect on the result. A new field
        /// added to both classes must also be copied here, or it stays at its default.
        /// </summary>
        public CalculationHourlyDailyWorkParameterFinal(CalculationHourlyDailyWorkParameterTemp valueForConvert)
        {
            this.CountHourlyMam1 = valueForConvert.CountHourlyMam1;
            this.CountHourlyMam2 = valueForConvert.CountHourlyMam2;
            this.CountHourlyMam3 = valueForConvert.CountHourlyMam3;
            this.CountHourlyMam4 = valueForConvert.CountHourlyMam4;
            this.CountHourlyMam5 = valueForConvert.CountHourlyMam5;
            this.CountHourlyMam6 = valueForConvert.CountHourlyMam6;
            this.HourlyMam1 = valueForConvert.HourlyMam1;
            this.HourlyMam2 = valueForConvert.HourlyMam2;
            this.HourlyMam3 = valueForConvert.HourlyMam3;
            this.HourlyMam4 = valueForConvert.HourlyMam4;
            this.HourlyMam5 = valueForConvert.HourlyMam5;
            this.HourlyMam6 = valueForConvert.HourlyMam6;
            this.ValidHourlyMam1 = valueForConvert.ValidHourlyMam1;
            this.ValidHourlyMam2 = valueForConvert.ValidHourlyMam2;
            this.ValidHourlyMam3 = valueForConvert.ValidHourlyMam3;
            this.ValidHourlyMam4 = valueForConvert.ValidHourlyMam4;
            this.ValidHourlyMam5 = valueForConvert.ValidHourlyMam5;
            this.ValidHourlyMam6 = valueForConvert.ValidHourlyMam6;
            this.CountHourlyJanbazi = valueForConvert.CountHourlyJanbazi;
            this.CountHourlySport = valueForConvert.CountHourlySport;
            this.CountHourlyWithSalary1 = valueForConvert.CountHourlyWithSalary1;
            this.CountHourlyWithSalary2 = valueForConvert.CountHourlyWithSalary2;
            this.CountHourlyBh1 = valueForConvert.CountHourlyBh1;
            this.CountHourlyBh2 = valueForConvert.CountHourlyBh2;
            this.CountHourlyBh3 = valueForConvert.CountHourlyBh3;
            this.CountHourlyEducational = valueForConvert.CountHourlyEducational;
            this.CountHourlySh = valueForConvert.CountHourlySh;
            this.HourlyJanbazi = valueForConvert.HourlyJanbazi;
            this.HourlySport = valueForConvert.HourlySport;
            this.HourlyWithSalary1 = valueForConvert.HourlyWithSalary1;
            this.HourlyWithSalary2 = valueForConvert.HourlyWithSalary2;
            this.HourlyBh1 = valueForConvert.HourlyBh1;
            this.HourlyBh2 = valueForConvert.HourlyBh2;
            this.HourlyBh3 = valueForConvert.HourlyBh3;
            this.HourlyEducational = valueForConvert.HourlyEducational;
            this.HourlySh = valueForConvert.HourlySh;
            this.ValidHourlyJanbazi = valueForConvert.ValidHourlyJanbazi;
            this.ValidHourlySport = valueForConvert.ValidHourlySport;
            this.ValidHourlyWithSalary1 = valueForConvert.ValidHourlyWithSalary1;
            this.ValidHourlyWithSalary2 = valueForConvert.ValidHourlyWithSalary2;
            this.ValidHourlyBh1 = valueForConvert.ValidHourlyBh1;
            this.ValidHourlyBh2 = valueForConvert.ValidHourlyBh2;
            this.ValidHourlyBh3 = valueForConvert.ValidHourlyBh3;
            this.ValidHourlyEducational = valueForConvert.ValidHourlyEducational;
            this.ValidHourlySh = valueForConvert.ValidHourlySh;
            // The Temp object names these two counts CountMovajahDelay and CountServiceDelay,
            // without "Hourly"; here they are stored as CountHourlyMovajahDelay and
            // CountHourlyServiceDelay, so search for both spellings when renaming.
            this.CountHourlyMovajahDelay = valueForConvert.CountMovajahDelay;
            this.CountHourlyServiceDelay = valueForConvert.CountServiceDelay;
            this.HourlyMovajahDelay = valueForConvert.HourlyMovajahDelay;
            this.HourlyServiceDelay = valueForConvert.HourlyServiceDelay;
            // The presence, total-work, meal and MorSh values below are copied as they are;
            // nothing in this class derives them from the category fields.
            this.PhysicalHozour = valueForConvert.PhysicalHozour;
            this.TotalWork = valueForConvert.TotalWork;
            this.BreakfastHozour = valueForConvert.BreakfastHozour;
            this.LunchHozour = valueForConvert.LunchHozour;
            this.DinnerHozour = valueForConvert.DinnerHozour;
            this.MustCountBreakfast = valueForConvert.MustCountBreakfast;
            this.MustCountLunch = valueForConvert.MustCountLunch;
            this.MustCountDinner = valueForConvert.MustCountDinner;
            this.BreakfastTimeInMorSh = valueForConvert.BreakfastTimeInMorSh;
            this.LunchTimeInMorSh = valueForConvert.LunchTimeInMorSh;
            this.DinnerTimeInMorSh = valueForConvert.DinnerTimeInMorSh;
            this.BreakfastTimeInValidMorSh = valueForConvert.BreakfastTimeInValidMorSh;
            this.LunchTimeInValidMorSh = valueForConvert.LunchTimeInValidMorSh;
            this.DinnerTimeInValidMorSh = valueForConvert.DinnerTimeInValidMorSh;
            // HasService is copied as a plain flag; no property in this class reads it.
            this.HasService = valueForConvert.HasService;
        }

        /// <summary>
        /// Counts are bytes, so each holds 0 to 255. None of the sum properties below reads any
        /// count field; they add only the amount fields.
        /// </summary>
        public byte CountHourlyMam1 { get; set; }
        public byte CountHourlyMam2 { get; set; }
        public byte CountHourlyMam3 { get; set; }
        public byte CountHourlyMam4 { get; set; }
        public byte CountHourlyMam5 { get; set; }
        public byte CountHourlyMam6 { get; set; }

        /// <summary>
        /// Raw amounts for the six Mam categories. The totals never read them, only the ShowFormat
        /// properties that mirror them.
        /// </summary>
        public int HourlyMam1 { get; set; }
        public int HourlyMam2 { get; set; }
        public int HourlyMam3 { get; set; }
        public int HourlyMam4 { get; set; }
        public int HourlyMam5 { get; set; }
        public int HourlyMam6 { get; set; }

        /// <summary>
        /// Valid amounts for the six Mam categories. These, not the raw amounts above, feed
        /// SumOfValidHourlyMam and ValidHoulyCetificationDuration.
        /// </summary>
        public int ValidHourlyMam1 { get; set; }
        public int ValidHourlyMam2 { get; set; }
        public int ValidHourlyMam3 { get; set; }
        public int ValidHourlyMam4 { get; set; }
        public int ValidHourlyMam5 { get; set; }
        public int ValidHourlyMam6 { get; set; }


        /// <summary>
        /// Counts for the remaining categories. Like the Mam counts, they are copied and exposed
        /// but never added into any total.
        /// </summary>
        public byte CountHourlyJanbazi { get; set; }
        public byte CountHourlySport { get; set; }
        public byte CountHourlyWithSalary1 { get; set; }
        public byte CountHourlyWithSalary2 { get; set; }
        public byte CountHourlyBh1 { get; set; }
        public byte CountHourlyBh2 { get; set; }
        public byte CountHourlyBh3 { get; set; }
        public byte CountHourlyEducational { get; set; }
        public byte CountHourlySh { get; set; }

        /// <summary>
        /// Raw amounts for the remaining categories. As with the Mam group, they are only
        /// formatted, never summed.
        /// </summary>
        public int HourlyJanbazi { get; set; }
        public int HourlySport { get; set; }
        public int HourlyWithSalary1 { get; set; }
        public int HourlyWithSalary2 { get; set; }
        public int HourlyBh1 { get; set; }
        public int HourlyBh2 { get; set; }
        public int HourlyBh3 { get; set; }
        public int HourlyEducational { get; set; }
        public int HourlySh { get; set; }

        /// <summary>
        /// Valid amounts for the remaining categories. Bh1 to Bh3 feed SumOfValidHourlyBhMors, and
        /// the other six feed SumOfValidHourlyWithSalaryMors.
        /// </summary>
        public int ValidHourlyJanbazi { get; set; }
        public int ValidHourlySport { get; set; }
        public int ValidHourlyWithSalary1 { get; set; }
        public int ValidHourlyWithSalary2 { get; set; }
        public int ValidHourlyBh1 { get; set; }
        public int ValidHourlyBh2 { get; set; }
        public int ValidHourlyBh3 { get; set; }
        public int ValidHourlyEducational { get; set; }
        public int ValidHourlySh { get; set; }

        /// <summary>
        /// The two delay kinds have no separate "Valid" amount. The raw HourlyMovajahDelay and
        /// HourlyServiceDelay go straight into SumOfHourlyMovajahDelay and the overall total.
        /// </summary>
        public byte CountHourlyMovajahDelay { get; set; }
        public byte CountHourlyServiceDelay { get; set; }
        public int HourlyMovajahDelay { get; set; }
        public int HourlyServiceDelay { get; set; }


        /// <summary>
        /// Presence and total-work amounts, which no sum property in this class reads; they reach
        /// callers as stored or through their ShowFormat properties.
        /// </summary>
        public int PhysicalHozour { get; set; }
        public int TotalWork { get; set; }
        public int BreakfastHozour { get; set; }
        public int LunchHozour { get; set; }
        public int DinnerHozour { get; set; }
        /// <summary>
        /// Flags copied from the Temp object. No computed property here reads them, so they do not
        /// change any meal amount or total in this class.
        /// </summary>
        public bool MustCountBreakfast { get; set; }
        public bool MustCountLunch { get; set; }
        public bool MustCountDinner { get; set; }
        /// <summary>
        /// Meal amounts inside MorSh, and in the block below inside ValidMorSh. Each is stored as
        /// given and formatted separately.
        /// </summary>
        public int BreakfastTimeInMorSh { get; set; }
        public int LunchTimeInMorSh { get; set; }
        public int DinnerTimeInMorSh { get; set; }
        public int BreakfastTimeInValidMorSh { get; set; }
        public int LunchTimeInValidMorSh { get; set; }
        public int DinnerTimeInValidMorSh { get; set; }

        /// <summary>
        /// Flag copied from the source; unlike the amounts, it has no ShowFormat counterpart.
        /// </summary>
        public bool HasService { get; set; }

        /// <summary>
        /// Adds the six valid Mam amounts, the three valid Bh amounts, the six other valid amounts
        /// and the two raw delay amounts. The result is always SumOfValidHourlyMam +
        /// SumOfValidHourlyBhMors + SumOfValidHourlyWithSalaryMors + SumOfHourlyMovajahDelay.
        /// Example: Mam valid 30+0+0+0+0+0, Bh valid 20+10+0, Sport valid 15, movajah delay 5,
        /// service delay 0 gives 30+30+15+5 = 80. This is plain int addition, so in an unchecked
        /// context a huge input wraps instead of throwing.
        /// </summary>
        public int ValidHoulyCetificationDuration
        {
            get
            {
                return this.ValidHourlyMam1 + this.ValidHourlyMam2 + this.ValidHourlyMam3 + this.ValidHourlyMam4 + this.ValidHourlyMam5 + this.ValidHourlyMam6 +
                    this.ValidHourlyBh1 + this.ValidHourlyBh2 + this.ValidHourlyBh3 +
                    this.ValidHourlyJanbazi + this.ValidHourlySport + this.ValidHourlyWithSalary1 + this.ValidHourlyWithSalary2 + this.ValidHourlyEducational + this.ValidHourlySh +
                    this.HourlyMovajahDelay + this.HourlyServiceDelay;
            }
        }

        /// <summary>
        /// Sum of the six valid Mam amounts only. Example: ValidHourlyMam1 = 45 and ValidHourlyMam3
        /// = 15 with the rest 0 gives 60.
        /// </summary>
        public int SumOfValidHourlyMam
        {
            get
            {
                return this.ValidHourlyMam1 + this.ValidHourlyMam2 + this.ValidHourlyMam3 + this.ValidHourlyMam4 + this.ValidHourlyMam5 + this.ValidHourlyMam6;
            }
        }

        /// <summary>
        /// Sum of the three valid Bh amounts. Bh amounts are kept out of
        /// SumOfValidHourlyWithSalaryMors, so the groups never count the same amount twice.
        /// </summary>
        public int SumOfValidHourlyBhMors
        {
            get
            {
                return this.ValidHourlyBh1 + this.ValidHourlyBh2 + this.ValidHourlyBh3;
            }
        }

        /// <summary>
        /// Sum of the Janbazi, Sport, WithSalary1, WithSalary2, Educational and Sh valid amounts.
        /// Together with the two sums above, it covers every "Valid" amount exactly once.
        /// </summary>
        public int SumOfValidHourlyWithSalaryMors
        {
            get
            {
                return this.ValidHourlyJanbazi + this.ValidHourlySport + this.ValidHourlyWithSalary1 + this.ValidHourlyWithSalary2 + this.ValidHourlyEducational + this.ValidHourlySh;
            }
        }

        /// <summary>
        /// Adds the raw movajah and service delay amounts; the name mentions only the movajah
        /// delay, but the service delay is included too.
        /// </summary>
        public int SumOfHourlyMovajahDelay
        {
            get
            {
                return this.HourlyMovajahDelay + this.HourlyServiceDelay;
            }
        }


        /// <summary>
        /// Each ShowFormat property reads its field on every access and returns whatever int
        /// DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration gives for it. No formatting logic
        /// lives here, so a different display rule means changing that method, which every property
        /// in this class depends on.
        /// </summary>
        public int HourlyMam1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam1);
            }
        }

        public int HourlyMam2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam2);
            }
        }

        public int HourlyMam3ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam3);
            }
        }

        public int HourlyMam4ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam4);
            }
        }

        public int HourlyMam5ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam5);
            }
        }

        public int HourlyMam6ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam6);
            }
        }

        /// <summary>
        /// Formatted values of the valid Mam amounts, which pair one to one with the raw Mam
        /// properties above so a view can show both side by side.
        /// </summary>
        public int ValidHourlyMam1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam1);
            }
        }

        public int ValidHourlyMam2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam2);
            }
        }

        public int ValidHourlyMam3ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam3);
            }
        }

        public int ValidHourlyMam4ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam4);
            }
        }

        public int ValidHourlyMam5ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam5);
            }
        }

        public int ValidHourlyMam6ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam6);
            }
        }

        /// <summary>
        /// Formatted raw amounts for the non-Mam categories, in the same order as their stored
        /// fields.
        /// </summary>
        public int HourlyJanbaziShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyJanbazi);
            }
        }

        public int HourlySportShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlySport);
            }
        }

        public int HourlyWithSalary1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyWithSalary1);
            }
        }

        public int HourlyWithSalary2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyWithSalary2);
            }
        }

        public int HourlyBh1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyBh1);
            }
        }

        public int HourlyBh2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyBh2);
            }
        }

        public int HourlyBh3ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyBh3);
            }
        }

        public int HourlyEducationalShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyEducational);
            }
        }

        public int HourlyShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlySh);
            }
        }

        /// <summary>
        /// Formatted valid amounts for the non-Mam categories; these are the values the group sums
        /// add, before formatting.
        /// </summary>
        public int ValidHourlyJanbaziShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyJanbazi);
            }
        }

        public int ValidHourlySportShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlySport);
            }
        }

        public int ValidHourlyWithSalary1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyWithSalary1);
            }
        }

        public int ValidHourlyWithSalary2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyWithSalary2);
            }
        }

        public int ValidHourlyBh1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyBh1);
            }
        }

        public int ValidHourlyBh2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyBh2);
            }
        }

        public int ValidHourlyBh3ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyBh3);
            }
        }

        public int ValidHourlyEducationalShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyEducational);
            }
        }

        public int ValidHourlyShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlySh);
            }
        }

        /// <summary>
        /// The delay amounts are formatted one by one here, and again as a combined value in
        /// SumOfHourlyMovajahDelayShowFormat.
        /// </summary>
        public int HourlyMovajahDelayShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMovajahDelay);
            }
        }

        public int HourlyServiceDelayShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyServiceDelay);
            }
        }

        /// <summary>
        /// Formatted presence and total-work values, which have no computed counterpart in this
        /// class.
        /// </summary>
        public int PhysicalHozourShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PhysicalHozour);
            }
        }


        public int TotalWorkShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.TotalWork);
            }
        }

        /// <summary>
        /// Formatted meal presence amounts; MustCountBreakfast, MustCountLunch and MustCountDinner
        /// do not affect these results.
        /// </summary>
        public int BreakfastHozourShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastHozour);
            }
        }

        public int LunchHozourShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchHozour);
            }
        }

        public int DinnerHozourShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerHozour);
            }
        }

        /// <summary>
        /// Formatted meal amounts inside MorSh.
        /// </summary>
        public int BreakfastTimeInMorShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastTimeInMorSh);
            }
        }

        public int LunchTimeInMorShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchTimeInMorSh);
            }
        }

        public int DinnerTimeInMorShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerTimeInMorSh);
            }
        }


        /// <summary>
        /// Formatted meal amounts inside ValidMorSh, kept separate from the MorSh values above.
        /// </summary>
        public int BreakfastTimeInValidMorShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastTimeInValidMorSh);
            }
        }

        public int LunchTimeInValidMorShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchTimeInValidMorSh);
            }
        }

        public int DinnerTimeInValidMorShShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerTimeInValidMorSh);
            }
        }


        /// <summary>
        /// Formats the total after summing, not by adding formatted parts, so the result matches
        /// the overall total even if ConvertMinutesToTimeDuration does not add linearly.
        /// </summary>
        public int ValidHoulyCetificationDurationShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHoulyCetificationDuration);
            }
        }

        /// <summary>
        /// Formats the sum of the valid Mam amounts, worked out fresh on each read.
        /// </summary>
        public int SumOfValidHourlyMamShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyMam);
            }
        }

        /// <summary>
        /// Formats the sum of the valid Bh amounts.
        /// </summary>
        public int SumOfValidHourlyBhMorsShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyBhMors);
            }
        }

        /// <summary>
        /// Formats the sum of the six remaining valid categories.
        /// </summary>
        public int SumOfValidHourlyWithSalaryMorsShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyWithSalaryMors);
            }
        }

        /// <summary>
        /// Formats the combined movajah and service delay; with both delays at 0 it formats 0.
        /// </summary>
        public int SumOfHourlyMovajahDelayShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfHourlyMovajahDelay);
            }
        }
    }
}
