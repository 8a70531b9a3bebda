

/*
 * Holds one employee's monthly attendance results as settable counts and durations, and derives
 * read-only totals, day counts and display values from them on each read. A calculation fills the
 * fields first; readers then use the derived members. The totals sum fixed groups of leave, Mam
 * and delay fields. Some subtotals are found by subtracting one sum from another, so those sums
 * must stay in step. The day-count members divide a duration by a fixed or supplied span. Every
 * ShowFormat member hands one stored or derived value to
 * DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration. NowbatDayCount reads its divisor from
 * EmbeddedBlobReader on every access.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;

using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Monthly attendance figures for one employee. Counts are bytes and durations are ints, with
    /// time values handled as seconds by the day-count members below. The members in the second
    /// region derive totals or day counts from these, or pass a duration through ConvertMinutesToTimeDuration
    /// for display. They hold no state of their own, so the derived values always follow the
    /// current field values.
    /// </summary>
    public class CalculationMonthlyWorkParameter
    {
        #region Conversions

        /// <summary>
        /// Day counts are bytes, so each one is limited to 0 to 255. A month fits well within this,
        /// but a value above 255 wraps on assignment in unchecked code.
        /// </summary>
        public byte DayCountForNotAnEmployee { get; set; }

        /// <summary>
        /// Shares the byte range of the other day counts. Code that adds several of these with +
        /// gets an int result and cannot wrap, but a compound assignment such as += back into a
        /// byte property is narrowed again and wraps past 255 in unchecked code.
        /// </summary>
        public byte DayCountForWorkDay { get; set; }

        /// <summary>
        /// Another byte day count. None of the derived totals in this class reads it, so changing
        /// it alters no sum or display value here.
        /// </summary>
        public byte DayCountForCalenRasmi { get; set; }

        public byte DayCountForTatil { get; set; }

        public byte DayCountForKhas { get; set; }

        public byte DayCountForTatilShift { get; set; }

        public byte DayCountForAllDayKasrDueToOneCard { get; set; }

        /// <summary>
        /// CountNotAbsent and CountAbsent are independent bytes. Nothing here checks that together
        /// they match any day count, so a caller that needs them to agree must keep them so.
        /// Incrementing either one at 255 wraps it to 0 in unchecked code.
        /// </summary>
        public byte CountNotAbsent { get; set; }

        public byte CountAbsent { get; set; }

        /// <summary>
        /// Duration fields from here on are signed ints, so a negative value can be stored. The
        /// derived sums pass it through unchanged.
        /// </summary>
        public int GhTimeT { get; set; }

        /// <summary>
        /// DelayT, HurryT, AbsenceT and KasrT each have a matching ShowFormat member. Changing one
        /// of them changes only its own display value, because no total in this class adds them
        /// together.
        /// </summary>
        public int DelayT { get; set; }

        public int HurryT { get; set; }

        public int AbsenceT { get; set; }

        public int KasrT { get; set; }

        /// <summary>
        /// The Pt variants of delay, hurry, absence and Kasr sit beside the T and Jt variants as
        /// separate stored values. No member here derives one variant from another, so each must be
        /// set directly.
        /// </summary>
        public int DelayPt { get; set; }

        public int HurryPt { get; set; }

        public int AbsencePt { get; set; }

        public int KasrPt { get; set; }

        /// <summary>
        /// Jt variants of the same four measures. Like the T and Pt ones, each one is read only by
        /// its own ShowFormat member.
        /// </summary>
        public int DelayJt { get; set; }

        public int HurryJt { get; set; }

        public int AbsenceJt { get; set; }

        public int KasrJt { get; set; }

        /// <summary>
        /// The ToNullT group holds four separate stored durations. They are not subtracted from
        /// DelayT, HurryT, AbsenceT or KasrT anywhere in this class, so those base values do not
        /// change when these are set.
        /// </summary>
        public int DelayToNullT { get; set; }

        public int HurryToNullT { get; set; }

        public int AbsenceToNullT { get; set; }

        public int KasrToNullT { get; set; }

        /// <summary>
        /// The ToMilkT group follows the same pattern as the ToNullT group. Each has its own
        /// display member, and none takes part in MilkTimeT or MilkTimeToEzafeT.
        /// </summary>
        public int DelayToMilkT { get; set; }

        public int HurryToMilkT { get; set; }

        public int AbsenceToMilkT { get; set; }

        public int KasrToMilkT { get; set; }

        /// <summary>
        /// The MorToKasr, MorShToKasr, MamToKasr and MovajahDelayToKasr fields each come in a Pt
        /// and a T form. Both forms are stored independently and formatted separately.
        /// </summary>
        public int MorToKasrPt { get; set; }

        public int MorToKasrT { get; set; }

        public int MorShToKasrPt { get; set; }

        public int MorShToKasrT { get; set; }

        public int MamToKasrPt { get; set; }

        public int MamToKasrT { get; set; }

        public int MovajahDelayToKasrPt { get; set; }

        public int MovajahDelayToKasrT { get; set; }

        /// <summary>
        /// KasrMazad is a plain stored int with a display form. It is not computed from KasrT or
        /// any of the ToKasr fields.
        /// </summary>
        public int KasrMazad { get; set; }

        public int KasrToHourlyShT { get; set; }

        /// <summary>
        /// Despite its name, SumEzafe is a stored value and not a computed total. No member here
        /// adds the Ezafe fields into it, so it changes only when something assigns it.
        /// </summary>
        public int SumEzafe { get; set; }

        /// <summary>
        /// EzafePay and EzafeMazad are separate stored durations. Each is formatted on its own,
        /// with no link to SumEzafe in this class.
        /// </summary>
        public int EzafePay { get; set; }

        public int EzafeMazad { get; set; }

        /// <summary>
        /// EzafeNpT, EzafePt and the two Flag variants below are independent stored values, each
        /// with its own ShowFormat member.
        /// </summary>
        public int EzafeNpT { get; set; }

        public int EzafePt { get; set; }

        public int EzafePFlagT { get; set; }

        public int EzafeNpFlagT { get; set; }

        /// <summary>
        /// The Prev, After and Bain fields come in four families: Pt, NpT, PFlagT and NpFlagT.
        /// Their values are not added to EzafePt or EzafeNpT here, so the family totals and those
        /// fields can differ.
        /// </summary>
        public int PrevEzafePt { get; set; }

        public int AfterEzafePt { get; set; }

        public int BainEzafePt { get; set; }

        public int PrevEzafeNpT { get; set; }

        public int AfterEzafeNpT { get; set; }

        public int BainEzafeNpT { get; set; }

        public int PrevEzafePFlagT { get; set; }

        public int AfterEzafePFlagT { get; set; }

        public int BainEzafePFlagT { get; set; }

        /// <summary>
        /// These three NpFlagT fields end the Prev, After and Bain set. Code that reads them reads
        /// the raw stored int.
        /// </summary>
        public int PrevEzafeNpFlagT { get; set; }

        public int AfterEzafeNpFlagT { get; set; }

        public int BainEzafeNpFlagT { get; set; }

        /// <summary>
        /// The MamToEzafe and MovajahDelayToEzafe fields mirror the MamToKasr and
        /// MovajahDelayToKasr ones above. Each is set and formatted separately.
        /// </summary>
        public int MamToEzafePt { get; set; }

        public int MamToEzafeNpT { get; set; }

        public int MovajahDelayToEzafePt { get; set; }

        public int MovajahDelayToEzafeNpT { get; set; }

        public int EzafeJanbaziT { get; set; }

        /// <summary>
        /// EzafeJWithNegativeSh is signed like the other durations, so it can store a negative
        /// amount directly.
        /// </summary>
        public int EzafeJWithNegativeSh { get; set; }

        /// <summary>
        /// A stored duration for Mor and Mam presence within a shift. No derived member in this
        /// class reads it.
        /// </summary>
        public int MorMamPhysicalHozourInShiftT { get; set; }

        public int EzToTermT { get; set; }

        /// <summary>
        /// These six byte counts of hourly Mam records feed CountHourlyMams. Because the addition
        /// there is done in int, six counts of 255 give 1530 without wrapping.
        /// </summary>
        public byte CountHourlyMam1T { get; set; }

        public byte CountHourlyMam2T { get; set; }

        public byte CountHourlyMam3T { get; set; }

        public byte CountHourlyMam4T { get; set; }

        public byte CountHourlyMam5T { get; set; }

        public byte CountHourlyMam6T { get; set; }

        /// <summary>
        /// The raw hourly Mam durations have display members but are left out of
        /// SumValidHourlyMams. That total adds only the ValidHourlyMam fields, so a raw value can
        /// differ from its valid one without changing the sum.
        /// </summary>
        public int HourlyMam1T { get; set; }

        public int HourlyMam2T { get; set; }

        public int HourlyMam3T { get; set; }

        public int HourlyMam4T { get; set; }

        public int HourlyMam5T { get; set; }

        public int HourlyMam6T { get; set; }

        /// <summary>
        /// The six validated hourly Mam durations are the inputs to SumValidHourlyMams and its
        /// display form.
        /// </summary>
        public int ValidHourlyMam1T { get; set; }

        public int ValidHourlyMam2T { get; set; }

        public int ValidHourlyMam3T { get; set; }

        public int ValidHourlyMam4T { get; set; }

        public int ValidHourlyMam5T { get; set; }

        public int ValidHourlyMam6T { get; set; }

        /// <summary>
        /// Stored apart from the six ValidHourlyMam fields and not included in SumValidHourlyMams.
        /// </summary>
        public int ValidMamInShiftT { get; set; }

        /// <summary>
        /// FHourlyMamTimeT and CountFHourlyMamT form a time-and-count pair. Only the time has a
        /// display form, and neither enters the hourly Mam totals.
        /// </summary>
        public int FHourlyMamTimeT { get; set; }

        public byte CountFHourlyMamT { get; set; }

        /// <summary>
        /// The six daily Mam durations are summed by SumDailyMams, and each also has its own
        /// display member.
        /// </summary>
        public int DailyMam1T { get; set; }

        public int DailyMam2T { get; set; }

        public int DailyMam3T { get; set; }

        public int DailyMam4T { get; set; }

        public int DailyMam5T { get; set; }

        public int DailyMam6T { get; set; }

        /// <summary>
        /// The six daily Mam counts feed CountDailyMams. They are the count counterpart of the
        /// durations summed in SumDailyMams.
        /// </summary>
        public byte CountDailyMam1T { get; set; }

        public byte CountDailyMam2T { get; set; }

        public byte CountDailyMam3T { get; set; }

        public byte CountDailyMam4T { get; set; }

        public byte CountDailyMam5T { get; set; }

        public byte CountDailyMam6T { get; set; }

        /// <summary>
        /// First of the nine hourly leave counts that CountHourlyMors adds. The same nine kinds
        /// appear as durations in SumValidHourlyMors.
        /// </summary>
        public byte CountHourlyJanbaziT { get; set; }

        // sport is morsh
        public byte CountHourlySportT { get; set; }

        /// <summary>
        /// The two WithSalary counts belong to the nine-count group. In duration terms they fall on
        /// the with-salary side, since SumValidHourlyWithSalaryMors removes only the Bh kinds.
        /// </summary>
        public byte CountHourlyWithSalary1T { get; set; }

        public byte CountHourlyWithSalary2T { get; set; }

        /// <summary>
        /// Only three hourly Bh counts exist. They are part of CountHourlyMors, but no separate
        /// count total for hourly Bh is derived here.
        /// </summary>
        public byte CountHourlyBh1T { get; set; }

        public byte CountHourlyBh2T { get; set; }

        public byte CountHourlyBh3T { get; set; }

        public byte CountHourlyEducationalT { get; set; }

        public byte CountHourlyShT { get; set; }

        /// <summary>
        /// The raw hourly leave durations are formatted individually but take part in no total.
        /// Both SumValidHourlyMors and SumValidHourlyBhMors read the Valid versions instead.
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
        /// Validated hourly leave durations. All nine feed SumValidHourlyMors, and the three Bh
        /// ones also feed SumValidHourlyBhMors, so a change to a Bh value moves both totals.
        /// </summary>
        public int ValidHourlyJanbaziT { get; set; }

        public int ValidHourlySportT { get; set; }

        public int ValidHourlyWithSalary1T { get; set; }

        public int ValidHourlyWithSalary2T { get; set; }

        /// <summary>
        /// ValidHourlyBh1T to Bh3T appear in both hourly sums. Because SumValidHourlyWithSalaryMors
        /// subtracts one sum from the other, these three cancel out there. For example, raising
        /// ValidHourlyBh2T by 600 leaves the with-salary total unchanged.
        /// </summary>
        public int ValidHourlyBh1T { get; set; }

        public int ValidHourlyBh2T { get; set; }

        public int ValidHourlyBh3T { get; set; }

        public int ValidHourlyEducationalT { get; set; }

        public int ValidHourlyShT { get; set; }

        /// <summary>
        /// FHourlyMorTimeT and CountFHourlyMorT are a separate time-and-count pair. Neither enters
        /// SumValidHourlyMors or CountHourlyMors.
        /// </summary>
        public int FHourlyMorTimeT { get; set; }

        public byte CountFHourlyMorT { get; set; }

        /// <summary>
        /// First of the seventeen daily leave durations. DailyShT goes into SumDailyMors and
        /// SumDailyWithSalaryMors, but not into the Bh, Bim and Zayeman subtotal.
        /// </summary>
        public int DailyShT { get; set; }

        /// <summary>
        /// DailyBh1T to DailyBh4T form SumDailyBhMors. Through that member they also reach
        /// SumDailyBhAndBimAndZayemanMors and SumDailyMors.
        /// </summary>
        public int DailyBh1T { get; set; }

        public int DailyBh2T { get; set; }

        public int DailyBh3T { get; set; }

        public int DailyBh4T { get; set; }

        /// <summary>
        /// The daily kinds from Estelaji through ByContract belong to the with-salary side, and
        /// each is listed directly in both SumDailyMors and SumDailyWithSalaryMors.
        /// </summary>
        public int DailyEstelajiT { get; set; }

        public int DailyHardWorkT { get; set; }

        public int DailyEducationalT { get; set; }

        public int DailySportT { get; set; }

        public int DailyMarriageT { get; set; }

        public int DailyDeathT { get; set; }

        public int DailyJanbaziT { get; set; }

        public int DailyEncouragementT { get; set; }

        public int DailyOfficialT { get; set; }

        public int DailyByContractT { get; set; }

        /// <summary>
        /// DailyBimT and DailyZayemanT join the Bh subtotal in SumDailyBhAndBimAndZayemanMors
        /// rather than the with-salary total.
        /// </summary>
        public int DailyBimT { get; set; }

        public int DailyZayemanT { get; set; }

        /// <summary>
        /// The seventeen daily leave counts match the seventeen durations one for one, and
        /// CountDailyMors adds them all as int.
        /// </summary>
        public byte CountDailyShT { get; set; }

        /// <summary>
        /// The four daily Bh counts feed CountDailyBhMors. Through it they reach
        /// CountDailyBhAndBimAndZayemanMors, which CountDailyWithSalaryMors subtracts.
        /// </summary>
        public byte CountDailyBh1T { get; set; }

        public byte CountDailyBh2T { get; set; }

        public byte CountDailyBh3T { get; set; }

        public byte CountDailyBh4T { get; set; }

        public byte CountDailyEstelajiT { get; set; }

        public byte CountDailyHardWorkT { get; set; }

        public byte CountDailyEducationalT { get; set; }

        public byte CountDailySportT { get; set; }

        public byte CountDailyMarriageT { get; set; }

        public byte CountDailyDeathT { get; set; }

        public byte CountDailyJanbaziT { get; set; }

        public byte CountDailyEncouragementT { get; set; }

        public byte CountDailyOfficialT { get; set; }

        public byte CountDailyByContractT { get; set; }

        /// <summary>
        /// CountDailyBimT and CountDailyZayemanT are counted on the Bh side, so raising either one
        /// lowers CountDailyWithSalaryMors by the same amount.
        /// </summary>
        public byte CountDailyBimT { get; set; }

        public byte CountDailyZayemanT { get; set; }

        // Official
        public byte CountDailyShOffT { get; set; }

        /// <summary>
        /// CountDailyBhOffT, like CountDailyShOffT above it, is outside the seventeen counts in
        /// CountDailyMors. Official-day counts therefore do not change any daily count total here.
        /// </summary>
        public byte CountDailyBhOffT { get; set; }

        /// <summary>
        /// MorShToNullT is a stored duration with its own display member, and it is separate from
        /// the ToNullT group above.
        /// </summary>
        public int MorShToNullT { get; set; }

        /// <summary>
        /// HourlyShToBh has no T suffix but is handled like the other durations. It is formatted by
        /// HourlyShToBhShowFormat and stays out of the hourly Sh or Bh sums.
        /// </summary>
        public int HourlyShToBh { get; set; }

        /// <summary>
        /// Its display member is named NegativeHourlyShWithEzafeShowFormat, without the T, so a
        /// search by the field name alone will not find it.
        /// </summary>
        public int NegativeHourlyShWithEzafeT { get; set; }

        public int JanbaziMorIncreamentT { get; set; }

        /// <summary>
        /// The service delay group has raw time, valid time and count, plus F time and F count
        /// below. Only the valid time and the count reach the combined delay members.
        /// </summary>
        public int HourlyServiceDelayT { get; set; }

        public int ValidHourlyServiceDelayT { get; set; }

        public byte CountHourlyServiceDelayT { get; set; }

        /// <summary>
        /// The Movajah delay group follows the same layout. ValidHourlyMovajahDelayT and
        /// CountHourlyMovajahDelayT join their service counterparts in SumValidHourlyMovajahDelays
        /// and CountHourlyMovajahDelays.
        /// </summary>
        public int HourlyMovajahDelayT { get; set; }

        public int ValidHourlyMovajahDelayT { get; set; }

        public byte CountHourlyMovajahDelayT { get; set; }

        /// <summary>
        /// The F delay values for service and Movajah are stored and formatted, but they are not
        /// part of either combined delay member.
        /// </summary>
        public int FHourlyServiceDelayT { get; set; }

        public byte CountFHourlyServiceDelayT { get; set; }

        public int FHourlyMovajahDelayT { get; set; }

        public byte CountFHourlyMovajahDelayT { get; set; }

        /// <summary>
        /// The meal presence durations have display forms, while the three meal counts below are
        /// plain bytes with none.
        /// </summary>
        public int BreakfastHozourT { get; set; }

        public int LunchHozourT { get; set; }

        public int DinnerHozourT { get; set; }

        public byte CountBreakfastT { get; set; }

        public byte CountLunchT { get; set; }

        public byte CountDinnerT { get; set; }

        /// <summary>
        /// The meal times inside Ezafe, inside MorSh and inside valid MorSh are nine independent
        /// durations. None is subtracted from the Ezafe or leave totals in this class.
        /// </summary>
        public int BreakfastTimeInEzafeT { get; set; }

        public int LunchTimeInEzafeT { get; set; }

        public int DinnerTimeInEzafeT { get; set; }

        public int BreakfastTimeInMorShT { get; set; }

        public int LunchTimeInMorShT { get; set; }

        public int DinnerTimeInMorShT { get; set; }

        public int BreakfastTimeInValidMorShT { get; set; }

        public int LunchTimeInValidMorShT { get; set; }

        public int DinnerTimeInValidMorShT { get; set; }

        /// <summary>
        /// The two parts that FloatingTimeT adds together.
        /// </summary>
        public int DelayFloatingTimeT { get; set; }

        /// <summary>
        /// Setting HurryFloatingTimeT or DelayFloatingTimeT immediately changes FloatingTimeT and
        /// FloatingTimeTShowFormat, because both are computed from these two on each read.
        /// </summary>
        public int HurryFloatingTimeT { get; set; }

        /// <summary>
        /// Read-only total of the two floating parts. It is recomputed on every read, so it always
        /// follows the current delay and hurry values and cannot be set on its own.
        /// </summary>
        public int FloatingTimeT
        {
            // The int addition is unchecked by default, so two very large parts could wrap. Each
            // part can be negative, and the total simply adds it in.
            get { return DelayFloatingTimeT + HurryFloatingTimeT; }
        }

        /// <summary>
        /// FloatingCountT is set on its own. Unlike FloatingTimeT, it is not derived from the delay
        /// and hurry parts.
        /// </summary>
        public byte FloatingCountT { get; set; }

        /// <summary>
        /// The ten shift counts, M, E and N and then 1 to 7, are independent bytes. No total over
        /// them is derived here.
        /// </summary>
        public byte CountShiftM { get; set; }

        public byte CountShiftE { get; set; }

        public byte CountShiftN { get; set; }

        public byte CountShift1 { get; set; }

        public byte CountShift2 { get; set; }

        public byte CountShift3 { get; set; }

        public byte CountShift4 { get; set; }

        public byte CountShift5 { get; set; }

        public byte CountShift6 { get; set; }

        public byte CountShift7 { get; set; }

        /// <summary>
        /// The total that NowbatDayCount turns into days and NowbatShowFormat formats.
        /// </summary>
        public int Nowbat { get; set; }

        /// <summary>
        /// Stored as a double, so it can hold a fraction. No member here formats it or uses it in a
        /// calculation.
        /// </summary>
        public double PeldaviaPercent { get; set; }

        /// <summary>
        /// FullNight is a flag that nothing in this class reads. It does not change
        /// NightWorkTDayCount or any other result here.
        /// </summary>
        public bool FullNight { get; set; }

        /// <summary>
        /// Whole days of Nowbat, using a divisor read from the embedded blob at that offset. The
        /// cast truncates toward zero. If the stored divisor were zero, the double division would
        /// give infinity or NaN before the cast, not an exception.
        /// </summary>
        public int NowbatDayCount
        {
            // The divisor is read again on every access and is not cached, so repeated reads cost
            // one reader call each. Nowbat is promoted to double before the division, so the
            // fraction is kept until the int cast drops it.
            get { return (int)(Nowbat / EmbeddedBlobReader.ReadDoubleAt(7296)); }
        }

        /// <summary>
        /// CountServiceT is a byte count kept apart from CountHourlyServiceDelayT. Neither combined
        /// delay member reads it.
        /// </summary>
        public byte CountServiceT { get; set; }

        /// <summary>
        /// MilkTimeT and MilkTimeToEzafeT are separate stored durations. Setting one does not move
        /// the other.
        /// </summary>
        public int MilkTimeT { get; set; }

        public int MilkTimeToEzafeT { get; set; }

        public int PTimeT { get; set; }

        /// <summary>
        /// Timer1 to Timer9 are general int durations, and each has a ShowFormat member near the
        /// end of the class.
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

        /// <summary>
        /// Counter1 to Counter9 are general ints with no display form. Readers get the raw stored
        /// value.
        /// </summary>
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
        /// Temp1 to Temp20 are plain ints. No derived member or display form reads them, so their
        /// meaning rests entirely on the code that sets them.
        /// </summary>
        public int Temp1 { get; set; }

        public int Temp2 { get; set; }

        public int Temp3 { get; set; }

        public int Temp4 { get; set; }

        public int Temp5 { get; set; }

        public int Temp6 { get; set; }

        public int Temp7 { get; set; }

        public int Temp8 { get; set; }

        public int Temp9 { get; set; }

        public int Temp10 { get; set; }

        public int Temp11 { get; set; }

        public int Temp12 { get; set; }

        public int Temp13 { get; set; }

        public int Temp14 { get; set; }

        public int Temp15 { get; set; }

        public int Temp16 { get; set; }

        public int Temp17 { get; set; }

        public int Temp18 { get; set; }

        public int Temp19 { get; set; }

        public int Temp20 { get; set; }

        /// <summary>
        /// MorningWorkT and NightWorkT are stored separately. NightWorkT is the value that
        /// NightWorkTDayCount divides.
        /// </summary>
        public int MorningWorkT { get; set; }

        public int NightWorkT { get; set; }

        /// <summary>
        /// Kept apart from NightWorkT, so NightWorkTDayCount does not count night work done inside
        /// night shifts through this field.
        /// </summary>
        public int NightWorkInNightShiftT { get; set; }

        /// <summary>
        /// TotalWorkT is stored, not computed. No member here adds MorningWorkT and NightWorkT into
        /// it, so it changes only when assigned.
        /// </summary>
        public int TotalWorkT { get; set; }

        public int PhysicalShiftHozourT { get; set; }

        public int PhysicalHozourT { get; set; }

        public int PhysicalHozourInEzafeNpT { get; set; }

        /// <summary>
        /// HolidayWorkT feeds both HolidayWorkTDayCount, which uses an eight-hour day in seconds,
        /// and HolidayWorkTShowFormat, which passes the same value to the conversion method.
        /// </summary>
        public int HolidayWorkT { get; set; }

        /// <summary>
        /// Nakhales is a byte and NakhalesTime an int. Only NakhalesTime has a display form.
        /// </summary>
        public byte Nakhales { get; set; }

        public int NakhalesTime { get; set; }

        public int Adi { get; set; }

        /// <summary>
        /// AdiDays is stored independently of Adi. No member converts one into the other, and
        /// AdiShowFormat formats Adi only.
        /// </summary>
        public int AdiDays { get; set; }

        #endregion Conversions

        #region Efficient Conversions

        /// <summary>
        /// Whole eight-hour days of holiday work, with the value taken in seconds. The cast drops
        /// the remainder, so 30000 seconds (8h20m) gives 1 and 28799 seconds gives 0. A negative
        /// HolidayWorkT truncates toward zero.
        /// </summary>
        public int HolidayWorkTDayCount
        {
            get
            {
                // The divisor 8.0 * 3600.0 is 28800. Because the division is done in double and
                // then cast, a value of 57600 gives 2, and -30000 gives -1.04, which becomes -1.
                return (int)(HolidayWorkT / (8.0 * 3600.0));
            }
        }

        /// <summary>
        /// Converts the accumulated night work into whole nights, where one night is the span from
        /// startOfNight to startOfMorning. Both bounds are seconds from midnight, the same unit as
        /// NightWorkT. The result is truncated toward zero, so a partial night does not count.
        /// </summary>
        public int NightWorkTDayCount(int startOfNight, int startOfMorning)
        {
            // Equal bounds would give a zero-length night and a division by zero, so a fixed
            // nine-hour night is used instead. For example, NightWorkT = 70000 gives 70000 / 32400
            // = 2.16, which becomes 2.
            if (startOfNight == startOfMorning)
            {
                return (int)(NightWorkT / (9.0 * 3600.0));
            }

            // The night lies within one calendar day, such as 01:00 to 05:00, giving 3600 to 18000
            // and a span of 14400 seconds. The equal case has already returned, so the divisor
            // here is never zero.
            if (startOfNight <= startOfMorning)
            {
                // The bounds are used as given, with no check that they fall within one day. For
                // example, startOfNight = 0 and startOfMorning = 30000 are taken as a 30000-second
                // night.
                return (int)(NightWorkT / (double)(startOfMorning - startOfNight));
            }

            // The night crosses midnight, so a full day is added to make the span positive. For
            // example, 22:00 to 06:00 gives 86400 + 21600 - 79200 = 28800 seconds. NightWorkT =
            // 86400 then gives 3 nights.
            return (int)(NightWorkT /
                (double)(24 * 3600 + startOfMorning - startOfNight));
        }

        /// <summary>
        /// Total time of all seventeen daily leave kinds. It is built to match CountDailyMors, so a
        /// kind added to one should be added to the other.
        /// </summary>
        public int SumDailyMors
        {
            get
            {
                // The seventeen ints are added in unchecked int arithmetic by default, so an
                // extreme total would wrap rather than throw. Negative members lower the total.
                return DailyShT +
                DailyBh1T +
                DailyBh2T +
                DailyBh3T +
                DailyBh4T +
                DailyEstelajiT +
                DailyHardWorkT +
                DailyEducationalT +
                DailySportT +
                DailyMarriageT +
                DailyDeathT +
                DailyJanbaziT +
                DailyEncouragementT +
                DailyOfficialT +
                DailyByContractT +
                DailyBimT +
                DailyZayemanT;
            }
        }

        /// <summary>
        /// Time of the four daily Bh kinds only. It is reused by SumDailyBhAndBimAndZayemanMors.
        /// </summary>
        public int SumDailyBhMors
        {
            get
            {
                // Summed directly from the four fields, so it does not depend on any other derived
                // member.
                return
                DailyBh1T +
                DailyBh2T +
                DailyBh3T +
                DailyBh4T;
            }
        }

        /// <summary>
        /// Daily Bh1 to Bh4 time plus Bim and Zayeman time. Together with SumDailyWithSalaryMors,
        /// it adds up to SumDailyMors.
        /// </summary>
        public int SumDailyBhAndBimAndZayemanMors
        {
            get
            {
                // Builds on SumDailyBhMors instead of listing Bh1 to Bh4 again, so a change to
                // that member also changes this one.
                return
                SumDailyBhMors +
                DailyBimT +
                DailyZayemanT;
            }
        }

        /// <summary>
        /// Daily leave time without the Bh1 to Bh4, Bim and Zayeman parts. A new daily leave kind
        /// must be added here and in SumDailyMors, or the totals will disagree.
        /// </summary>
        public int SumDailyWithSalaryMors
        {
            get
            {
                // Lists the eleven with-salary kinds directly instead of subtracting. For example,
                // if DailyShT is 3600 and DailyOfficialT is 7200 with the rest zero, the result is
                // 10800.
                return DailyShT +
                DailyEstelajiT +
                DailyHardWorkT +
                DailyEducationalT +
                DailySportT +
                DailyMarriageT +
                DailyDeathT +
                DailyJanbaziT +
                DailyEncouragementT +
                DailyOfficialT +
                DailyByContractT;
            }
        }

        /// <summary>
        /// Every daily leave count except Bh1 to Bh4, Bim and Zayeman, the same leave kinds that
        /// SumDailyWithSalaryMors covers.
        /// </summary>
        public int CountDailyWithSalaryMors
        {
            get
            {
                // Worked example: CountDailyMors = 10 and CountDailyBhAndBimAndZayemanMors = 3
                // give 7. This is the count of the eleven with-salary kinds, because both sides
                // list the same seventeen counts.
                return CountDailyMors - CountDailyBhAndBimAndZayemanMors;
            }
        }

        /// <summary>
        /// The byte counts are promoted to int before adding, so the sum cannot wrap at 255 even
        /// though each single count can hold at most 255.
        /// </summary>
        public int CountDailyMors
        {
            get
            {
                // Seventeen bytes of at most 255 each sum to at most 4335, well within int. That
                // is why the total is int while each input is a byte.
                return CountDailyShT +
                CountDailyBh1T +
                CountDailyBh2T +
                CountDailyBh3T +
                CountDailyBh4T +
                CountDailyEstelajiT +
                CountDailyHardWorkT +
                CountDailyEducationalT +
                CountDailySportT +
                CountDailyMarriageT +
                CountDailyDeathT +
                CountDailyJanbaziT +
                CountDailyEncouragementT +
                CountDailyOfficialT +
                CountDailyByContractT +
                CountDailyBimT +
                CountDailyZayemanT;
            }
        }

        /// <summary>
        /// Count of the four daily Bh kinds. The byte values are added as int.
        /// </summary>
        public int CountDailyBhMors
        {
            get
            {
                // Four bytes of at most 255 sum to at most 1020, so the int result cannot wrap.
                return
                CountDailyBh1T +
                CountDailyBh2T +
                CountDailyBh3T +
                CountDailyBh4T;
            }
        }

        /// <summary>
        /// Adds the Bim and Zayeman counts to CountDailyBhMors, matching the kinds in
        /// SumDailyBhAndBimAndZayemanMors.
        /// </summary>
        public int CountDailyBhAndBimAndZayemanMors
        {
            get
            {
                // The order of the three operands does not matter for int addition. Bim and
                // Zayeman are added around the Bh count.
                return
                CountDailyBimT +
                CountDailyBhMors +
                CountDailyZayemanT;
            }
        }

        /// <summary>
        /// Count of the six daily Mam kinds. The bytes are summed as int, so the total is not
        /// limited to 255.
        /// </summary>
        public int CountDailyMams
        {
            get
            {
                // Each byte is widened to int before adding, so all six at 255 give 1530.
                return CountDailyMam1T +
                CountDailyMam2T +
                CountDailyMam3T +
                CountDailyMam4T +
                CountDailyMam5T +
                CountDailyMam6T;
            }
        }

        /// <summary>
        /// Time of the six daily Mam kinds. It matches the kinds counted in CountDailyMams.
        /// </summary>
        public int SumDailyMams
        {
            get
            {
                // Six int durations added unchecked. A negative daily Mam value lowers the total.
                return DailyMam1T +
                DailyMam2T +
                DailyMam3T +
                DailyMam4T +
                DailyMam5T +
                DailyMam6T;
            }
        }

        /// <summary>
        /// Count of the nine hourly leave kinds. It matches the kinds summed in SumValidHourlyMors,
        /// but it counts records, not valid time.
        /// </summary>
        public int CountHourlyMors
        {
            get
            {
                // Nine bytes at most 255 each sum to at most 2295. The same kinds appear as
                // durations in SumValidHourlyMors.
                return CountHourlyJanbaziT +
                CountHourlySportT +
                CountHourlyWithSalary1T +
                CountHourlyWithSalary2T +
                CountHourlyBh1T +
                CountHourlyBh2T +
                CountHourlyBh3T +
                CountHourlyEducationalT +
                CountHourlyShT;
            }
        }

        /// <summary>
        /// Sums the validated hourly times, not the raw HourlyXxxT values, so raw and valid totals
        /// can differ.
        /// </summary>
        public int SumValidHourlyMors
        {
            get
            {
                // Only the Valid fields are read. For example, HourlyShT = 5400 with
                // ValidHourlyShT = 3600 adds 3600.
                return ValidHourlyJanbaziT +

                ValidHourlySportT +

                ValidHourlyWithSalary1T +
                ValidHourlyWithSalary2T +

                ValidHourlyBh1T +
                ValidHourlyBh2T +
                ValidHourlyBh3T +

                ValidHourlyEducationalT +

                ValidHourlyShT;
            }
        }

        /// <summary>
        /// Only the three hourly Bh kinds exist; there is no hourly Bh4, unlike the daily Bh kinds.
        /// </summary>
        public int SumValidHourlyBhMors
        {
            get
            {
                // These are the same three fields that SumValidHourlyMors includes, which is what
                // makes the subtraction in SumValidHourlyWithSalaryMors work.
                return ValidHourlyBh1T +
                ValidHourlyBh2T +
                ValidHourlyBh3T;
            }
        }

        /// <summary>
        /// Derived by subtraction, so any hourly leave kind added to SumValidHourlyMors but not to
        /// SumValidHourlyBhMors lands in the with-salary total automatically.
        /// </summary>
        public int SumValidHourlyWithSalaryMors
        {
            get
            {
                // Worked example: SumValidHourlyMors = 5400 and SumValidHourlyBhMors = 1800 give
                // 3600. That equals the six non-Bh valid durations added up. Both getters run on
                // each read.
                return SumValidHourlyMors - SumValidHourlyBhMors;
            }
        }

        /// <summary>
        /// Validated hourly Mam time over all six kinds. The raw HourlyMamNT values are not
        /// included.
        /// </summary>
        public int SumValidHourlyMams
        {
            get
            {
                // Reads only the six validated hourly Mam durations, leaving out ValidMamInShiftT
                // and FHourlyMamTimeT.
                return ValidHourlyMam1T +
                ValidHourlyMam2T +
                ValidHourlyMam3T +
                ValidHourlyMam4T +
                ValidHourlyMam5T +
                ValidHourlyMam6T;
            }
        }

        /// <summary>
        /// Count of the six hourly Mam kinds, promoted to int.
        /// </summary>
        public int CountHourlyMams
        {
            get
            {
                // Six bytes widened to int. Together with CountDailyMams, it covers both hourly
                // and daily Mam records.
                return CountHourlyMam1T +
                CountHourlyMam2T +
                CountHourlyMam3T +
                CountHourlyMam4T +
                CountHourlyMam5T +
                CountHourlyMam6T;
            }
        }

        /// <summary>
        /// Combines the validated Movajah and service delays into one hourly delay total.
        /// </summary>
        public int SumValidHourlyMovajahDelays
        {
            get
            {
                // Two int durations added. The F delay values and the raw delay times are not
                // included.
                return ValidHourlyMovajahDelayT +
                ValidHourlyServiceDelayT;
            }
        }

        /// <summary>
        /// Record count for the same two delay kinds that SumValidHourlyMovajahDelays adds.
        /// </summary>
        public int CountHourlyMovajahDelays
        {
            get
            {
                // Two byte counts widened to int, so the total reaches at most 510.
                return CountHourlyMovajahDelayT +
                CountHourlyServiceDelayT;
            }
        }

        /// <summary>
        /// Each ShowFormat member passes its field to ConvertMinutesToTimeDuration on every
        /// read and stores nothing. A new duration field needs its own member here to appear in
        /// display form.
        /// </summary>
        public int GhTimeTShowFormat
        {
            get
            {
                // The int result is whatever ConvertMinutesToTimeDuration returns for the raw
                // GhTimeT value. The field itself is not changed.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(GhTimeT);
            }
        }

        /// <summary>
        /// Same pattern for DelayT. The display value tracks the field on every read.
        /// </summary>
        public int DelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayT);
            }
        }

        public int HurryTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryT);
            }
        }

        public int AbsenceTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceT);
            }
        }

        public int KasrTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrT);
            }
        }

        public int DelayPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayPt);
            }
        }

        public int HurryPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryPt);
            }
        }

        public int AbsencePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsencePt);
            }
        }

        /// <summary>
        /// Formats KasrPt on its own. None of the ToKasr fields is added in first.
        /// </summary>
        public int KasrPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrPt);
            }
        }

        public int DelayJtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayJt);
            }
        }

        public int HurryJtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryJt);
            }
        }

        public int AbsenceJtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceJt);
            }
        }

        public int KasrJtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrJt);
            }
        }

        /// <summary>
        /// Formats DelayToNullT by itself. It is not combined with DelayT.
        /// </summary>
        public int DelayToNullTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToNullT);
            }
        }

        public int HurryToNullTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToNullT);
            }
        }

        public int AbsenceToNullTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToNullT);
            }
        }

        public int KasrToNullTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToNullT);
            }
        }

        public int DelayToMilkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToMilkT);
            }
        }

        public int HurryToMilkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToMilkT);
            }
        }

        public int AbsenceToMilkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToMilkT);
            }
        }

        public int KasrToMilkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToMilkT);
            }
        }

        /// <summary>
        /// Formats the Pt form. The T form has its own member just below.
        /// </summary>
        public int MorToKasrPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorToKasrPt);
            }
        }

        public int MorToKasrTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorToKasrT);
            }
        }

        public int MorShToKasrPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToKasrPt);
            }
        }

        public int MorShToKasrTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToKasrT);
            }
        }

        public int MamToKasrPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToKasrPt);
            }
        }

        public int MamToKasrTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToKasrT);
            }
        }

        public int MovajahDelayToKasrPtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToKasrPt);
            }
        }

        public int MovajahDelayToKasrTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToKasrT);
            }
        }

        public int KasrMazadShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrMazad);
            }
        }

        /// <summary>
        /// Formats the stored SumEzafe, which is not recomputed from the Ezafe fields.
        /// </summary>
        public int SumEzafeShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumEzafe);
            }
        }

        public int EzafePayShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePay);
            }
        }

        public int EzafeMazadShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeMazad);
            }
        }

        public int EzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeNpT);
            }
        }

        public int EzafePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePt);
            }
        }

        public int EzafePFlagTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePFlagT);
            }
        }

        public int EzafeNpFlagTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeNpFlagT);
            }
        }

        /// <summary>
        /// The Prev, After and Bain display members each format one stored field, so they can be
        /// read independently.
        /// </summary>
        public int PrevEzafePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafePt);
            }
        }

        public int AfterEzafePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafePt);
            }
        }

        public int BainEzafePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafePt);
            }
        }

        public int PrevEzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafeNpT);
            }
        }

        public int AfterEzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafeNpT);
            }
        }

        public int BainEzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafeNpT);
            }
        }

        public int PrevEzafePFlagTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafePFlagT);
            }
        }

        public int AfterEzafePFlagTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafePFlagT);
            }
        }

        public int BainEzafePFlagTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafePFlagT);
            }
        }

        public int MamToEzafePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToEzafePt);
            }
        }

        public int MamToEzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToEzafeNpT);
            }
        }

        public int MovajahDelayToEzafePtShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToEzafePt);
            }
        }

        public int MovajahDelayToEzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToEzafeNpT);
            }
        }

        public int EzafeJanbaziTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeJanbaziT);
            }
        }

        public int EzToTermTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzToTermT);
            }
        }

        /// <summary>
        /// The raw hourly Mam display members format the HourlyMam fields, not the Valid ones that
        /// the hourly Mam total uses.
        /// </summary>
        public int HourlyMam1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam1T);
            }
        }

        public int HourlyMam2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam2T);
            }
        }

        public int HourlyMam3TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam3T);
            }
        }

        public int HourlyMam4TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam4T);
            }
        }

        public int HourlyMam5TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam5T);
            }
        }

        public int HourlyMam6TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam6T);
            }
        }

        /// <summary>
        /// The Valid hourly Mam display members format exactly the inputs of SumValidHourlyMams.
        /// </summary>
        public int ValidHourlyMam1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam1T);
            }
        }

        public int ValidHourlyMam2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam2T);
            }
        }

        public int ValidHourlyMam3TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam3T);
            }
        }

        public int ValidHourlyMam4TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam4T);
            }
        }

        public int ValidHourlyMam5TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam5T);
            }
        }

        public int ValidHourlyMam6TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam6T);
            }
        }

        /// <summary>
        /// Formats the F hourly Mam time. Its count, CountFHourlyMamT, has no display form.
        /// </summary>
        public int FHourlyMamTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FHourlyMamTimeT);
            }
        }

        public int DailyMam1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam1T);
            }
        }

        public int DailyMam2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam2T);
            }
        }

        public int DailyMam3TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam3T);
            }
        }

        public int DailyMam4TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam4T);
            }
        }

        public int DailyMam5TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam5T);
            }
        }

        public int DailyMam6TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam6T);
            }
        }

        /// <summary>
        /// The raw hourly leave display members below format values that no total in this class
        /// reads.
        /// </summary>
        public int HourlyJanbaziTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyJanbaziT);
            }
        }

        public int HourlySportTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlySportT);
            }
        }

        public int HourlyWithSalary1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary1T);
            }
        }

        public int HourlyWithSalary2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary2T);
            }
        }

        public int HourlyBh1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh1T);
            }
        }

        public int HourlyBh2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh2T);
            }
        }

        public int HourlyBh3TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh3T);
            }
        }

        public int HourlyEducationalTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyEducationalT);
            }
        }

        public int HourlyShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyShT);
            }
        }

        /// <summary>
        /// The Valid hourly leave display members format the inputs of SumValidHourlyMors, one kind
        /// each.
        /// </summary>
        public int ValidHourlyJanbaziTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyJanbaziT);
            }
        }

        public int ValidHourlySportTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlySportT);
            }
        }

        public int ValidHourlyWithSalary1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary1T);
            }
        }

        public int ValidHourlyWithSalary2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary2T);
            }
        }

        public int ValidHourlyBh1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh1T);
            }
        }

        public int ValidHourlyBh2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh2T);
            }
        }

        public int ValidHourlyBh3TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh3T);
            }
        }

        public int ValidHourlyEducationalTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyEducationalT);
            }
        }

        public int ValidHourlyShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyShT);
            }
        }

        public int FHourlyMorTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FHourlyMorTimeT);
            }
        }

        /// <summary>
        /// The daily leave display members format each of the seventeen kinds that SumDailyMors
        /// adds.
        /// </summary>
        public int DailyShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyShT);
            }
        }

        public int DailyBh1TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh1T);
            }
        }

        public int DailyBh2TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh2T);
            }
        }

        public int DailyBh3TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh3T);
            }
        }

        public int DailyBh4TShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh4T);
            }
        }

        public int DailyEstelajiTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEstelajiT);
            }
        }

        public int DailyHardWorkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyHardWorkT);
            }
        }

        public int DailyEducationalTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEducationalT);
            }
        }

        public int DailySportTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailySportT);
            }
        }

        public int DailyMarriageTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMarriageT);
            }
        }

        public int DailyDeathTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyDeathT);
            }
        }

        public int DailyJanbaziTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyJanbaziT);
            }
        }

        public int DailyEncouragementTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEncouragementT);
            }
        }

        public int DailyOfficialTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyOfficialT);
            }
        }

        public int DailyByContractTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyByContractT);
            }
        }

        public int DailyBimTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBimT);
            }
        }

        public int DailyZayemanTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyZayemanT);
            }
        }

        /// <summary>
        /// Formats MorShToNullT, which is separate from the four ToNullT fields.
        /// </summary>
        public int MorShToNullTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToNullT);
            }
        }

        public int KasrToHourlyShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToHourlyShT);
            }
        }

        public int HourlyShToBhShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyShToBh);
            }
        }

        /// <summary>
        /// The member name drops the T that the field NegativeHourlyShWithEzafeT carries.
        /// </summary>
        public int NegativeHourlyShWithEzafeShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NegativeHourlyShWithEzafeT);
            }
        }

        public int JanbaziMorIncreamentTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(JanbaziMorIncreamentT);
            }
        }

        /// <summary>
        /// The valid delay display members format the two inputs of SumValidHourlyMovajahDelays
        /// separately.
        /// </summary>
        public int ValidHourlyMovajahDelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMovajahDelayT);
            }
        }

        public int ValidHourlyServiceDelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyServiceDelayT);
            }
        }

        /// <summary>
        /// The raw delay display members format values that the combined delay members do not read.
        /// </summary>
        public int HourlyMovajahDelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMovajahDelayT);
            }
        }

        public int HourlyServiceDelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyServiceDelayT);
            }
        }

        public int FHourlyMovajahDelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FHourlyMovajahDelayT);
            }
        }

        public int FHourlyServiceDelayTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FHourlyServiceDelayT);
            }
        }

        /// <summary>
        /// Only the meal presence durations have display forms. The meal counts do not.
        /// </summary>
        public int BreakfastHozourTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastHozourT);
            }
        }

        public int LunchHozourTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchHozourT);
            }
        }

        public int DinnerHozourTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerHozourT);
            }
        }

        public int BreakfastTimeInEzafeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInEzafeT);
            }
        }

        public int LunchTimeInEzafeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInEzafeT);
            }
        }

        public int DinnerTimeInEzafeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInEzafeT);
            }
        }

        public int BreakfastTimeInMorShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInMorShT);
            }
        }

        public int LunchTimeInMorShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInMorShT);
            }
        }

        public int DinnerTimeInMorShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInMorShT);
            }
        }

        public int BreakfastTimeInValidMorShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInValidMorShT);
            }
        }

        public int LunchTimeInValidMorShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInValidMorShT);
            }
        }

        public int DinnerTimeInValidMorShTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInValidMorShT);
            }
        }

        /// <summary>
        /// Formats the delay part alone, separately from FloatingTimeTShowFormat, which formats the
        /// sum.
        /// </summary>
        public int DelayFloatingTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayFloatingTimeT);
            }
        }

        public int HurryFloatingTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryFloatingTimeT);
            }
        }

        /// <summary>
        /// Formats the derived floating total, so it changes whenever either part changes.
        /// </summary>
        public int FloatingTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FloatingTimeT);
            }
        }

        /// <summary>
        /// Formats the raw Nowbat time, not the day count from NowbatDayCount.
        /// </summary>
        public int NowbatShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Nowbat);
            }
        }

        public int MilkTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MilkTimeT);
            }
        }

        public int MilkTimeToEzafeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MilkTimeToEzafeT);
            }
        }

        public int PTimeTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PTimeT);
            }
        }

        /// <summary>
        /// Timer display members format Timer1 to Timer9 one by one. The Counter and Temp fields
        /// have no such members.
        /// </summary>
        public int Timer1ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer1);
            }
        }

        public int Timer2ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer2);
            }
        }

        public int Timer3ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer3);
            }
        }

        public int Timer4ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer4);
            }
        }

        public int Timer5ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer5);
            }
        }

        public int Timer6ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer6);
            }
        }

        public int Timer7ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer7);
            }
        }

        public int Timer8ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer8);
            }
        }

        public int Timer9ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer9);
            }
        }

        public int MorningWorkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorningWorkT);
            }
        }

        /// <summary>
        /// Formats the raw NightWorkT, whereas NightWorkTDayCount turns the same value into whole
        /// nights using the bounds passed to it.
        /// </summary>
        public int NightWorkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NightWorkT);
            }
        }

        /// <summary>
        /// Formats the night-shift night work, which stays out of NightWorkTDayCount.
        /// </summary>
        public int NightWorkInNightShiftTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NightWorkInNightShiftT);
            }
        }

        /// <summary>
        /// Formats the stored TotalWorkT as set, not a sum of morning and night work.
        /// </summary>
        public int TotalWorkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(TotalWorkT);
            }
        }

        public int PhysicalShiftHozourTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalShiftHozourT);
            }
        }

        /// <summary>
        /// Formats HolidayWorkT itself. HolidayWorkTDayCount gives the whole eight-hour days of the
        /// same value.
        /// </summary>
        public int HolidayWorkTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HolidayWorkT);
            }
        }

        public int PhysicalHozourTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozourT);
            }
        }

        public int PhysicalHozourInEzafeNpTShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozourInEzafeNpT);
            }
        }

        /// <summary>
        /// Formats NakhalesTime. The byte Nakhales has no display form.
        /// </summary>
        public int NakhalesTimeShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NakhalesTime);
            }
        }

        /// <summary>
        /// Formats Adi only. AdiDays stays a raw int.
        /// </summary>
        public int AdiShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Adi);
            }
        }

        /// <summary>
        /// Display forms of the derived totals. They inherit the same choice of kinds that each
        /// total above uses.
        /// </summary>
        public int SumDailyMorsShowFormat
        {
            get
            {
                // Runs all seventeen daily additions on every read before formatting the result.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMors);
            }
        }

        public int SumDailyBhMorsShowFormat
        {
            get
            {
                // Formats only the four daily Bh kinds. The Bh, Bim and Zayeman form is the next
                // member.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyBhMors);
            }
        }

        public int SumDailyBhAndBimAndZayemanMorsShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyBhAndBimAndZayemanMors);
            }
        }

        public int SumDailyWithSalaryMorsShowFormat
        {
            get
            {
                // Formats the eleven-kind with-salary total. Together with the Bh, Bim and Zayeman
                // total it adds up to the same amount as SumDailyMors.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyWithSalaryMors);
            }
        }

        public int SumValidHourlyMorsShowFormat
        {
            get
            {
                // Formats the validated nine-kind hourly total. It does not format the raw hourly
                // durations.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMors);
            }
        }

        public int SumValidHourlyBhMorsShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyBhMors);
            }
        }

        public int SumValidHourlyWithSalaryMorsShowFormat
        {
            get
            {
                // Formats a subtraction result. For example, valid totals of 5400 and 1800 pass
                // 3600 to the conversion method.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyWithSalaryMors);
            }
        }

        public int SumDailyMamsShowFormat
        {
            get
            {
                // Formats the six-kind daily Mam total, summed fresh on each read.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMams);
            }
        }

        public int SumValidHourlyMamsShowFormat
        {
            get
            {
                // Formats the validated hourly Mam total, so changes to the raw HourlyMam fields
                // do not affect it.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMams);
            }
        }

        public int SumValidHourlyMovajahDelaysShowFormat
        {
            get
            {
                // Formats the combined valid Movajah and service delays. The F delay values are
                // not included.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMovajahDelays);
            }
        }

        #endregion Efficient Conversions
    }
}
