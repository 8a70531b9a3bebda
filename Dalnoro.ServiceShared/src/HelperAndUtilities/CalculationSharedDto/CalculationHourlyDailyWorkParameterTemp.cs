/*
 * Holds a mutable set of per-category counters and amounts, with no behavior of its own. Every
 * value starts at zero or false, and calling code fills and reads it. Most categories appear as a
 * trio: a byte count, an int amount and a separate int valid amount. The class holds no rule
 * linking the members of a trio, so they can be set independently.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyDailyWorkParameterTemp
    {

        #region Properties


        #region Mam

        /// <summary>
        /// Counts are bytes, so they hold 0 to 255; incrementing 255 with ++ wraps to 0 unless the
        /// code runs in a checked context.
        /// </summary>
        public byte CountHourlyMam1 { get; set; }
        public byte CountHourlyMam2 { get; set; }
        public byte CountHourlyMam3 { get; set; }
        public byte CountHourlyMam4 { get; set; }
        public byte CountHourlyMam5 { get; set; }
        public byte CountHourlyMam6 { get; set; }

        /// <summary>
        /// Amounts that match the counts above by suffix number; no unit is fixed here.
        /// </summary>
        public int HourlyMam1 { get; set; }
        public int HourlyMam2 { get; set; }
        public int HourlyMam3 { get; set; }
        public int HourlyMam4 { get; set; }
        public int HourlyMam5 { get; set; }
        public int HourlyMam6 { get; set; }

        /// <summary>
        /// Stored independently of the plain amounts, so nothing limits a valid value to its plain
        /// counterpart.
        /// </summary>
        public int ValidHourlyMam1 { get; set; }
        public int ValidHourlyMam2 { get; set; }
        public int ValidHourlyMam3 { get; set; }
        public int ValidHourlyMam4 { get; set; }
        public int ValidHourlyMam5 { get; set; }
        public int ValidHourlyMam6 { get; set; }

        #endregion


        /// <summary>
        /// Same count, amount and valid-amount pattern as the Mam group, for single categories,
        /// with the WithSalary and Bh kinds numbered.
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
        /// The two delay categories carry only a count and an amount, with no valid amount.
        /// </summary>
        public byte CountMovajahDelay { get; set; }
        public byte CountServiceDelay { get; set; }

        public int HourlyMovajahDelay { get; set; }
        public int HourlyServiceDelay { get; set; }
        /// <summary>
        /// Defaults to false, so an unset instance reads as having no service.
        /// </summary>
        public bool HasService { get; set; }
        public int PhysicalHozour { get; set; }
        public int TotalWork { get; set; }
        public int BreakfastHozour { get; set; }
        public int LunchHozour { get; set; }
        public int DinnerHozour { get; set; }
        /// <summary>
        /// Each flag pairs with the Hozour field of the same meal; flag and value are set
        /// separately, and either can be set without the other.
        /// </summary>
        public bool MustCountBreakfast { get; set; }
        public bool MustCountLunch { get; set; }
        public bool MustCountDinner { get; set; }
        public int BreakfastTimeInMorSh { get; set; }
        public int LunchTimeInMorSh { get; set; }
        public int DinnerTimeInMorSh { get; set; }
        /// <summary>
        /// Valid variants of the three meal times above, again stored without any link to them.
        /// </summary>
        public int BreakfastTimeInValidMorSh { get; set; }
        public int LunchTimeInValidMorSh { get; set; }
        public int DinnerTimeInValidMorSh { get; set; }

        #endregion
    }
}
