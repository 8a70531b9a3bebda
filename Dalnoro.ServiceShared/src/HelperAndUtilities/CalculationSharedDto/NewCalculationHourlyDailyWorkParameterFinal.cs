/*
 * Holds a flat record of byte counts, int amounts and bool flags, filled either through the empty
 * constructor plus property setters or by copying every field from a
 * NewCalculationHourlyDailyWorkParameterTemp. On top of the stored values it exposes read-only
 * totals that add chosen groups of the Valid amounts and the two delay amounts. Most stored
 * amounts, and each total, also get a ShowFormat property that passes the value through
 * DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration. Every derived property is recomputed on
 * each read, so nothing is cached. The only ordering need is to set the inputs before reading
 * results.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Every property is a value type (byte, int or bool), so an instance shares no mutable state
    /// with the object it was copied from or with any reader of its results.
    /// </summary>
    public class NewCalculationHourlyDailyWorkParameterFinal
    {
        /// <summary>
        /// Leaves every property at its default, 0 or false, so each total and ShowFormat property
        /// starts from all-zero inputs until a caller sets values.
        /// </summary>
        public NewCalculationHourlyDailyWorkParameterFinal() { }

        /// <summary>
        /// Copies each field one to one with no checks, clamping or recalculation. A null
        /// valueForConvert throws NullReferenceException on its first property access, before
        /// anything is set. Each assignment compiles only when the Temp property converts
        /// implicitly to the target type, so the byte targets here need byte-typed sources.
        /// </summary>
        public NewCalculationHourlyDailyWorkParameterFinal(NewCalculationHourlyDailyWorkParameterTemp valueForConvert)
        {
            // The copy order does not matter, because these setters are auto-properties with no
            // side effects and no derived property is read during construction.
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
            // The Valid values are copied as given, not derived from the raw Hourly values above.
            // This holds even though the totals further down read only the Valid fields for these
            // groups.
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
            // The source names differ here: CountMovajahDelay and CountServiceDelay on the Temp
            // map to CountHourlyMovajahDelay and CountHourlyServiceDelay. A rename on either side
            // must keep this pairing.
            this.CountHourlyMovajahDelay = valueForConvert.CountMovajahDelay;
            this.CountHourlyServiceDelay = valueForConvert.CountServiceDelay;
            this.HourlyMovajahDelay = valueForConvert.HourlyMovajahDelay;
            this.HourlyServiceDelay = valueForConvert.HourlyServiceDelay;
            // PhysicalHozour and TotalWork are taken as stored and are not rebuilt from the
            // amounts in this class, so they can disagree with the totals below if the Temp's
            // values do.
            this.PhysicalHozour = valueForConvert.PhysicalHozour;
            this.TotalWork = valueForConvert.TotalWork;
            this.BreakfastHozour = valueForConvert.BreakfastHozour;
            this.LunchHozour = valueForConvert.LunchHozour;
            this.DinnerHozour = valueForConvert.DinnerHozour;
            // The three meal flags are copied but no member of this class reads them; consumers
            // must check them themselves.
            this.MustCountBreakfast = valueForConvert.MustCountBreakfast;
            this.MustCountLunch = valueForConvert.MustCountLunch;
            this.MustCountDinner = valueForConvert.MustCountDinner;
            this.BreakfastTimeInMorSh = valueForConvert.BreakfastTimeInMorSh;
            this.LunchTimeInMorSh = valueForConvert.LunchTimeInMorSh;
            this.DinnerTimeInMorSh = valueForConvert.DinnerTimeInMorSh;
            this.BreakfastTimeInValidMorSh = valueForConvert.BreakfastTimeInValidMorSh;
            this.LunchTimeInValidMorSh = valueForConvert.LunchTimeInValidMorSh;
            this.DinnerTimeInValidMorSh = valueForConvert.DinnerTimeInValidMorSh;
            // HasService is copied but not used by any derived property here.
            this.HasService = valueForConvert.HasService;
        }

        /// <summary>
        /// Count fields are bytes, so each holds 0 to 255. None of the counts enters any total or
        /// ShowFormat property in this class.
        /// </summary>
        public byte CountHourlyMam1 { get; set; }
        public byte CountHourlyMam2 { get; set; }
        public byte CountHourlyMam3 { get; set; }
        public byte CountHourlyMam4 { get; set; }
        public byte CountHourlyMam5 { get; set; }
        public byte CountHourlyMam6 { get; set; }
        /// <summary>
        /// Raw Hourly amounts for the Mam, Janbazi, Sport, WithSalary, Bh, Educational and Sh
        /// groups feed only their own ShowFormat properties. Every total reads the Valid
        /// counterparts instead.
        /// </summary>
        public int HourlyMam1 { get; set; }
        public int HourlyMam2 { get; set; }
        public int HourlyMam3 { get; set; }
        public int HourlyMam4 { get; set; }
        public int HourlyMam5 { get; set; }
        public int HourlyMam6 { get; set; }
        /// <summary>
        /// These Valid values, with the ones from ValidHourlyJanbazi on, are the inputs that the
        /// totals add up.
        /// </summary>
        public int ValidHourlyMam1 { get; set; }
        public int ValidHourlyMam2 { get; set; }
        public int ValidHourlyMam3 { get; set; }
        public int ValidHourlyMam4 { get; set; }
        public int ValidHourlyMam5 { get; set; }
        public int ValidHourlyMam6 { get; set; }
        public byte CountHourlyJanbazi { get; set; }
        public byte CountHourlySport { get; set; }
        public byte CountHourlyWithSalary1 { get; set; }
        public byte CountHourlyWithSalary2 { get; set; }
        public byte CountHourlyBh1 { get; set; }
        public byte CountHourlyBh2 { get; set; }
        public byte CountHourlyBh3 { get; set; }
        public byte CountHourlyEducational { get; set; }
        public byte CountHourlySh { get; set; }
        public int HourlyJanbazi { get; set; }
        public int HourlySport { get; set; }
        public int HourlyWithSalary1 { get; set; }
        public int HourlyWithSalary2 { get; set; }
        public int HourlyBh1 { get; set; }
        public int HourlyBh2 { get; set; }
        public int HourlyBh3 { get; set; }
        public int HourlyEducational { get; set; }
        public int HourlySh { get; set; }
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
        /// Delay counts are bytes like the other counts and, likewise, are not read by any derived
        /// property.
        /// </summary>
        public byte CountHourlyMovajahDelay { get; set; }
        public byte CountHourlyServiceDelay { get; set; }
        /// <summary>
        /// The two delay amounts have no Valid counterpart, so both ValidHoulyCetificationDuration
        /// and SumOfHourlyMovajahDelay add these raw values directly.
        /// </summary>
        public int HourlyMovajahDelay { get; set; }
        public int HourlyServiceDelay { get; set; }
        /// <summary>
        /// PhysicalHozour and TotalWork are plain stored inputs; nothing here computes them or
        /// checks them against the per-group amounts.
        /// </summary>
        public int PhysicalHozour { get; set; }
        public int TotalWork { get; set; }
        /// <summary>
        /// The meal Hozour amounts are only read by their ShowFormat properties.
        /// </summary>
        public int BreakfastHozour { get; set; }
        public int LunchHozour { get; set; }
        public int DinnerHozour { get; set; }
        /// <summary>
        /// The MustCount flags are not consulted anywhere in this class, not even by the meal
        /// ShowFormat properties.
        /// </summary>
        public bool MustCountBreakfast { get; set; }
        public bool MustCountLunch { get; set; }
        public bool MustCountDinner { get; set; }
        /// <summary>
        /// These meal amounts and the Valid ones after them reach nothing but their ShowFormat
        /// properties.
        /// </summary>
        public int BreakfastTimeInMorSh { get; set; }
        public int LunchTimeInMorSh { get; set; }
        public int DinnerTimeInMorSh { get; set; }
        public int BreakfastTimeInValidMorSh { get; set; }
        public int LunchTimeInValidMorSh { get; set; }
        public int DinnerTimeInValidMorSh { get; set; }
        /// <summary>
        /// HasService is stored for consumers only; no computation here depends on it.
        /// </summary>
        public bool HasService { get; set; }

        #region *** 1399-10-21 ***
        /// <summary>
        /// Adds the six Valid Mam amounts, the six Valid amounts grouped in
        /// SumOfValidHourlyWithSalaryMors, the three Valid Bh amounts and both raw delay amounts.
        /// The result always equals SumOfValidHourlyMam + SumOfValidHourlyBhMors +
        /// SumOfValidHourlyWithSalaryMors + SumOfHourlyMovajahDelay, so adding a field to one of
        /// those sums means adding it here too. For example, ValidHourlyMam1 = 30, ValidHourlySport
        /// = 15 and HourlyMovajahDelay = 10, with all else 0, gives 55.
        /// </summary>
        public int ValidHoulyCetificationDuration
        {
            get
            {
                return this.ValidHourlyMam1 +
                    this.ValidHourlyMam2 +
                    this.ValidHourlyMam3 +
                    this.ValidHourlyMam4 +
                    this.ValidHourlyMam5 +
                    this.ValidHourlyMam6 +
                    this.ValidHourlyJanbazi +
                    this.ValidHourlySport +
                    this.ValidHourlyBh1 +
                    this.ValidHourlyBh2 +
                    this.ValidHourlyBh3 +
                    this.ValidHourlyWithSalary1 +
                    this.ValidHourlyWithSalary2 +
                    this.ValidHourlyEducational +
                    this.ValidHourlySh +
                    this.HourlyMovajahDelay +
                    this.HourlyServiceDelay;
            }
        }
        /// <summary>
        /// Adds only the six Valid Mam amounts. For example, 20, 0, 0, 0, 0 and 40 give 60.
        /// </summary>
        public int SumOfValidHourlyMam
        {
            get
            {
                return this.ValidHourlyMam1 +
                    this.ValidHourlyMam2 +
                    this.ValidHourlyMam3 +
                    this.ValidHourlyMam4 +
                    this.ValidHourlyMam5 +
                    this.ValidHourlyMam6;
            }
        }
        /// <summary>
        /// Adds the three Valid Bh amounts and nothing else. For example, 10, 5 and 0 give 15.
        /// </summary>
        public int SumOfValidHourlyBhMors
        {
            get
            {
                return this.ValidHourlyBh1 +
                    this.ValidHourlyBh2 +
                    this.ValidHourlyBh3;
            }
        }
        /// <summary>
        /// Despite the name, this adds more than the two WithSalary amounts. Janbazi, Sport,
        /// Educational and Sh are included as well, six Valid fields in all. For example,
        /// ValidHourlyWithSalary1 = 30 and ValidHourlySh = 12, with the rest 0, give 42.
        /// </summary>
        public int SumOfValidHourlyWithSalaryMors
        {
            get
            {
                return this.ValidHourlyJanbazi +
                    this.ValidHourlySport +
                    this.ValidHourlyWithSalary1 +
                    this.ValidHourlyWithSalary2 +
                    this.ValidHourlyEducational +
                    this.ValidHourlySh;
            }
        }
        /// <summary>
        /// Adds both raw delay amounts, movajah and service, not just the one in the name. For
        /// example, 10 and 5 give 15. The byte delay counts are not part of it.
        /// </summary>
        public int SumOfHourlyMovajahDelay
        {
            get
            {
                return this.HourlyMovajahDelay +
                    this.HourlyServiceDelay;
            }
        }
        #endregion *** 1399-10-21 ***

        #region *** 1399-11-10 ***
        /// <summary>
        /// Each ShowFormat property converts its source through ConvertMinutesToTimeDuration on
        /// every read. A change to the source is therefore visible at once, and the display value
        /// is never stored. This and the next five do so for the raw Mam amounts.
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
        /// These six convert the Valid Mam amounts, which are the same values that
        /// SumOfValidHourlyMam adds.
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
        /// Raw Janbazi, Sport, WithSalary, Bh, Educational and Sh amounts are converted here in
        /// turn. None of them takes part in any total.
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
        /// From here the Valid amounts of those same groups are converted. Their totals appear
        /// separately in SumOfValidHourlyWithSalaryMorsShowFormat and
        /// SumOfValidHourlyBhMorsShowFormat.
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
        /// The delay amounts are converted directly, since they have no Valid form.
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
        /// PhysicalHozour and TotalWork are converted as stored, not recomputed from any sum.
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
        /// The meal amounts are converted regardless of the MustCount flags, which these properties
        /// do not read.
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
        /// These three read the MorSh meal amounts.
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
        /// These three convert the Valid MorSh meal amounts.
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
        /// Converts the grand total once, after the addition, rather than adding the per-field
        /// ShowFormat values. The two orders need not agree, because the converted values are not
        /// necessarily additive.
        /// </summary>
        public int ValidHoulyCetificationDurationShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHoulyCetificationDuration);
            }
        }

        /// <summary>
        /// Each of the four group totals from here on is likewise summed first and then converted,
        /// never built from the individual ShowFormat values.
        /// </summary>
        public int SumOfValidHourlyMamShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyMam);
            }
        }

        public int SumOfValidHourlyBhMorsShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyBhMors);
            }
        }

        public int SumOfValidHourlyWithSalaryMorsShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyWithSalaryMors);
            }
        }

        /// <summary>
        /// Reads SumOfHourlyMovajahDelay, so both delay amounts are included before conversion.
        /// </summary>
        public int SumOfHourlyMovajahDelayShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfHourlyMovajahDelay);
            }
        }
        #endregion *** 1399-11-10 ***
    }
}
