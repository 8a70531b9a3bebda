/*
 * Keeps one record of attendance figures as plain mutable properties, in groups: Delay, Hurry,
 * Absence and Kasr with their P, J, ToNull, ToMilk and ToHourlySh variants, Mor, MorSh, Mam and
 * MovajahDelay amounts with counts, Ezafe totals with Prev, After and Bain splits, hourly Mam and
 * Mor kinds, floating time, work, Hozour and meal figures. Each stored value sits in a private
 * field behind a get/set pair that does no checking, so whatever a caller assigns is kept as is.
 * Get-only properties add groups of those fields together each time they are read. The ShowFormat
 * properties pass one field or sum through DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration.
 * Nothing is pushed between properties, so a sum or format is only current once its inputs have
 * been assigned.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Daily attendance result for one employee. Durations are whole minutes, counts are bytes, and
    /// the ShowFormat properties derive display values from them on each read.
    /// </summary>
    public partial class NewCalculationDailyWorkParameterFinal
    {
        /// <summary>
        /// A fresh record starts as Present with no all-day deduction. Every other field keeps its
        /// zero or false default.
        /// </summary>
        public NewCalculationDailyWorkParameterFinal()
        {
            // Assigned explicitly so the starting state is IsNotAbsent whichever enumeration
            // member has the underlying value zero; leaving it to the field default would instead
            // pick the zero-valued member.
            DayAbsentState = Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationDayAbsentStateEnumeration.IsNotAbsent;
            IsAllDayKasrDueToOneCard = false;
        }

        /// <summary>
        /// Backs DayAbsentState with no validation, so any value of the enumeration's underlying
        /// type, even one cast from a number with no named member, is stored and returned
        /// unchanged. No derived or ShowFormat property in this class reads it.
        /// </summary>
        private Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationDayAbsentStateEnumeration _dayAbsentState;

        public Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationDayAbsentStateEnumeration DayAbsentState
        {
            get { return _dayAbsentState; }
            set { _dayAbsentState = value; }
        }


        /// <summary>
        /// Holds Delay as a whole-minute count, going by how DelayShowFormat passes it to
        /// ConvertMinutesToTimeDuration. The setter accepts any int, including negatives and zero,
        /// and those reach the format property unchanged.
        /// </summary>
        private int _delay;

        public int Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }


        private int _hurry;

        public int Hurry
        {
            get { return _hurry; }
            set { _hurry = value; }
        }


        /// <summary>
        /// Absence is stored independently of DayAbsentState, so setting minutes here does not
        /// change the state and setting the state does not clear these minutes.
        /// </summary>
        private int _absence;

        public int Absence
        {
            get { return _absence; }
            set { _absence = value; }
        }

        /// <summary>
        /// Kasr is its own stored value; nothing in this class computes it from Delay, Hurry or
        /// Absence, so a caller that wants them consistent must assign all of them itself.
        /// </summary>
        private int _kasr;

        public int Kasr
        {
            get { return _kasr; }
            set { _kasr = value; }
        }


        /// <summary>
        /// This P group repeats the Delay, Hurry, Absence and Kasr quartet. Each of its four fields
        /// is assigned independently of the unsuffixed fields, so setting Delay to 20 leaves DelayP
        /// at whatever it was, zero on a fresh record.
        /// </summary>
        private int _delayP;

        public int DelayP
        {
            get { return _delayP; }
            set { _delayP = value; }
        }

        private int _hurryP;

        public int HurryP
        {
            get { return _hurryP; }
            set { _hurryP = value; }
        }


        private int _absenceP;

        public int AbsenceP
        {
            get { return _absenceP; }
            set { _absenceP = value; }
        }

        private int _kasrP;

        public int KasrP
        {
            get { return _kasrP; }
            set { _kasrP = value; }
        }


        /// <summary>
        /// The J group is a third copy of the same quartet, also unlinked from the others; each has
        /// its own ShowFormat property that converts just that field.
        /// </summary>
        private int _delayJ;

        public int DelayJ
        {
            get { return _delayJ; }
            set { _delayJ = value; }
        }

        private int _hurryJ;

        public int HurryJ
        {
            get { return _hurryJ; }
            set { _hurryJ = value; }
        }

        private int _absenceJ;

        public int AbsenceJ
        {
            get { return _absenceJ; }
            set { _absenceJ = value; }
        }

        private int _kasrJ;

        public int KasrJ
        {
            get { return _kasrJ; }
            set { _kasrJ = value; }
        }

        /// <summary>
        /// The ToNull quartet is stored alongside the original amounts rather than subtracted from
        /// them, so Delay keeps its value when DelayToNull is set.
        /// </summary>
        private int _delayToNull;

        public int DelayToNull
        {
            get { return _delayToNull; }
            set { _delayToNull = value; }
        }

        private int _hurryToNull;

        public int HurryToNull
        {
            get { return _hurryToNull; }
            set { _hurryToNull = value; }
        }

        private int _absenceToNull;

        public int AbsenceToNull
        {
            get { return _absenceToNull; }
            set { _absenceToNull = value; }
        }

        private int _kasrToNull;

        public int KasrToNull
        {
            get { return _kasrToNull; }
            set { _kasrToNull = value; }
        }


        /// <summary>
        /// The ToMilk quartet is likewise stored on its own. MilkTime and MilkTimeToEzafe further
        /// down are separate fields and are not summed from these four.
        /// </summary>
        private int _delayToMilk;

        public int DelayToMilk
        {
            get { return _delayToMilk; }
            set { _delayToMilk = value; }
        }

        private int _hurryToMilk;

        public int HurryToMilk
        {
            get { return _hurryToMilk; }
            set { _hurryToMilk = value; }
        }

        private int _absenceToMilk;

        public int AbsenceToMilk
        {
            get { return _absenceToMilk; }
            set { _absenceToMilk = value; }
        }

        private int _kasrToMilk;

        public int KasrToMilk
        {
            get { return _kasrToMilk; }
            set { _kasrToMilk = value; }
        }

        /// <summary>
        /// The ToHourlySh quartet is independent of HourlySh, ValidHourlySh and CountHourlySh; no
        /// property here adds these four into SumOfValidHourlyMor.
        /// </summary>
        private int _delayToHourlySh;

        public int DelayToHourlySh
        {
            get { return _delayToHourlySh; }
            set { _delayToHourlySh = value; }
        }

        private int _hurryToHourlySh;

        public int HurryToHourlySh
        {
            get { return _hurryToHourlySh; }
            set { _hurryToHourlySh = value; }
        }

        private int _absenceToHourlySh;

        public int AbsenceToHourlySh
        {
            get { return _absenceToHourlySh; }
            set { _absenceToHourlySh = value; }
        }

        private int _kasrToHourlySh;

        public int KasrToHourlySh
        {
            get { return _kasrToHourlySh; }
            set { _kasrToHourlySh = value; }
        }

        /// <summary>
        /// Mor, MorSh, Mam and MovajahDelay each come as a P and an unsuffixed ToKasr pair of ints,
        /// matched by byte counters further down. Every one of these eight ints has a ShowFormat
        /// property; the counters do not.
        /// </summary>
        private int _morToKasrP;

        public int MorToKasrP
        {
            get { return _morToKasrP; }
            set { _morToKasrP = value; }
        }

        private int _morToKasr;

        public int MorToKasr
        {
            get { return _morToKasr; }
            set { _morToKasr = value; }
        }

        /// <summary>
        /// MorShToKasrP and MorShToKasr are not added into Kasr or KasrP here, so any total a
        /// caller needs must be computed outside this class.
        /// </summary>
        private int _morShToKasrP;

        public int MorShToKasrP
        {
            get { return _morShToKasrP; }
            set { _morShToKasrP = value; }
        }

        private int _morShToKasr;

        public int MorShToKasr
        {
            get { return _morShToKasr; }
            set { _morShToKasr = value; }
        }

        /// <summary>
        /// MamToKasrP and MamToKasr are unrelated to the six HourlyMam slots and to
        /// SumOfValidHourlyMam; changing one side leaves the other unchanged.
        /// </summary>
        private int _mamToKasrP;

        public int MamToKasrP
        {
            get { return _mamToKasrP; }
            set { _mamToKasrP = value; }
        }

        private int _mamToKasr;

        public int MamToKasr
        {
            get { return _mamToKasr; }
            set { _mamToKasr = value; }
        }

        /// <summary>
        /// MovajahDelayToKasrP and MovajahDelayToKasr are separate from HourlyMovajahDelay and
        /// ValidHourlyMovajahDelay, which feed ValidHourlyMovajahDelayDuration instead.
        /// </summary>
        private int _movajahDelayToKasrP;

        public int MovajahDelayToKasrP
        {
            get { return _movajahDelayToKasrP; }
            set { _movajahDelayToKasrP = value; }
        }

        private int _movajahDelayToKasr;

        public int MovajahDelayToKasr
        {
            get { return _movajahDelayToKasr; }
            set { _movajahDelayToKasr = value; }
        }

        /// <summary>
        /// The Count properties are bytes, so they range from 0 to 255. Assigning an int needs an
        /// explicit cast, and incrementing 255 wraps to 0 in an unchecked context or throws
        /// OverflowException in a checked one.
        /// </summary>
        private byte _countDelay;

        public byte CountDelay
        {
            get { return _countDelay; }
            set { _countDelay = value; }
        }

        private byte _countHurry;

        public byte CountHurry
        {
            get { return _countHurry; }
            set { _countHurry = value; }
        }

        /// <summary>
        /// No count is kept for Kasr or for the J, ToNull, ToMilk and ToHourlySh groups; only
        /// Delay, Hurry and Absence in the unsuffixed and P forms have counters.
        /// </summary>
        private byte _countAbsence;

        public byte CountAbsence
        {
            get { return _countAbsence; }
            set { _countAbsence = value; }
        }

        /// <summary>
        /// The P counters follow the same byte range as CountDelay and are set independently of it,
        /// so counting a P event does not also bump the unsuffixed counter.
        /// </summary>
        private byte _countDelayP;

        public byte CountDelayP
        {
            get { return _countDelayP; }
            set { _countDelayP = value; }
        }

        private byte _countHurryP;

        public byte CountHurryP
        {
            get { return _countHurryP; }
            set { _countHurryP = value; }
        }

        private byte _countAbsenceP;

        public byte CountAbsenceP
        {
            get { return _countAbsenceP; }
            set { _countAbsenceP = value; }
        }

        /// <summary>
        /// These eight counters pair one to one with the eight ToKasr minute fields above. They are
        /// not updated when those minutes are assigned, so a caller must keep both in step.
        /// </summary>
        private byte _countMorToKasrP;

        public byte CountMorToKasrP
        {
            get { return _countMorToKasrP; }
            set { _countMorToKasrP = value; }
        }

        private byte _countMorToKasr;

        public byte CountMorToKasr
        {
            get { return _countMorToKasr; }
            set { _countMorToKasr = value; }
        }

        private byte _countMorShToKasrP;

        public byte CountMorShToKasrP
        {
            get { return _countMorShToKasrP; }
            set { _countMorShToKasrP = value; }
        }

        private byte _countMorShToKasr;

        public byte CountMorShToKasr
        {
            get { return _countMorShToKasr; }
            set { _countMorShToKasr = value; }
        }

        private byte _countMamToKasrP;

        public byte CountMamToKasrP
        {
            get { return _countMamToKasrP; }
            set { _countMamToKasrP = value; }
        }

        private byte _countMamToKasr;

        public byte CountMamToKasr
        {
            get { return _countMamToKasr; }
            set { _countMamToKasr = value; }
        }

        private byte _countMovajahDelayToKasrP;

        public byte CountMovajahDelayToKasrP
        {
            get { return _countMovajahDelayToKasrP; }
            set { _countMovajahDelayToKasrP = value; }
        }

        private byte _countMovajahDelayToKasr;

        public byte CountMovajahDelayToKasr
        {
            get { return _countMovajahDelayToKasr; }
            set { _countMovajahDelayToKasr = value; }
        }

        /// <summary>
        /// Set to false by the parameterless constructor. The copying constructor leaves it at
        /// false through the language default.
        /// </summary>
        private bool _isAllDayKasrDueToOneCard;

        /// <summary>
        /// Setting this flag does not change Kasr, KasrP or any minute field; it is stored beside
        /// them and no derived property here reads it.
        /// </summary>
        public bool IsAllDayKasrDueToOneCard
        {
            get { return _isAllDayKasrDueToOneCard; }
            set { _isAllDayKasrDueToOneCard = value; }
        }

        /// <summary>
        /// EzafeNp and EzafeP are stored totals. The Prev, After and Bain fields below are not
        /// summed into them, so with PrevEzafeP 40, AfterEzafeP 15 and BainEzafeP 5, EzafeP still
        /// keeps whatever was assigned.
        /// </summary>
        private int _ezafeNp;

        public int EzafeNp
        {
            get { return _ezafeNp; }
            set { _ezafeNp = value; }
        }

        private int _ezafeP;

        public int EzafeP
        {
            get { return _ezafeP; }
            set { _ezafeP = value; }
        }

        /// <summary>
        /// Although named as a flag, this is an int and EzafePFalgShowFormat converts it as minutes
        /// like the other durations, so values other than 0 and 1 are kept and formatted.
        /// </summary>
        private int _ezafePFlag;

        public int EzafePFlag
        {
            get { return _ezafePFlag; }
            set { _ezafePFlag = value; }
        }

        /// <summary>
        /// Unlike EzafePFlag, this int has no ShowFormat property; it is only stored and returned.
        /// </summary>
        private int _ezafeNpFlag;

        public int EzafeNpFlag
        {
            get { return _ezafeNpFlag; }
            set { _ezafeNpFlag = value; }
        }

        /// <summary>
        /// Prev, After and Bain each hold a separate part of the P Ezafe value. All three have
        /// ShowFormat properties and are set only by callers.
        /// </summary>
        private int _prevEzafeP;

        public int PrevEzafeP
        {
            get { return _prevEzafeP; }
            set { _prevEzafeP = value; }
        }

        private int _afterEzafeP;

        public int AfterEzafeP
        {
            get { return _afterEzafeP; }
            set { _afterEzafeP = value; }
        }

        private int _bainEzafeP;

        public int BainEzafeP
        {
            get { return _bainEzafeP; }
            set { _bainEzafeP = value; }
        }

        /// <summary>
        /// The Np split mirrors the P split above with its own three fields, each with a ShowFormat
        /// property. None is derived from EzafeNp or from the P fields.
        /// </summary>
        private int _prevEzafeNp;

        public int PrevEzafeNp
        {
            get { return _prevEzafeNp; }
            set { _prevEzafeNp = value; }
        }

        private int _afterEzafeNp;

        public int AfterEzafeNp
        {
            get { return _afterEzafeNp; }
            set { _afterEzafeNp = value; }
        }

        private int _bainEzafeNp;

        public int BainEzafeNp
        {
            get { return _bainEzafeNp; }
            set { _bainEzafeNp = value; }
        }

        /// <summary>
        /// These three P flag splits are ints with ShowFormat properties, so the format path treats
        /// them as minute counts.
        /// </summary>
        private int _prevEzafePFlag;

        public int PrevEzafePFlag
        {
            get { return _prevEzafePFlag; }
            set { _prevEzafePFlag = value; }
        }

        private int _afterEzafePFlag;

        public int AfterEzafePFlag
        {
            get { return _afterEzafePFlag; }
            set { _afterEzafePFlag = value; }
        }

        private int _bainEzafePFlag;

        public int BainEzafePFlag
        {
            get { return _bainEzafePFlag; }
            set { _bainEzafePFlag = value; }
        }

        /// <summary>
        /// The Np flag splits have no ShowFormat properties, so only the P flag splits can be read
        /// through the conversion method.
        /// </summary>
        private int _prevEzafeNpFlag;

        public int PrevEzafeNpFlag
        {
            get { return _prevEzafeNpFlag; }
            set { _prevEzafeNpFlag = value; }
        }

        private int _afterEzafeNpFlag;

        public int AfterEzafeNpFlag
        {
            get { return _afterEzafeNpFlag; }
            set { _afterEzafeNpFlag = value; }
        }

        private int _bainEzafeNpFlag;

        public int BainEzafeNpFlag
        {
            get { return _bainEzafeNpFlag; }
            set { _bainEzafeNpFlag = value; }
        }

        /// <summary>
        /// MamToEzafeP and MamToEzafeNp are stored on their own and are not added to EzafeP or
        /// EzafeNp by this class.
        /// </summary>
        private int _mamToEzafeP;

        public int MamToEzafeP
        {
            get { return _mamToEzafeP; }
            set { _mamToEzafeP = value; }
        }

        private int _mamToEzafeNp;

        public int MamToEzafeNp
        {
            get { return _mamToEzafeNp; }
            set { _mamToEzafeNp = value; }
        }

        /// <summary>
        /// The MovajahDelay Ezafe pair is separate from the MovajahDelay Kasr pair above; a caller
        /// assigns each of the four independently.
        /// </summary>
        private int _movajahDelayToEzafeP;

        public int MovajahDelayToEzafeP
        {
            get { return _movajahDelayToEzafeP; }
            set { _movajahDelayToEzafeP = value; }
        }

        private int _movajahDelayToEzafeNp;

        public int MovajahDelayToEzafeNp
        {
            get { return _movajahDelayToEzafeNp; }
            set { _movajahDelayToEzafeNp = value; }
        }

        /// <summary>
        /// No ShowFormat property reads this field, and it is not part of PhysicalShiftHozour,
        /// PhysicalHozour or any sum here.
        /// </summary>
        private int _morMamPhysicalHozourInShift;

        public int MorMamPhysicalHozourInShift
        {
            get { return _morMamPhysicalHozourInShift; }
            set { _morMamPhysicalHozourInShift = value; }
        }


        /// <summary>
        /// EzToTerm is a plain int with no ShowFormat property and no link to the Ezafe fields.
        /// </summary>
        private int _ezToTerm;

        public int EzToTerm
        {
            get { return _ezToTerm; }
            set { _ezToTerm = value; }
        }


        /// <summary>
        /// The hourly Mam kinds come in six numbered slots, each with a byte count, a raw int and a
        /// Valid int. The three are set separately and nothing keeps the count in line with the
        /// minutes.
        /// </summary>
        private byte _countHourlyMam1;

        public byte CountHourlyMam1
        {
            get { return _countHourlyMam1; }
            set { _countHourlyMam1 = value; }
        }

        private byte _countHourlyMam2;

        public byte CountHourlyMam2
        {
            get { return _countHourlyMam2; }
            set { _countHourlyMam2 = value; }
        }

        private byte _countHourlyMam3;

        public byte CountHourlyMam3
        {
            get { return _countHourlyMam3; }
            set { _countHourlyMam3 = value; }
        }

        private byte _countHourlyMam4;

        public byte CountHourlyMam4
        {
            get { return _countHourlyMam4; }
            set { _countHourlyMam4 = value; }
        }

        private byte _countHourlyMam5;

        public byte CountHourlyMam5
        {
            get { return _countHourlyMam5; }
            set { _countHourlyMam5 = value; }
        }

        private byte _countHourlyMam6;

        public byte CountHourlyMam6
        {
            get { return _countHourlyMam6; }
            set { _countHourlyMam6 = value; }
        }

        /// <summary>
        /// The raw HourlyMam values are formatted by their own ShowFormat properties but are not
        /// added into any sum; only the Valid values feed SumOfValidHourlyMam.
        /// </summary>
        private int _hourlyMam1;

        public int HourlyMam1
        {
            get { return _hourlyMam1; }
            set { _hourlyMam1 = value; }
        }

        private int _hourlyMam2;

        public int HourlyMam2
        {
            get { return _hourlyMam2; }
            set { _hourlyMam2 = value; }
        }

        private int _hourlyMam3;

        public int HourlyMam3
        {
            get { return _hourlyMam3; }
            set { _hourlyMam3 = value; }
        }

        private int _hourlyMam4;

        public int HourlyMam4
        {
            get { return _hourlyMam4; }
            set { _hourlyMam4 = value; }
        }

        private int _hourlyMam5;

        public int HourlyMam5
        {
            get { return _hourlyMam5; }
            set { _hourlyMam5 = value; }
        }

        private int _hourlyMam6;

        public int HourlyMam6
        {
            get { return _hourlyMam6; }
            set { _hourlyMam6 = value; }
        }

        /// <summary>
        /// ValidHourlyMam1 through ValidHourlyMam6 are the inputs to SumOfValidHourlyMam and
        /// through it to ValidHoulyCetificationDuration. No check keeps a Valid value at or below
        /// its raw HourlyMam value.
        /// </summary>
        private int _validHourlyMam1;

        public int ValidHourlyMam1
        {
            get { return _validHourlyMam1; }
            set { _validHourlyMam1 = value; }
        }

        private int _validHourlyMam2;

        public int ValidHourlyMam2
        {
            get { return _validHourlyMam2; }
            set { _validHourlyMam2 = value; }
        }

        private int _validHourlyMam3;

        public int ValidHourlyMam3
        {
            get { return _validHourlyMam3; }
            set { _validHourlyMam3 = value; }
        }

        private int _validHourlyMam4;

        public int ValidHourlyMam4
        {
            get { return _validHourlyMam4; }
            set { _validHourlyMam4 = value; }
        }

        private int _validHourlyMam5;

        public int ValidHourlyMam5
        {
            get { return _validHourlyMam5; }
            set { _validHourlyMam5 = value; }
        }

        private int _validHourlyMam6;

        public int ValidHourlyMam6
        {
            get { return _validHourlyMam6; }
            set { _validHourlyMam6 = value; }
        }

        /// <summary>
        /// Assigning ValidHourlyMam1 through ValidHourlyMam6 leaves this field untouched, and it
        /// has no ShowFormat property. A caller that needs it to match the six slots must assign it
        /// as well.
        /// </summary>
        private int _validMamInShift;

        public int ValidMamInShift
        {
            get { return _validMamInShift; }
            set { _validMamInShift = value; }
        }

        /// <summary>
        /// Nine hourly Mor kinds follow, each with a byte count, a raw int and a Valid int:
        /// Janbazi, Sport, WithSalary1, WithSalary2, Bh1, Bh2, Bh3, Educational and Sh.
        /// </summary>
        private byte _countHourlyJanbazi;

        public byte CountHourlyJanbazi
        {
            get { return _countHourlyJanbazi; }
            set { _countHourlyJanbazi = value; }
        }

        private byte _countHourlySport;

        public byte CountHourlySport
        {
            get { return _countHourlySport; }
            set { _countHourlySport = value; }
        }

        private byte _countHourlyWithSalary1;

        public byte CountHourlyWithSalary1
        {
            get { return _countHourlyWithSalary1; }
            set { _countHourlyWithSalary1 = value; }
        }

        private byte _countHourlyWithSalary2;

        public byte CountHourlyWithSalary2
        {
            get { return _countHourlyWithSalary2; }
            set { _countHourlyWithSalary2 = value; }
        }

        private byte _countHourlyBh1;

        public byte CountHourlyBh1
        {
            get { return _countHourlyBh1; }
            set { _countHourlyBh1 = value; }
        }

        private byte _countHourlyBh2;

        public byte CountHourlyBh2
        {
            get { return _countHourlyBh2; }
            set { _countHourlyBh2 = value; }
        }

        private byte _countHourlyBh3;

        public byte CountHourlyBh3
        {
            get { return _countHourlyBh3; }
            set { _countHourlyBh3 = value; }
        }

        private byte _countHourlyEducational;

        public byte CountHourlyEducational
        {
            get { return _countHourlyEducational; }
            set { _countHourlyEducational = value; }
        }

        /// <summary>
        /// CountHourlySh follows the same byte range as the other counters and is not updated when
        /// HourlySh or ValidHourlySh is assigned.
        /// </summary>
        private byte _countHourlySh;

        public byte CountHourlySh
        {
            get { return _countHourlySh; }
            set { _countHourlySh = value; }
        }

        /// <summary>
        /// The raw hourly Mor values have ShowFormat properties but feed no sum; changing
        /// HourlyJanbazi from 0 to 45 leaves SumOfValidHourlyMor unchanged.
        /// </summary>
        private int _hourlyJanbazi;

        public int HourlyJanbazi
        {
            get { return _hourlyJanbazi; }
            set { _hourlyJanbazi = value; }
        }

        private int _hourlySport;

        public int HourlySport
        {
            get { return _hourlySport; }
            set { _hourlySport = value; }
        }

        private int _hourlyWithSalary1;

        public int HourlyWithSalary1
        {
            get { return _hourlyWithSalary1; }
            set { _hourlyWithSalary1 = value; }
        }

        private int _hourlyWithSalary2;

        public int HourlyWithSalary2
        {
            get { return _hourlyWithSalary2; }
            set { _hourlyWithSalary2 = value; }
        }

        private int _hourlyBh1;

        public int HourlyBh1
        {
            get { return _hourlyBh1; }
            set { _hourlyBh1 = value; }
        }

        private int _hourlyBh2;

        public int HourlyBh2
        {
            get { return _hourlyBh2; }
            set { _hourlyBh2 = value; }
        }

        private int _hourlyBh3;

        public int HourlyBh3
        {
            get { return _hourlyBh3; }
            set { _hourlyBh3 = value; }
        }

        private int _hourlyEducational;

        public int HourlyEducational
        {
            get { return _hourlyEducational; }
            set { _hourlyEducational = value; }
        }

        private int _hourlySh;

        public int HourlySh
        {
            get { return _hourlySh; }
            set { _hourlySh = value; }
        }

        /// <summary>
        /// Every Valid Mor value feeds SumOfValidHourlyMor. All but the three Bh kinds also feed
        /// SumOfValidWithSalaryHourlyMor, so adding 30 to ValidHourlyJanbazi raises both sums by
        /// 30.
        /// </summary>
        private int _validHourlyJanbazi;

        public int ValidHourlyJanbazi
        {
            get { return _validHourlyJanbazi; }
            set { _validHourlyJanbazi = value; }
        }

        private int _validHourlySport;

        public int ValidHourlySport
        {
            get { return _validHourlySport; }
            set { _validHourlySport = value; }
        }

        private int _validHourlyWithSalary1;

        public int ValidHourlyWithSalary1
        {
            get { return _validHourlyWithSalary1; }
            set { _validHourlyWithSalary1 = value; }
        }

        private int _validHourlyWithSalary2;

        public int ValidHourlyWithSalary2
        {
            get { return _validHourlyWithSalary2; }
            set { _validHourlyWithSalary2 = value; }
        }

        /// <summary>
        /// The three Bh values feed SumOfValidHourlyMor and SumOfValidBhHourlyMor but are left out
        /// of SumOfValidWithSalaryHourlyMor; adding 30 to ValidHourlyBh1 raises the first two by 30
        /// and leaves the third unchanged.
        /// </summary>
        private int _validHourlyBh1;

        public int ValidHourlyBh1
        {
            get { return _validHourlyBh1; }
            set { _validHourlyBh1 = value; }
        }

        private int _validHourlyBh2;

        public int ValidHourlyBh2
        {
            get { return _validHourlyBh2; }
            set { _validHourlyBh2 = value; }
        }

        private int _validHourlyBh3;

        public int ValidHourlyBh3
        {
            get { return _validHourlyBh3; }
            set { _validHourlyBh3 = value; }
        }

        private int _validHourlyEducational;

        public int ValidHourlyEducational
        {
            get { return _validHourlyEducational; }
            set { _validHourlyEducational = value; }
        }

        private int _validHourlySh;

        public int ValidHourlySh
        {
            get { return _validHourlySh; }
            set { _validHourlySh = value; }
        }

        /// <summary>
        /// MorShToNull has a ShowFormat property but is not combined with the ToNull quartet above
        /// or with MorShToKasr.
        /// </summary>
        private int _morShToNull;

        public int MorShToNull
        {
            get { return _morShToNull; }
            set { _morShToNull = value; }
        }

        /// <summary>
        /// This value is not added to HourlyJanbazi, ValidHourlyJanbazi or any sum; it is formatted
        /// on its own by JanbaziMorIncreamentShowFormat.
        /// </summary>
        private int _janbaziMorIncreament;

        public int JanbaziMorIncreament
        {
            get { return _janbaziMorIncreament; }
            set { _janbaziMorIncreament = value; }
        }

        /// <summary>
        /// The raw service delay is formatted on its own and feeds no sum; only
        /// ValidHourlyServiceDelay counts toward ValidHourlyMovajahDelayDuration.
        /// </summary>
        private int _hourlyServiceDelay;

        public int HourlyServiceDelay
        {
            get { return _hourlyServiceDelay; }
            set { _hourlyServiceDelay = value; }
        }

        /// <summary>
        /// This value reaches ValidHoulyCetificationDuration through
        /// ValidHourlyMovajahDelayDuration, so raising it by 10 raises both totals by 10.
        /// </summary>
        private int _validHourlyServiceDelay;

        public int ValidHourlyServiceDelay
        {
            get { return _validHourlyServiceDelay; }
            set { _validHourlyServiceDelay = value; }
        }

        /// <summary>
        /// Like the other counters this is a byte from 0 to 255, assigned separately from the
        /// minute fields it sits beside.
        /// </summary>
        private byte _countHourlyServiceDelay;

        public byte CountHourlyServiceDelay
        {
            get { return _countHourlyServiceDelay; }
            set { _countHourlyServiceDelay = value; }
        }

        /// <summary>
        /// The raw movajah delay feeds no sum; only the Valid field below does.
        /// </summary>
        private int _hourlyMovajahDelay;

        public int HourlyMovajahDelay
        {
            get { return _hourlyMovajahDelay; }
            set { _hourlyMovajahDelay = value; }
        }

        /// <summary>
        /// Combined with ValidHourlyServiceDelay in ValidHourlyMovajahDelayDuration; on its own it
        /// is formatted by ValidHourlyMovajahDelayShowFormat.
        /// </summary>
        private int _validHourlyMovajahDelay;

        public int ValidHourlyMovajahDelay
        {
            get { return _validHourlyMovajahDelay; }
            set { _validHourlyMovajahDelay = value; }
        }

        private byte _countHourlyMovajahDelay;

        public byte CountHourlyMovajahDelay
        {
            get { return _countHourlyMovajahDelay; }
            set { _countHourlyMovajahDelay = value; }
        }


        /// <summary>
        /// The two floating parts are stored separately and added together only when FloatingTime
        /// is read.
        /// </summary>
        private int _delayFloatingTime;

        public int DelayFloatingTime
        {
            get { return _delayFloatingTime; }
            set { _delayFloatingTime = value; }
        }

        private int _hurryFloatingTime;

        public int HurryFloatingTime
        {
            get { return _hurryFloatingTime; }
            set { _hurryFloatingTime = value; }
        }

        /// <summary>
        /// Recomputed on each read from the two parts. Example: 15 + 10 gives 25 minutes.
        /// </summary>
        public int FloatingTime
        {
            // There is no setter, so callers change the total through the two parts. A negative
            // part lowers it: 30 plus -10 gives 20. The int addition can overflow for extreme
            // values, wrapping in an unchecked context or throwing in a checked one.
            get { return DelayFloatingTime + HurryFloatingTime; }
        }

        /// <summary>
        /// The constructor never assigns this. Only an explicit set makes it true.
        /// </summary>
        private bool _isFloatingAppliedToday;

        /// <summary>
        /// Nothing ties this flag to FloatingTime, so the flag can be true while both parts are
        /// zero, or false while they hold minutes.
        /// </summary>
        public bool IsFloatingAppliedToday
        {
            get { return _isFloatingAppliedToday; }
            set { _isFloatingAppliedToday = value; }
        }

        /// <summary>
        /// MorningWork and NightWork are stored separately and are not added into TotalWork.
        /// </summary>
        private int _morningWork;

        public int MorningWork
        {
            get { return _morningWork; }
            set { _morningWork = value; }
        }

        private int _nightWork;

        public int NightWork
        {
            get { return _nightWork; }
            set { _nightWork = value; }
        }


        private int _nightWorkP;

        public int NightWorkP
        {
            get { return _nightWorkP; }
            set { _nightWorkP = value; }
        }

        /// <summary>
        /// TotalWork is assigned directly; with MorningWork 300 and NightWork 120 it keeps whatever
        /// value was last set, not 420, unless a caller stores that total.
        /// </summary>
        private int _totalWork;

        public int TotalWork
        {
            get { return _totalWork; }
            set { _totalWork = value; }
        }


        /// <summary>
        /// PhysicalShiftHozour and PhysicalHozour are separate stored values; neither is computed
        /// from the other or from the work fields.
        /// </summary>
        private int _physicalShiftHozour;

        public int PhysicalShiftHozour
        {
            get { return _physicalShiftHozour; }
            set { _physicalShiftHozour = value; }
        }


        private int _physicalHozour;

        public int PhysicalHozour
        {
            get { return _physicalHozour; }
            set { _physicalHozour = value; }
        }

        /// <summary>
        /// Stored on its own and not added into PhysicalHozour or EzafeNp.
        /// </summary>
        private int _physicalHozourInEzafeNp;

        public int PhysicalHozourInEzafeNp
        {
            get { return _physicalHozourInEzafeNp; }
            set { _physicalHozourInEzafeNp = value; }
        }


        /// <summary>
        /// HolidayWork is a separate int with its own ShowFormat property and is not part of
        /// TotalWork here.
        /// </summary>
        private int _holidayWork;

        public int HolidayWork
        {
            get { return _holidayWork; }
            set { _holidayWork = value; }
        }


        /// <summary>
        /// Breakfast, lunch and dinner Hozour are ints with ShowFormat properties, so the format
        /// path treats each as a minute count.
        /// </summary>
        private int _breakfastHozour;

        public int BreakfastHozour
        {
            get { return _breakfastHozour; }
            set { _breakfastHozour = value; }
        }


        private int _lunchHozour;

        public int LunchHozour
        {
            get { return _lunchHozour; }
            set { _lunchHozour = value; }
        }


        private int _dinnerHozour;

        public int DinnerHozour
        {
            get { return _dinnerHozour; }
            set { _dinnerHozour = value; }
        }


        /// <summary>
        /// The three MustCount flags are independent of the Hozour minutes; a flag can be true with
        /// zero minutes or false with minutes stored.
        /// </summary>
        private bool _mustCountBreakfast;

        public bool MustCountBreakfast
        {
            get { return _mustCountBreakfast; }
            set { _mustCountBreakfast = value; }
        }


        private bool _mustCountLunch;

        public bool MustCountLunch
        {
            get { return _mustCountLunch; }
            set { _mustCountLunch = value; }
        }


        private bool _mustCountDinner;

        public bool MustCountDinner
        {
            get { return _mustCountDinner; }
            set { _mustCountDinner = value; }
        }

        /// <summary>
        /// Meal time falls into three sets of three fields: in Ezafe, in MorSh and in valid MorSh.
        /// All nine are set independently, and none is subtracted from the Ezafe or MorSh fields.
        /// </summary>
        private int _breakfastTimeInEzafe;

        public int BreakfastTimeInEzafe
        {
            get { return _breakfastTimeInEzafe; }
            set { _breakfastTimeInEzafe = value; }
        }

        private int _lunchTimeInEzafe;

        public int LunchTimeInEzafe
        {
            get { return _lunchTimeInEzafe; }
            set { _lunchTimeInEzafe = value; }
        }

        private int _dinnerTimeInEzafe;

        public int DinnerTimeInEzafe
        {
            get { return _dinnerTimeInEzafe; }
            set { _dinnerTimeInEzafe = value; }
        }

        /// <summary>
        /// The MorSh meal fields are not linked to MorShToKasr, MorShToKasrP or MorShToNull.
        /// </summary>
        private int _breakfastTimeInMorSh;

        public int BreakfastTimeInMorSh
        {
            get { return _breakfastTimeInMorSh; }
            set { _breakfastTimeInMorSh = value; }
        }

        private int _lunchTimeInMorSh;

        public int LunchTimeInMorSh
        {
            get { return _lunchTimeInMorSh; }
            set { _lunchTimeInMorSh = value; }
        }

        private int _dinnerTimeInMorSh;

        public int DinnerTimeInMorSh
        {
            get { return _dinnerTimeInMorSh; }
            set { _dinnerTimeInMorSh = value; }
        }

        /// <summary>
        /// The valid MorSh meal fields are stored beside the plain MorSh ones; nothing here keeps a
        /// valid value at or below the plain one.
        /// </summary>
        private int _breakfastTimeInValidMorSh;

        public int BreakfastTimeInValidMorSh
        {
            get { return _breakfastTimeInValidMorSh; }
            set { _breakfastTimeInValidMorSh = value; }
        }

        private int _lunchTimeInValidMorSh;

        public int LunchTimeInValidMorSh
        {
            get { return _lunchTimeInValidMorSh; }
            set { _lunchTimeInValidMorSh = value; }
        }

        private int _dinnerTimeInValidMorSh;

        public int DinnerTimeInValidMorSh
        {
            get { return _dinnerTimeInValidMorSh; }
            set { _dinnerTimeInValidMorSh = value; }
        }

        /// <summary>
        /// HasService is a plain bool that no derived property reads; it does not depend on
        /// HourlyServiceDelay or ValidHourlyServiceDelay.
        /// </summary>
        private bool _hasService;

        public bool HasService
        {
            get { return _hasService; }
            set { _hasService = value; }
        }


        /// <summary>
        /// PTime is a plain int with no ShowFormat property and no part in any sum.
        /// </summary>
        private int _pTime;

        public int PTime
        {
            get { return _pTime; }
            set { _pTime = value; }
        }


        /// <summary>
        /// MilkTime and MilkTimeToEzafe both have ShowFormat properties and are unrelated to the
        /// ToMilk quartet, which is stored separately.
        /// </summary>
        private int _milkTime;

        public int MilkTime
        {
            get { return _milkTime; }
            set { _milkTime = value; }
        }


        private int _milkTimeToEzafe;

        public int MilkTimeToEzafe
        {
            get { return _milkTimeToEzafe; }
            set { _milkTimeToEzafe = value; }
        }

        #region NotStoredInTable

        /// <summary>
        /// Combines the valid service-delay and valid movajah-delay minutes. Example: 20 + 40 gives
        /// 60.
        /// </summary>
        public int ValidHourlyMovajahDelayDuration
        {
            // There is no setter; the value follows its two inputs on each read. A zero in one
            // input leaves the other as the total, so 0 + 35 gives 35. This total feeds
            // ValidHoulyCetificationDuration.
            get { return ValidHourlyServiceDelay + ValidHourlyMovajahDelay; }
        }

        /// <summary>
        /// Adds all valid hourly Mam, all valid hourly Mor, and the combined delay duration.
        /// Example: with 30, 90 and 60, the total is 180 minutes. It is unchecked int addition, so
        /// very large values would wrap.
        /// </summary>
        public int ValidHoulyCetificationDuration
        {
            // Reads three other get-only sums, so one call adds six Mam, nine Mor and two delay
            // fields. Example: Mam slots 10 and 20, ValidHourlySport 45 and
            // ValidHourlyServiceDelay 15 give 30 + 45 + 15 = 90.
            get { return SumOfValidHourlyMam + SumOfValidHourlyMor + ValidHourlyMovajahDelayDuration; }
        }

        /// <summary>
        /// Adds all nine valid hourly Mor kinds, which is exactly SumOfValidWithSalaryHourlyMor
        /// plus SumOfValidBhHourlyMor. Example: 60 with-salary minutes plus 30 Bh minutes gives 90.
        /// </summary>
        public int SumOfValidHourlyMor
        {
            get
            {
                // All nine Valid Mor fields are added, Bh included. Example: Janbazi 20, Sport 10,
                // Bh2 30 and the rest zero give 60.
                return ValidHourlyJanbazi + ValidHourlySport + ValidHourlyWithSalary1 + ValidHourlyWithSalary2 +
                       ValidHourlyBh1 + ValidHourlyBh2 + ValidHourlyBh3 + ValidHourlyEducational + ValidHourlySh;
            }
        }

        /// <summary>
        /// Same as SumOfValidHourlyMor with the three Bh values left out. Keep the two lists in
        /// step when a kind is added.
        /// </summary>
        public int SumOfValidWithSalaryHourlyMor
        {
            get
            {
                // Six of the nine kinds, dropping Bh1 to Bh3. With Janbazi 20, Sport 10 and Bh2
                // 30, this returns 30 while SumOfValidHourlyMor returns 60.
                return ValidHourlyJanbazi + ValidHourlySport + ValidHourlyWithSalary1 + ValidHourlyWithSalary2 +
                       ValidHourlyEducational + ValidHourlySh;
            }
        }

        /// <summary>
        /// Holds only the three Bh values, the part that SumOfValidWithSalaryHourlyMor leaves out.
        /// </summary>
        public int SumOfValidBhHourlyMor
        {
            // With Bh1 15, Bh2 0 and Bh3 25 this returns 40, and it equals SumOfValidHourlyMor
            // minus SumOfValidWithSalaryHourlyMor for any values that do not overflow.
            get { return ValidHourlyBh1 + ValidHourlyBh2 + ValidHourlyBh3; }
        }

        /// <summary>
        /// Recomputed from the current properties on each read, unlike the stored ValidMamInShift.
        /// </summary>
        public int SumOfValidHourlyMam
        {
            get
            {
                // Adds the six Valid Mam slots and none of the raw HourlyMam values. Example:
                // slots 15, 0, 30, 0, 0 and 5 give 50.
                return ValidHourlyMam1 + ValidHourlyMam2 + ValidHourlyMam3 + ValidHourlyMam4 + ValidHourlyMam5 +
                       ValidHourlyMam6;
            }
        }

        #endregion

        #region ShowFormats

        /// <summary>
        /// Every ShowFormat property treats its source as minutes and runs it through the two
        /// conversion extensions on each read. Nothing is cached, so it always follows the current
        /// field value.
        /// </summary>
        public int DelayShowFormat
        {
            // The result is whatever ConvertMinutesToTimeDuration returns for the current minute
            // count; zero and negative counts are passed through without a check here.
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Delay); }
        }

        public int HurryShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Hurry); }
        }

        public int AbsenceShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Absence); }
        }

        public int KasrShowFormat
        {
            // Formats only Kasr; the P, J, ToNull, ToMilk and ToHourlySh versions have their own
            // properties further down.
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Kasr); }
        }

        public int DelayPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayP); }
        }

        public int HurryPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryP); }
        }

        public int AbsencePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceP); }
        }

        public int KasrPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrP); }
        }

        public int DelayJShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayJ); }
        }

        public int HurryJShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryJ); }
        }

        public int AbsenceJShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceJ); }
        }

        public int KasrJShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrJ); }
        }

        /// <summary>
        /// The ToNull, ToMilk and ToHourlySh format properties each convert exactly one stored
        /// field, in the same order as the fields above.
        /// </summary>
        public int DelayToNullShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToNull); }
        }

        public int HurryToNullShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToNull); }
        }

        public int AbsenceToNullShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToNull); }
        }

        public int KasrToNullShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToNull); }
        }

        public int DelayToMilkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToMilk); }
        }

        public int HurryToMilkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToMilk); }
        }

        public int AbsenceToMilkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToMilk); }
        }

        public int KasrToMilkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToMilk); }
        }

        public int DelayToHourlyShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToHourlySh); }
        }

        public int HurryToHourlyShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToHourlySh); }
        }

        public int AbsenceToHourlyShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToHourlySh); }
        }

        public int KasrToHourlyShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToHourlySh); }
        }

        /// <summary>
        /// Each ToKasr format property converts just its own minute field; the byte counters next
        /// to those fields have no format properties.
        /// </summary>
        public int MorToKasrPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorToKasrP); }
        }

        public int MorToKasrShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorToKasr); }
        }

        public int MorShToKasrPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToKasrP); }
        }

        public int MorShToKasrShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToKasr); }
        }

        public int MamToKasrPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToKasrP); }
        }

        public int MamToKasrShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToKasr); }
        }

        public int MovajahDelayToKasrPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToKasrP); }
        }

        public int MovajahDelayToKasrShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToKasr); }
        }

        /// <summary>
        /// EzafeNp and EzafeP are formatted as their stored totals, not as sums of the Prev, After
        /// and Bain parts.
        /// </summary>
        public int EzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeNp); }
        }

        public int EzafePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeP); }
        }

        /// <summary>
        /// Formats EzafePFlag, even though its own name is spelled differently.
        /// </summary>
        public int EzafePFalgShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePFlag); }
        }

        /// <summary>
        /// The six Prev, After and Bain format properties each convert one stored split, so a
        /// change to one split alters only its own formatted value.
        /// </summary>
        public int PrevEzafePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafeP); }
        }

        public int AfterEzafePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafeP); }
        }

        public int BainEzafePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafeP); }
        }

        public int PrevEzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafeNp); }
        }

        public int AfterEzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafeNp); }
        }

        public int BainEzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafeNp); }
        }

        /// <summary>
        /// Only the P flag splits have format properties here; the Np flag splits are read raw.
        /// </summary>
        public int PrevEzafePFlagShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafePFlag); }
        }

        public int AfterEzafePFlagShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafePFlag); }
        }

        public int BainEzafePFlagShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafePFlag); }
        }

        public int MamToEzafePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToEzafeP); }
        }

        public int MamToEzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToEzafeNp); }
        }

        public int MovajahDelayToEzafePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToEzafeP); }
        }

        public int MovajahDelayToEzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToEzafeNp); }
        }

        /// <summary>
        /// These format the raw HourlyMam slots; the Valid slots have their own format properties
        /// below and are the ones that feed the sums.
        /// </summary>
        public int HourlyMam1ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam1); }
        }

        public int HourlyMam2ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam2); }
        }

        public int HourlyMam3ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam3); }
        }

        public int HourlyMam4ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam4); }
        }

        public int HourlyMam5ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam5); }
        }

        public int HourlyMam6ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam6); }
        }

        /// <summary>
        /// Valid Mam slots are formatted one by one here; SumOfValidAllHourlyMamShowFormat formats
        /// their total instead.
        /// </summary>
        public int ValidHourlyMam1ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam1); }
        }

        public int ValidHourlyMam2ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam2); }
        }

        public int ValidHourlyMam3ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam3); }
        }

        public int ValidHourlyMam4ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam4); }
        }

        public int ValidHourlyMam5ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam5); }
        }

        public int ValidHourlyMam6ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam6); }
        }

        /// <summary>
        /// These format the raw hourly Mor kinds, which feed no sum; the Valid versions follow.
        /// </summary>
        public int HourlyJanbaziShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyJanbazi); }
        }

        public int HourlySportShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlySport); }
        }

        public int HourlyWithSalary1ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary1); }
        }

        public int HourlyWithSalary2ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary2); }
        }

        public int HourlyBh1ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh1); }
        }

        public int HourlyBh2ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh2); }
        }

        public int HourlyBh3ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh3); }
        }

        public int HourlyEducationalShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyEducational); }
        }

        public int HourlyShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlySh); }
        }

        /// <summary>
        /// Each Valid Mor kind is formatted individually here; the Bh, with-salary and all totals
        /// have their own format properties at the end.
        /// </summary>
        public int ValidHourlyJanbaziShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyJanbazi); }
        }

        public int ValidHourlySportShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlySport); }
        }

        public int ValidHourlyWithSalary1ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary1); }
        }

        public int ValidHourlyWithSalary2ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary2); }
        }

        public int ValidHourlyBh1ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh1); }
        }

        public int ValidHourlyBh2ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh2); }
        }

        public int ValidHourlyBh3ShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh3); }
        }

        public int ValidHourlyEducationalShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyEducational); }
        }

        public int ValidHourlyShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlySh); }
        }

        public int MorShToNullShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToNull); }
        }

        public int JanbaziMorIncreamentShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(JanbaziMorIncreament); }
        }

        /// <summary>
        /// Formats the raw service delay, not the Valid one that counts toward the combined
        /// duration.
        /// </summary>
        public int HourlyServiceDelayShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyServiceDelay); }
        }

        public int HourlyMovajahDelayShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMovajahDelay); }
        }

        public int ValidHourlyServiceDelayShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyServiceDelay); }
        }

        public int ValidHourlyMovajahDelayShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMovajahDelay); }
        }

        /// <summary>
        /// The two parts are formatted separately here, while FloatingTimeShowFormat converts their
        /// sum.
        /// </summary>
        public int DelayFloatingTimeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayFloatingTime); }
        }

        public int HurryFloatingTimeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryFloatingTime); }
        }

        /// <summary>
        /// Formats the summed FloatingTime, not each part separately. Example: 25 minutes are
        /// converted as one value.
        /// </summary>
        public int FloatingTimeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FloatingTime); }
        }

        /// <summary>
        /// MorningWork, NightWork, NightWorkP and TotalWork are each formatted from their own
        /// stored field, so TotalWorkShowFormat does not follow changes to the other three.
        /// </summary>
        public int MorningWorkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorningWork); }
        }

        public int NightWorkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NightWork); }
        }

        public int NightWorkPShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NightWorkP); }
        }

        public int TotalWorkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(TotalWork); }
        }

        /// <summary>
        /// The physical Hozour values are formatted one field at a time;
        /// MorMamPhysicalHozourInShift has no format property.
        /// </summary>
        public int PhysicalShiftHozourShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalShiftHozour); }
        }

        public int PhysicalHozourShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozour); }
        }

        public int PhysicalHozourInEzafeNpShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozourInEzafeNp); }
        }

        public int HolidayWorkShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HolidayWork); }
        }

        /// <summary>
        /// Formats the breakfast minutes whether or not MustCountBreakfast is set; the flags are
        /// not read here.
        /// </summary>
        public int BreakfastHozourShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastHozour); }
        }

        public int LunchHozourShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchHozour); }
        }

        public int DinnerHozourShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerHozour); }
        }

        /// <summary>
        /// The nine meal-time format properties follow the three-by-three layout of the fields,
        /// each converting exactly one value.
        /// </summary>
        public int BreakfastTimeInEzafeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInEzafe); }
        }

        public int LunchTimeInEzafeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInEzafe); }
        }

        public int DinnerTimeInEzafeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInEzafe); }
        }

        public int BreakfastTimeInMorShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInMorSh); }
        }

        public int LunchTimeInMorShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInMorSh); }
        }

        public int DinnerTimeInMorShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInMorSh); }
        }

        public int BreakfastTimeInValidMorShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInValidMorSh); }
        }

        public int LunchTimeInValidMorShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInValidMorSh); }
        }

        public int DinnerTimeInValidMorShShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInValidMorSh); }
        }

        /// <summary>
        /// Formats MilkTime alone; the ToMilk quartet is formatted through its own properties.
        /// </summary>
        public int MilkTimeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MilkTime); }
        }

        public int MilkTimeToEzafeShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MilkTimeToEzafe); }
        }

        /// <summary>
        /// Formats ValidHourlyMovajahDelayDuration, the service-delay plus movajah-delay total, not
        /// ValidHourlyMovajahDelay alone.
        /// </summary>
        public int ValidHourlyMovajahDelayDurationmShowFormat
        {
            // Because the source is a sum, setting ValidHourlyServiceDelay to 25 and
            // ValidHourlyMovajahDelay to 5 makes this convert 30.
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMovajahDelayDuration); }
        }

        /// <summary>
        /// Formats the combined total, so it changes whenever any valid hourly or delay field
        /// changes.
        /// </summary>
        public int ValidHoulyCetificationDurationShowFormat
        {
            // Each read recomputes the full total of seventeen fields before converting it, so the
            // result follows all three inputs.
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHoulyCetificationDuration); }
        }

        /// <summary>
        /// Includes the Bh kinds. Use SumOfValidAllWithSalaryHourlyMorShowFormat for the total
        /// without them.
        /// </summary>
        public int SumOfValidAllHourlyMorShowFormat
        {
            // Converts SumOfValidHourlyMor, with all nine kinds. With Janbazi 20 and Bh1 40 it
            // converts 60.
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumOfValidHourlyMor); }
        }

        /// <summary>
        /// Converts SumOfValidHourlyMam, the total of the six Valid slots, not the stored
        /// ValidMamInShift.
        /// </summary>
        public int SumOfValidAllHourlyMamShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumOfValidHourlyMam); }
        }

        /// <summary>
        /// Converts the six-kind sum without Bh. With Janbazi 20 and Bh1 40 it converts 20.
        /// </summary>
        public int SumOfValidAllWithSalaryHourlyMorShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumOfValidWithSalaryHourlyMor); }
        }

        /// <summary>
        /// Converts only the Bh total. With Janbazi 20 and Bh1 40 it converts 40, so this and the
        /// with-salary format split the same 60 minutes.
        /// </summary>
        public int SumOfValidAllBhHourlyMorShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumOfValidBhHourlyMor); }
        }

        #endregion
    }
}
