using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // The day's own figures that CalculationDailyWorkParameterFinal copies from this holder and
    // that its listing lacked (the totals beside the P/Np pieces, the counts, overtime, floating,
    // milk and service figures), typed as Final holds them.
    public partial class CalculationDailyWorkParameterTemp
    {
        /// <summary>
        /// Every figure starts at zero, false or None, so a field that no step of the day sets is
        /// copied into CalculationDailyWorkParameterFinal with that neutral value.
        /// </summary>
        public CalculationDayAbsentStateEnumeration DayAbsentState { get; set; } = CalculationDayAbsentStateEnumeration.None;
        public int Delay { get; set; } = 0;
        public int Hurry { get; set; } = 0;
        public int Absence { get; set; } = 0;
        public int Kasr { get; set; } = 0;
        public int KasrP { get; set; } = 0;
        /// <summary>
        /// Each of the J, ToNull, ToMilk and ToHourlySh groups repeats the Delay, Hurry, Absence
        /// and Kasr figures above in the same order.
        /// </summary>
        public int DelayJ { get; set; } = 0;
        public int HurryJ { get; set; } = 0;
        public int AbsenceJ { get; set; } = 0;
        public int KasrJ { get; set; } = 0;
        public int DelayToNull { get; set; } = 0;
        public int HurryToNull { get; set; } = 0;
        public int AbsenceToNull { get; set; } = 0;
        public int KasrToNull { get; set; } = 0;
        public int DelayToMilk { get; set; } = 0;
        public int HurryToMilk { get; set; } = 0;
        public int AbsenceToMilk { get; set; } = 0;
        public int KasrToMilk { get; set; } = 0;
        public int DelayToHourlySh { get; set; } = 0;
        public int HurryToHourlySh { get; set; } = 0;
        public int AbsenceToHourlySh { get; set; } = 0;
        public int KasrToHourlySh { get; set; } = 0;
        public int MorToKasr { get; set; } = 0;
        public int MorShToKasr { get; set; } = 0;
        public int MamToKasr { get; set; } = 0;
        public int MovajahDelayToKasr { get; set; } = 0;
        /// <summary>
        /// The counts are bytes and hold 0 to 255. An increment past 255 wraps to 0 in an unchecked
        /// context rather than failing.
        /// </summary>
        public byte CountDelay { get; set; } = 0;
        public byte CountHurry { get; set; } = 0;
        public byte CountAbsence { get; set; } = 0;
        public byte CountMorToKasr { get; set; } = 0;
        public byte CountMorShToKasrP { get; set; } = 0;
        public byte CountMorShToKasr { get; set; } = 0;
        public byte CountMamToKasr { get; set; } = 0;
        public byte CountMovajahDelayToKasr { get; set; } = 0;
        public bool IsAllDayKasrDueToOneCard { get; set; } = false;
        public int EzafeNp { get; set; } = 0;
        public int EzafeP { get; set; } = 0;
        /// <summary>
        /// These flags are int, not bool, so any value can be stored. A test against 1 and a test
        /// against non-zero can disagree.
        /// </summary>
        public int EzafePFlag { get; set; } = 0;
        public int EzafeNpFlag { get; set; } = 0;
        public int MamToEzafeP { get; set; } = 0;
        public int MamToEzafeNp { get; set; } = 0;
        public int MovajahDelayToEzafeP { get; set; } = 0;
        public int MovajahDelayToEzafeNp { get; set; } = 0;
        public int MorMamPhysicalHozourInShift { get; set; } = 0;
        public int EzToTerm { get; set; } = 0;
        public int MorShToNull { get; set; } = 0;
        public int JanbaziMorIncreament { get; set; } = 0;
        public int DelayFloatingTime { get; set; } = 0;
        public int HurryFloatingTime { get; set; } = 0;
        public bool IsFloatingAppliedToday { get; set; } = false;
        public int NightWorkP { get; set; } = 0;
        public int TotalWork { get; set; } = 0;
        public bool HasService { get; set; } = false;
        public int PTime { get; set; } = 0;
        public int MilkTime { get; set; } = 0;
        public int MilkTimeToEzafe { get; set; } = 0;
    }
}
