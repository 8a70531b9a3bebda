/*
 * Holds one set of mutable integer totals, byte counters, integer flags and boolean switches, with
 * no methods or logic of its own. Every property is a public auto-property that starts at zero or
 * false, so a new instance is an all-zero accumulator that callers fill in and read back. Nothing
 * in the class links one property to another. Any relation between a total, its counter, its flag
 * or its Valid counterpart is kept only by the code that sets those values.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationDailyWorkParameterTemp
    {
        /// <summary>
        /// Each initializer equals the default for its type, so removing it would leave the
        /// starting value unchanged. Any int is accepted, including negatives and values up to
        /// 2,147,483,647, because nothing checks the value.
        /// </summary>
        public int DelayP { get; set; } = 0;
        public int HurryP { get; set; } = 0;
        public int AbsenceP { get; set; } = 0;

        /// <summary>
        /// The Np group repeats the P group property for property. The two groups are stored
        /// separately, so adding to DelayP never changes DelayNp.
        /// </summary>
        public int DelayNp { get; set; } = 0;
        public int HurryNp { get; set; } = 0;
        public int AbsenceNp { get; set; } = 0;

        /// <summary>
        /// The Kasr totals for Mor, MorSh, Mam and MovajahDelay each come as a P and Np pair. None
        /// of these totals is computed from the others.
        /// </summary>
        public int MorToKasrP { get; set; } = 0;
        public int MorToKasrNp { get; set; } = 0;

        public int MorShToKasrP { get; set; } = 0;
        public int MorShToKasrNp { get; set; } = 0;

        public int MamToKasrP { get; set; } = 0;
        public int MamToKasrNp { get; set; } = 0;

        public int MovajahDelayToKasrP { get; set; } = 0;
        public int MovajahDelayToKasrNp { get; set; } = 0;

        /// <summary>
        /// Counters are byte, so each one holds 0 to 255. CountDelayP++ compiles because the
        /// increment converts back to byte. In the default unchecked context 255 + 1 wraps to 0
        /// without error, and in a checked context it throws OverflowException. Assigning an int
        /// needs an explicit cast, which truncates: (byte)300 gives 44.
        /// </summary>
        public byte CountDelayP { get; set; } = 0;
        public byte CountHurryP { get; set; } = 0;
        public byte CountAbsenceP { get; set; } = 0;

        public byte CountDelayNp { get; set; } = 0;
        public byte CountHurryNp { get; set; } = 0;
        public byte CountAbsenceNp { get; set; } = 0;

        public byte CountMorToKasrP { get; set; } = 0;
        public byte CountMorToKasrNp { get; set; } = 0;

        public byte CountOfMorShToKasrP { get; set; } = 0;
        public byte CountMorShToKasrNp { get; set; } = 0;

        public byte CountMamToKasrP { get; set; } = 0;
        public byte CountMamToKasrNp { get; set; } = 0;

        public byte CountMovajahDelayToKasrP { get; set; } = 0;
        public byte CountMovajahDelayToKasrNp { get; set; } = 0;

        /// <summary>
        /// The Ezafe totals are split by Prev, After, Bain and Holiday, then by P, Np and Nd. The
        /// Nd totals have no matching Flag group, unlike P and Np.
        /// </summary>
        public int PrevEzafeP { get; set; } = 0;
        public int AfterEzafeP { get; set; } = 0;
        public int BainEzafeP { get; set; } = 0;
        public int HolidayEzafeP { get; set; } = 0;

        public int PrevEzafeNp { get; set; } = 0;
        public int AfterEzafeNp { get; set; } = 0;
        public int BainEzafeNp { get; set; } = 0;
        public int HolidayEzafeNp { get; set; } = 0;

        public int PrevEzafeNd { get; set; } = 0;
        public int AfterEzafeNd { get; set; } = 0;
        public int BainEzafeNd { get; set; } = 0;
        public int HolidayEzafeNd { get; set; } = 0;

        /// <summary>
        /// Flags are int, not bool, so any value is stored as given and nothing limits them to 0
        /// and 1. If 2 is stored, a test of Flag == 1 is false while Flag != 0 is true, so readers
        /// must agree on which test to use.
        /// </summary>
        public int PrevEzafePFlag { get; set; } = 0;
        public int AfterEzafePFlag { get; set; } = 0;
        public int BainEzafePFlag { get; set; } = 0;
        public int HolidayEzafePFlag { get; set; } = 0;

        public int PrevEzafeNpFlag { get; set; } = 0;
        public int AfterEzafeNpFlag { get; set; } = 0;
        public int BainEzafeNpFlag { get; set; } = 0;
        public int HolidayEzafeNpFlag { get; set; } = 0;

        /// <summary>
        /// The Mam-to-Ezafe flags are separate from the plain Ezafe flags. Setting
        /// MamToPrevEzafePFlag leaves PrevEzafePFlag untouched.
        /// </summary>
        public int MamToPrevEzafePFlag { get; set; } = 0;
        public int MamToAfterEzafePFlag { get; set; } = 0;
        public int MamToBainEzafePFlag { get; set; } = 0;
        public int MamToHolidayEzafePFlag { get; set; } = 0;

        public int MamToPrevEzafeNpFlag { get; set; } = 0;
        public int MamToAfterEzafeNpFlag { get; set; } = 0;
        public int MamToBainEzafeNpFlag { get; set; } = 0;
        public int MamToHolidayEzafeNpFlag { get; set; } = 0;

        /// <summary>
        /// The MamTo totals follow the same P, Np and Nd layout as the plain Ezafe totals, again
        /// with no flags for Nd.
        /// </summary>
        public int MamToPrevEzafeP { get; set; } = 0;
        public int MamToAfterEzafeP { get; set; } = 0;
        public int MamToBainEzafeP { get; set; } = 0;
        public int MamToHolidayEzafeP { get; set; } = 0;

        public int MamToPrevEzafeNp { get; set; } = 0;
        public int MamToAfterEzafeNp { get; set; } = 0;
        public int MamToBainEzafeNp { get; set; } = 0;
        public int MamToHolidayEzafeNp { get; set; } = 0;

        public int MamToPrevEzafeNd { get; set; } = 0;
        public int MamToAfterEzafeNd { get; set; } = 0;
        public int MamToBainEzafeNd { get; set; } = 0;
        public int MamToHolidayEzafeNd { get; set; } = 0;

        /// <summary>
        /// The MovajahDelay block repeats the Mam layout: flags and totals for P and Np, plus Nd
        /// totals that have no flags.
        /// </summary>
        public int MovajahDelayToPrevEzafePFlag { get; set; } = 0;
        public int MovajahDelayToAfterEzafePFlag { get; set; } = 0;
        public int MovajahDelayToBainEzafePFlag { get; set; } = 0;
        public int MovajahDelayToHolidayEzafePFlag { get; set; } = 0;

        public int MovajahDelayToPrevEzafeP { get; set; } = 0;
        public int MovajahDelayToAfterEzafeP { get; set; } = 0;
        public int MovajahDelayToBainEzafeP { get; set; } = 0;
        public int MovajahDelayToHolidayEzafeP { get; set; } = 0;

        public int MovajahDelayToPrevEzafeNp { get; set; } = 0;
        public int MovajahDelayToAfterEzafeNp { get; set; } = 0;
        public int MovajahDelayToBainEzafeNp { get; set; } = 0;
        public int MovajahDelayToHolidayEzafeNp { get; set; } = 0;

        public int MovajahDelayToPrevEzafeNpFlag { get; set; } = 0;
        public int MovajahDelayToAfterEzafeNpFlag { get; set; } = 0;
        public int MovajahDelayToBainEzafeNpFlag { get; set; } = 0;
        public int MovajahDelayToHolidayEzafeNpFlag { get; set; } = 0;

        public int MovajahDelayToPrevEzafeNd { get; set; } = 0;
        public int MovajahDelayToAfterEzafeNd { get; set; } = 0;
        public int MovajahDelayToBainEzafeNd { get; set; } = 0;
        public int MovajahDelayToHolidayEzafeNd { get; set; } = 0;

        /// <summary>
        /// There are six numbered Mam slots, each with a count, a total and a Valid total. The
        /// index is part of the property name, not an array position, so code that handles all six
        /// must name each property.
        /// </summary>
        public byte CountHourlyMam1 { get; set; } = 0;
        public byte CountHourlyMam2 { get; set; } = 0;
        public byte CountHourlyMam3 { get; set; } = 0;
        public byte CountHourlyMam4 { get; set; } = 0;
        public byte CountHourlyMam5 { get; set; } = 0;
        public byte CountHourlyMam6 { get; set; } = 0;

        public int HourlyMam1 { get; set; } = 0;
        public int HourlyMam2 { get; set; } = 0;
        public int HourlyMam3 { get; set; } = 0;
        public int HourlyMam4 { get; set; } = 0;
        public int HourlyMam5 { get; set; } = 0;
        public int HourlyMam6 { get; set; } = 0;

        /// <summary>
        /// Valid totals are stored, not derived from the HourlyMam totals. Nothing keeps
        /// ValidHourlyMam1 at or below HourlyMam1.
        /// </summary>
        public int ValidHourlyMam1 { get; set; } = 0;
        public int ValidHourlyMam2 { get; set; } = 0;
        public int ValidHourlyMam3 { get; set; } = 0;
        public int ValidHourlyMam4 { get; set; } = 0;
        public int ValidHourlyMam5 { get; set; } = 0;
        public int ValidHourlyMam6 { get; set; } = 0;

        /// <summary>
        /// This is a single stored total, not the sum of the six ValidHourlyMam slots.
        /// </summary>
        public int ValidMamInShift { get; set; } = 0;

        /// <summary>
        /// The F-prefixed Mam values are an int time and a byte count. The count wraps at 255 like
        /// the other counters.
        /// </summary>
        public int FHourlyMamTime { get; set; } = 0;
        public byte CountFHourlyMam { get; set; } = 0;

        /// <summary>
        /// These nine counters line up by name and order with the nine int totals and nine Valid
        /// totals below them.
        /// </summary>
        public byte CountHourlyJanbazi { get; set; } = 0;
        public byte CountHourlySport { get; set; } = 0;
        public byte CountHourlyWithSalary1 { get; set; } = 0;
        public byte CountHourlyWithSalary2 { get; set; } = 0;
        public byte CountHourlyBh1 { get; set; } = 0;
        public byte CountHourlyBh2 { get; set; } = 0;
        public byte CountHourlyBh3 { get; set; } = 0;
        public byte CountHourlyEducational { get; set; } = 0;
        public byte CountHourlySh { get; set; } = 0;

        public int HourlyJanbazi { get; set; } = 0;
        public int HourlySport { get; set; } = 0;
        public int HourlyWithSalary1 { get; set; } = 0;
        public int HourlyWithSalary2 { get; set; } = 0;
        public int HourlyBh1 { get; set; } = 0;
        public int HourlyBh2 { get; set; } = 0;
        public int HourlyBh3 { get; set; } = 0;
        public int HourlyEducational { get; set; } = 0;
        public int HourlySh { get; set; } = 0;

        public int ValidHourlyJanbazi { get; set; } = 0;
        public int ValidHourlySport { get; set; } = 0;
        public int ValidHourlyWithSalary1 { get; set; } = 0;
        public int ValidHourlyWithSalary2 { get; set; } = 0;
        public int ValidHourlyBh1 { get; set; } = 0;
        public int ValidHourlyBh2 { get; set; } = 0;
        public int ValidHourlyBh3 { get; set; } = 0;
        public int ValidHourlyEducational { get; set; } = 0;
        public int ValidHourlySh { get; set; } = 0;

        /// <summary>
        /// The F-prefixed Mor pair mirrors the Mam pair above: an int time and a byte count.
        /// </summary>
        public int FHourlyMorTime { get; set; } = 0;
        public byte CountFHourlyMor { get; set; } = 0;

        /// <summary>
        /// ServiceDelay and MovajahDelay each have a count, a total and a Valid total. Below those
        /// come an F count and a Valid F total, but no plain F total like FHourlyMamTime.
        /// </summary>
        public byte CountHourlyMovajahDelay { get; set; } = 0;
        public byte CountHourlyServiceDelay { get; set; } = 0;

        public int HourlyServiceDelay { get; set; } = 0;
        public int HourlyMovajahDelay { get; set; } = 0;

        public int ValidHourlyServiceDelay { get; set; } = 0;
        public int ValidHourlyMovajahDelay { get; set; } = 0;

        public byte CountFHourlyMovajahDelay { get; set; } = 0;
        public byte CountFHourlyServiceDelay { get; set; } = 0;
        public int ValidFHourlyServiceDelay { get; set; } = 0;
        public int ValidFHourlyMovajahDelay { get; set; } = 0;

        /// <summary>
        /// MorningWork and NightWork are stored separately. Nothing checks them against each other
        /// or against the Hozour totals.
        /// </summary>
        public int MorningWork { get; set; } = 0;
        public int NightWork { get; set; } = 0;

        /// <summary>
        /// The three Hozour totals are independent, so PhysicalHozourInEzafeNp is not updated when
        /// PhysicalHozour changes.
        /// </summary>
        public int PhysicalShiftHozour { get; set; } = 0;
        public int PhysicalHozour { get; set; } = 0;
        public int PhysicalHozourInEzafeNp { get; set; } = 0;

        public int HolidayWork { get; set; } = 0;


        /// <summary>
        /// Each meal has its own Hozour total. These totals are not tied to the Must flags or meal
        /// times that follow.
        /// </summary>
        public int BreakfastHozour { get; set; } = 0;
        public int LunchHozour { get; set; } = 0;
        public int DinnerHozour { get; set; } = 0;
        /// <summary>
        /// These booleans start false, so a meal is counted only after a caller sets its flag to
        /// true. An instance that never sets them reports all three as false.
        /// </summary>
        public bool MustCountBreakfast { get; set; } = false;
        public bool MustCountLunch { get; set; } = false;
        public bool MustCountDinner { get; set; } = false;
        /// <summary>
        /// Each meal has three separate times: InEzafe, InMorSh and InValidMorSh. Nine ints are
        /// stored in all, and none is computed from the others.
        /// </summary>
        public int BreakfastTimeInEzafe { get; set; } = 0;
        public int LunchTimeInEzafe { get; set; } = 0;
        public int DinnerTimeInEzafe { get; set; } = 0;
        public int BreakfastTimeInMorSh { get; set; } = 0;
        public int LunchTimeInMorSh { get; set; } = 0;
        public int DinnerTimeInMorSh { get; set; } = 0;
        public int BreakfastTimeInValidMorSh { get; set; } = 0;
        public int LunchTimeInValidMorSh { get; set; } = 0;
        public int DinnerTimeInValidMorSh { get; set; } = 0;
    }
}
