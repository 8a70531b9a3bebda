/*
 * Holds one day's final attendance figures, most of them int durations, with byte counters and
 * bool flags beside them. A caller either builds an empty instance and sets properties one at a
 * time, or passes the intermediate daily result to the copying constructor, which moves the stored
 * figures across in one pass. Nothing is checked, clamped or recalculated on the way in. Totals
 * such as the valid hourly permit sums and FloatingTime are worked out from the stored figures
 * each time they are read. Each ShowFormat property passes one figure or total through
 * DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration and returns the resulting int.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// A mutable holder with public setters on every stored figure, so any caller can change a
    /// value after construction, and the derived totals and ShowFormat values follow at their next
    /// read. No member reads another instance or keeps hidden state, so two instances built from
    /// the same source hold equal figures until one of them is changed.
    /// </summary>
    public class CalculationDailyWorkParameterFinal
    {
        /// <summary>
        /// Starts empty with DayAbsentState set to None explicitly; every other figure keeps its
        /// type default of zero or false until the caller assigns it.
        /// </summary>
        public CalculationDailyWorkParameterFinal()
        {
            // Only this constructor runs this assignment. The copying constructor does not chain
            // to it with this(), so it does not inherit this starting state.
            DayAbsentState = CalculationDayAbsentStateEnumeration.None;
            // Assigning false gives the same result as the bool default. The line makes the
            // starting value explicit next to the DayAbsentState one.
            IsAllDayKasrDueToOneCard = false;

        }
        /// <summary>
        /// Copies each stored figure from the intermediate daily result one by one. A property
        /// added to this class is not filled here unless a matching assignment is also added. When
        /// valueForConvert is null nothing is assigned, so every figure stays zero or false and
        /// DayAbsentState keeps the enum's default value. That default is not necessarily None,
        /// which the parameterless constructor sets explicitly.
        /// </summary>
        public CalculationDailyWorkParameterFinal(CalculationDailyWorkParameterTemp valueForConvert) 
        {
            // Null is tolerated rather than rejected, so a missing intermediate result gives an
            // all-zero day instead of an exception.
            if (valueForConvert != null)
            {
                // The order of these assignments has no effect on the result. Every target is a
                // plain auto-property with no setter logic, and the derived totals are only
                // computed when read, so no assignment here depends on an earlier one.
                DayAbsentState = valueForConvert.DayAbsentState;
                // The four base figures are copied as they are. Negative or very large values pass
                // through unchanged, and so do the derived sums and formatted values built on
                // them.
                Delay = valueForConvert.Delay;
                Hurry = valueForConvert.Hurry;
                Absence = valueForConvert.Absence;
                Kasr = valueForConvert.Kasr;
                // The P group mirrors the base group one for one. The same is true of the J,
                // ToNull, ToMilk and ToHourlySh groups below, each with Delay, Hurry, Absence and
                // Kasr in that order.
                DelayP = valueForConvert.DelayP;
                HurryP = valueForConvert.HurryP;
                AbsenceP = valueForConvert.AbsenceP;
                KasrP = valueForConvert.KasrP;
                DelayJ = valueForConvert.DelayJ;
                HurryJ = valueForConvert.HurryJ;
                AbsenceJ = valueForConvert.AbsenceJ;
                KasrJ = valueForConvert.KasrJ;
                // ToNull, ToMilk and ToHourlySh are each stored as four separate figures. No total
                // across the four is kept or derived, so a caller that needs one has to add them.
                DelayToNull = valueForConvert.DelayToNull;
                HurryToNull = valueForConvert.HurryToNull;
                AbsenceToNull = valueForConvert.AbsenceToNull;
                KasrToNull = valueForConvert.KasrToNull;
                DelayToMilk = valueForConvert.DelayToMilk;
                HurryToMilk = valueForConvert.HurryToMilk;
                AbsenceToMilk = valueForConvert.AbsenceToMilk;
                KasrToMilk = valueForConvert.KasrToMilk;
                DelayToHourlySh = valueForConvert.DelayToHourlySh;
                HurryToHourlySh = valueForConvert.HurryToHourlySh;
                AbsenceToHourlySh = valueForConvert.AbsenceToHourlySh;
                KasrToHourlySh = valueForConvert.KasrToHourlySh;
                // Each ToKasr kind comes as a pair, with the P figure first and then the plain
                // one. The pairs are for Mor, MorSh, Mam and MovajahDelay, and their counts follow
                // further down in the same order.
                MorToKasrP = valueForConvert.MorToKasrP;
                MorToKasr = valueForConvert.MorToKasr;
                MorShToKasrP = valueForConvert.MorShToKasrP;
                MorShToKasr = valueForConvert.MorShToKasr;
                MamToKasrP = valueForConvert.MamToKasrP;
                MamToKasr = valueForConvert.MamToKasr;
                MovajahDelayToKasrP = valueForConvert.MovajahDelayToKasrP;
                MovajahDelayToKasr = valueForConvert.MovajahDelayToKasr;
                // No cast is written on these count assignments, so each source member's type has
                // to convert implicitly to byte for the constructor to compile. A wider source
                // type would need an explicit narrowing here.
                CountDelay = valueForConvert.CountDelay;
                CountHurry = valueForConvert.CountHurry;
                CountAbsence = valueForConvert.CountAbsence;
                CountDelayP = valueForConvert.CountDelayP;
                CountHurryP = valueForConvert.CountHurryP;
                CountAbsenceP = valueForConvert.CountAbsenceP;
                CountMorToKasrP = valueForConvert.CountMorToKasrP;
                CountMorToKasr = valueForConvert.CountMorToKasr;
                CountMorShToKasrP = valueForConvert.CountMorShToKasrP;
                CountMorShToKasr = valueForConvert.CountMorShToKasr;
                CountMamToKasrP = valueForConvert.CountMamToKasrP;
                CountMamToKasr = valueForConvert.CountMamToKasr;
                CountMovajahDelayToKasrP = valueForConvert.CountMovajahDelayToKasrP;
                CountMovajahDelayToKasr = valueForConvert.CountMovajahDelayToKasr;
                // Keeps the source's value even though the parameterless constructor would give
                // false.
                IsAllDayKasrDueToOneCard = valueForConvert.IsAllDayKasrDueToOneCard;
                // The Ezafe figures come in P and Np forms, each with a Flag companion. The Flag
                // values are ints, not bools, and the ShowFormat properties pass them through the
                // duration converter like any other figure.
                EzafeNp = valueForConvert.EzafeNp;
                EzafeP = valueForConvert.EzafeP;
                EzafePFlag = valueForConvert.EzafePFlag;
                EzafeNpFlag = valueForConvert.EzafeNpFlag;
                // Prev, After and Bain split each Ezafe kind into three stored parts. EzafeP and
                // EzafeNp are copied separately and are not recomputed from these parts, so the
                // figures agree only if the source made them agree.
                PrevEzafeP = valueForConvert.PrevEzafeP;
                AfterEzafeP = valueForConvert.AfterEzafeP;
                BainEzafeP = valueForConvert.BainEzafeP;
                PrevEzafeNp = valueForConvert.PrevEzafeNp;
                AfterEzafeNp = valueForConvert.AfterEzafeNp;
                BainEzafeNp = valueForConvert.BainEzafeNp;
                PrevEzafePFlag = valueForConvert.PrevEzafePFlag;
                AfterEzafePFlag = valueForConvert.AfterEzafePFlag;
                BainEzafePFlag = valueForConvert.BainEzafePFlag;
                PrevEzafeNpFlag = valueForConvert.PrevEzafeNpFlag;
                AfterEzafeNpFlag = valueForConvert.AfterEzafeNpFlag;
                BainEzafeNpFlag = valueForConvert.BainEzafeNpFlag;
                // The Mam and MovajahDelay routes into Ezafe are copied separately from the ToKasr
                // routes above. A day can therefore carry values on both kinds of route at once,
                // with no check between them.
                MamToEzafeP = valueForConvert.MamToEzafeP;
                MamToEzafeNp = valueForConvert.MamToEzafeNp;
                MovajahDelayToEzafeP = valueForConvert.MovajahDelayToEzafeP;
                MovajahDelayToEzafeNp = valueForConvert.MovajahDelayToEzafeNp;
                // These two figures are copied as they are, and no derived total or ShowFormat in
                // this class reads them.
                MorMamPhysicalHozourInShift = valueForConvert.MorMamPhysicalHozourInShift;
                EzToTerm = valueForConvert.EzToTerm;
                // The six Mam slots are copied in three blocks: counts, raw durations, then valid
                // durations. Slot N in one block lines up with slot N in the others only by its
                // number suffix.
                CountHourlyMam1 = valueForConvert.CountHourlyMam1;
                CountHourlyMam2 = valueForConvert.CountHourlyMam2;
                CountHourlyMam3 = valueForConvert.CountHourlyMam3;
                CountHourlyMam4 = valueForConvert.CountHourlyMam4;
                CountHourlyMam5 = valueForConvert.CountHourlyMam5;
                CountHourlyMam6 = valueForConvert.CountHourlyMam6;
                HourlyMam1 = valueForConvert.HourlyMam1;
                HourlyMam2 = valueForConvert.HourlyMam2;
                HourlyMam3 = valueForConvert.HourlyMam3;
                HourlyMam4 = valueForConvert.HourlyMam4;
                HourlyMam5 = valueForConvert.HourlyMam5;
                HourlyMam6 = valueForConvert.HourlyMam6;
                // Because the valid slots are copied exactly, SumOfValidHourlyMam on the new
                // instance equals the sum of the source's six valid Mam values. For example, 10,
                // 20, 0, 0, 0 and 5 give 35.
                ValidHourlyMam1 = valueForConvert.ValidHourlyMam1;
                ValidHourlyMam2 = valueForConvert.ValidHourlyMam2;
                ValidHourlyMam3 = valueForConvert.ValidHourlyMam3;
                ValidHourlyMam4 = valueForConvert.ValidHourlyMam4;
                ValidHourlyMam5 = valueForConvert.ValidHourlyMam5;
                ValidHourlyMam6 = valueForConvert.ValidHourlyMam6;
                // ValidMamInShift is a separate stored figure and takes no part in
                // SumOfValidHourlyMam or the permit total, even when it is non-zero.
                ValidMamInShift = valueForConvert.ValidMamInShift;
                // The first-hourly Mam time goes into SumOfFirstHourlyMojavez as stored. Its count
                // on the next line is copied but does not enter that sum.
                FHourlyMamTime = valueForConvert.FHourlyMamTime;
                CountFHourlyMam = valueForConvert.CountFHourlyMam;
                // The nine Mor kinds follow the Mam layout: nine counts, nine raw durations, then
                // nine valid durations, with Janbazi, Sport, WithSalary1, WithSalary2, Bh1 to Bh3,
                // Educational and Sh each appearing in every block.
                CountHourlyJanbazi = valueForConvert.CountHourlyJanbazi;
                CountHourlySport = valueForConvert.CountHourlySport;
                CountHourlyWithSalary1 = valueForConvert.CountHourlyWithSalary1;
                CountHourlyWithSalary2 = valueForConvert.CountHourlyWithSalary2;
                CountHourlyBh1 = valueForConvert.CountHourlyBh1;
                CountHourlyBh2 = valueForConvert.CountHourlyBh2;
                CountHourlyBh3 = valueForConvert.CountHourlyBh3;
                CountHourlyEducational = valueForConvert.CountHourlyEducational;
                CountHourlySh = valueForConvert.CountHourlySh;
                HourlyJanbazi = valueForConvert.HourlyJanbazi;
                HourlySport = valueForConvert.HourlySport;
                HourlyWithSalary1 = valueForConvert.HourlyWithSalary1;
                HourlyWithSalary2 = valueForConvert.HourlyWithSalary2;
                HourlyBh1 = valueForConvert.HourlyBh1;
                HourlyBh2 = valueForConvert.HourlyBh2;
                HourlyBh3 = valueForConvert.HourlyBh3;
                HourlyEducational = valueForConvert.HourlyEducational;
                HourlySh = valueForConvert.HourlySh;
                // Only these nine valid Mor values reach SumOfValidHourlyMor and its two
                // subtotals. The raw Hourly values above reach only their own ShowFormat
                // properties.
                ValidHourlyJanbazi = valueForConvert.ValidHourlyJanbazi;
                ValidHourlySport = valueForConvert.ValidHourlySport;
                ValidHourlyWithSalary1 = valueForConvert.ValidHourlyWithSalary1;
                ValidHourlyWithSalary2 = valueForConvert.ValidHourlyWithSalary2;
                ValidHourlyBh1 = valueForConvert.ValidHourlyBh1;
                ValidHourlyBh2 = valueForConvert.ValidHourlyBh2;
                ValidHourlyBh3 = valueForConvert.ValidHourlyBh3;
                ValidHourlyEducational = valueForConvert.ValidHourlyEducational;
                ValidHourlySh = valueForConvert.ValidHourlySh;
                // MorShToNull and JanbaziMorIncreament are stored figures that no derived total
                // reads. Each is used only by its own ShowFormat property.
                MorShToNull = valueForConvert.MorShToNull;
                JanbaziMorIncreament = valueForConvert.JanbaziMorIncreament;
                FHourlyMorTime = valueForConvert.FHourlyMorTime;
                CountFHourlyMor = valueForConvert.CountFHourlyMor;
                // The service delay and movajah delay each come as a trio of raw duration, valid
                // duration and count. Only the valid values are added together, in
                // ValidHourlyMovajahDelayDuration.
                HourlyServiceDelay = valueForConvert.HourlyServiceDelay;
                ValidHourlyServiceDelay = valueForConvert.ValidHourlyServiceDelay;
                CountHourlyServiceDelay = valueForConvert.CountHourlyServiceDelay;
                HourlyMovajahDelay = valueForConvert.HourlyMovajahDelay;
                ValidHourlyMovajahDelay = valueForConvert.ValidHourlyMovajahDelay;
                CountHourlyMovajahDelay = valueForConvert.CountHourlyMovajahDelay;
                // For the first-hourly delays the class keeps counts and valid values but no raw
                // durations. The valid ones feed SumOfFirstHourlyMojavez directly.
                CountFHourlyMovajahDelay = valueForConvert.CountFHourlyMovajahDelay;
                CountFHourlyServiceDelay = valueForConvert.CountFHourlyServiceDelay;
                ValidFHourlyServiceDelay = valueForConvert.ValidFHourlyServiceDelay;
                ValidFHourlyMovajahDelay = valueForConvert.ValidFHourlyMovajahDelay;
                // Only the two floating parts are copied; FloatingTime is derived from them, so it
                // always matches their sum after construction.
                DelayFloatingTime = valueForConvert.DelayFloatingTime;
                HurryFloatingTime = valueForConvert.HurryFloatingTime;
                // This flag is copied next to the floating parts, but FloatingTime does not read
                // it. A day with the flag false still reports the sum of its two floating parts.
                IsFloatingAppliedToday = valueForConvert.IsFloatingAppliedToday;
                // MorningWork, NightWork and TotalWork are each copied as stored. TotalWork is not
                // recomputed from the other two, so any relation between them is whatever the
                // source held.
                MorningWork = valueForConvert.MorningWork;
                NightWork = valueForConvert.NightWork;
                NightWorkP = valueForConvert.NightWorkP;
                TotalWork = valueForConvert.TotalWork;
                // The three Hozour totals and HolidayWork are copied without change.
                // PhysicalHozourInEzafeNp is not checked against the Ezafe figures above.
                PhysicalShiftHozour = valueForConvert.PhysicalShiftHozour;
                PhysicalHozour = valueForConvert.PhysicalHozour;
                PhysicalHozourInEzafeNp = valueForConvert.PhysicalHozourInEzafeNp;
                HolidayWork = valueForConvert.HolidayWork;
                // Meal presence is stored as a duration per meal, so it is passed through the
                // duration converter for display rather than being read as a yes or no value.
                BreakfastHozour = valueForConvert.BreakfastHozour;
                LunchHozour = valueForConvert.LunchHozour;
                DinnerHozour = valueForConvert.DinnerHozour;
                // The MustCount flags are independent of the meal Hozour durations. A true flag
                // with a zero duration, or the reverse, is carried over as it is.
                MustCountBreakfast = valueForConvert.MustCountBreakfast;
                MustCountLunch = valueForConvert.MustCountLunch;
                MustCountDinner = valueForConvert.MustCountDinner;
                // Each meal's time is kept for three contexts (in Ezafe, in MorSh, and in valid
                // MorSh), which gives nine separate figures. No total of them is derived.
                BreakfastTimeInEzafe = valueForConvert.BreakfastTimeInEzafe;
                LunchTimeInEzafe = valueForConvert.LunchTimeInEzafe;
                DinnerTimeInEzafe = valueForConvert.DinnerTimeInEzafe;
                BreakfastTimeInMorSh = valueForConvert.BreakfastTimeInMorSh;
                LunchTimeInMorSh = valueForConvert.LunchTimeInMorSh;
                DinnerTimeInMorSh = valueForConvert.DinnerTimeInMorSh;
                BreakfastTimeInValidMorSh = valueForConvert.BreakfastTimeInValidMorSh;
                LunchTimeInValidMorSh = valueForConvert.LunchTimeInValidMorSh;
                DinnerTimeInValidMorSh = valueForConvert.DinnerTimeInValidMorSh;
                // HasService is a bool copied next to the numeric figures. None of the service
                // delay values or totals read it.
                HasService = valueForConvert.HasService;
                // PTime and the two milk figures close the copy. MilkTimeToEzafe is stored
                // separately from the ToMilk group above and is not derived from it.
                PTime = valueForConvert.PTime;
                MilkTime = valueForConvert.MilkTime;
                MilkTimeToEzafe = valueForConvert.MilkTimeToEzafe;
            }
        }

        /// <summary>
        /// Adds the valid movajah delay and the valid service delay into one duration, for example
        /// 20 + 15 = 35. It is read on every access, so later changes to either part show up at
        /// once.
        /// </summary>
        public int ValidHourlyMovajahDelayDuration => ValidHourlyMovajahDelay + ValidHourlyServiceDelay;
        /// <summary>
        /// Total of all valid hourly permits: the six valid Mam parts, the nine valid Mor parts,
        /// and the combined delay duration above. For example, Mam 30 + Mor 45 + delays 35 = 110.
        /// Each source figure is counted exactly once because the delay pair enters only through
        /// ValidHourlyMovajahDelayDuration. The sum uses plain int arithmetic, so in an unchecked
        /// context a very large total wraps around without an error.
        /// </summary>
        public int ValidHoulyCetificationDuration => SumOfValidHourlyMam + SumOfValidHourlyMor + ValidHourlyMovajahDelayDuration;
        /// <summary>
        /// Sums all nine valid Mor kinds. It always equals SumOfValidWithSalaryHourlyMor plus
        /// SumOfValidBhHourlyMor, because the two split the same nine fields with no overlap. For
        /// example, 60 + 40 = 100.
        /// </summary>
        public int SumOfValidHourlyMor => ValidHourlySport + ValidHourlyJanbazi + ValidHourlyWithSalary1 + ValidHourlyWithSalary2
            + ValidHourlyBh1 + ValidHourlyEducational + ValidHourlyBh2 + ValidHourlyBh3 + ValidHourlySh;
        /// <summary>
        /// Same as SumOfValidHourlyMor but without the three Bh parts. The order of terms differs,
        /// but addition makes it irrelevant.
        /// </summary>
        public int SumOfValidWithSalaryHourlyMor => ValidHourlySport + ValidHourlyJanbazi
            + ValidHourlyWithSalary2 + ValidHourlyWithSalary1 + ValidHourlyEducational + ValidHourlySh;
        /// <summary>
        /// The three Bh parts left out of SumOfValidWithSalaryHourlyMor. Adding a new valid Mor
        /// kind means deciding which of these two subtotals it joins, and adding it to
        /// SumOfValidHourlyMor as well.
        /// </summary>
        public int SumOfValidBhHourlyMor => ValidHourlyBh1 + ValidHourlyBh2 + ValidHourlyBh3;
        /// <summary>
        /// Sums all six valid Mam slots. The per-slot counts and the raw HourlyMam values are not
        /// part of it.
        /// </summary>
        public int SumOfValidHourlyMam => ValidHourlyMam6 + ValidHourlyMam5 + ValidHourlyMam4 + ValidHourlyMam3 + ValidHourlyMam2 + ValidHourlyMam1;
        /// <summary>
        /// Mixes two kinds of source. FHourlyMorTime and FHourlyMamTime are taken as stored, while
        /// the two delay parts use their valid first-hourly values. For example, 10 + 5 + 20 + 0 =
        /// 35. The Count fields for these first-hourly items do not enter the sum.
        /// </summary>
        public int SumOfFirstHourlyMojavez => FHourlyMorTime + FHourlyMamTime + ValidFHourlyServiceDelay + ValidFHourlyMovajahDelay;
        /// <summary>
        /// Every ShowFormat property converts its figure through ConvertMinutesToTimeDuration
        /// at the moment it is read. Nothing is cached, so the display value always follows the
        /// current stored figure.
        /// </summary>
        public int DelayShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.Delay);
        /// <summary>
        /// Like the property above it, each of these reads one field and converts it on every
        /// access. Repeated reads of the same property repeat the conversion call.
        /// </summary>
        public int HurryShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.Hurry);
        public int AbsenceShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.Absence);
        public int KasrShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.Kasr);
        public int DelayPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DelayP);
        public int HurryPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HurryP);
        public int AbsencePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AbsenceP);
        public int KasrPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.KasrP);
        public int DelayJShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DelayJ);
        public int HurryJShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HurryJ);
        public int AbsenceJShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AbsenceJ);
        public int KasrJShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.KasrJ);
        public int DelayToNullShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DelayToNull);
        public int HurryToNullShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HurryToNull);
        public int AbsenceToNullShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AbsenceToNull);
        public int KasrToNullShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.KasrToNull);
        public int DelayToMilkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DelayToMilk);
        public int HurryToMilkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HurryToMilk);
        public int AbsenceToMilkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AbsenceToMilk);
        public int KasrToMilkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.KasrToMilk);
        public int DelayToHourlyShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DelayToHourlySh);
        public int HurryToHourlyShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HurryToHourlySh);
        public int AbsenceToHourlyShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AbsenceToHourlySh);
        public int KasrToHourlyShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.KasrToHourlySh);
        public int MorToKasrPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MorToKasrP);
        public int MorToKasrShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MorToKasr);
        public int MorShToKasrPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MorShToKasrP);
        public int MorShToKasrShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MorShToKasr);
        public int MamToKasrPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MamToKasrP);
        public int MamToKasrShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MamToKasr);
        public int MovajahDelayToKasrPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MovajahDelayToKasrP);
        public int MovajahDelayToKasrShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MovajahDelayToKasr);
        /// <summary>
        /// The two main Ezafe totals are formatted from their stored values, not from the Prev,
        /// After and Bain parts below them.
        /// </summary>
        public int EzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.EzafeNp);
        public int EzafePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.EzafeP);
        /// <summary>
        /// Converts EzafePFlag through the same time formatter as the plain figures, although the
        /// name spells Flag as Falg.
        /// </summary>
        public int EzafePFalgShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.EzafePFlag);
        /// <summary>
        /// The Prev, After and Bain parts are formatted one at a time. Their formatted values are
        /// not added here, so summing formatted values would be a different calculation from
        /// formatting the sum of the figures.
        /// </summary>
        public int PrevEzafePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PrevEzafeP);
        public int AfterEzafePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AfterEzafeP);
        public int BainEzafePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BainEzafeP);
        public int PrevEzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PrevEzafeNp);
        public int AfterEzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AfterEzafeNp);
        public int BainEzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BainEzafeNp);
        /// <summary>
        /// These properties format int Flag figures through the same duration converter as the
        /// plain Ezafe parts.
        /// </summary>
        public int PrevEzafePFlagShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PrevEzafePFlag);
        public int AfterEzafePFlagShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.AfterEzafePFlag);
        public int BainEzafePFlagShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BainEzafePFlag);
        /// <summary>
        /// The Mam and MovajahDelay routes into Ezafe each get their own formatted value, matching
        /// the four stored figures copied in the constructor.
        /// </summary>
        public int MamToEzafePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MamToEzafeP);
        public int MamToEzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MamToEzafeNp);
        public int MovajahDelayToEzafePShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MovajahDelayToEzafeP);
        public int MovajahDelayToEzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MovajahDelayToEzafeNp);
        /// <summary>
        /// The raw Mam slots get formatted values too, even though only the valid slots enter the
        /// derived Mam and permit totals.
        /// </summary>
        public int HourlyMam1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam1);
        public int HourlyMam2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam2);
        public int HourlyMam3ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam3);
        public int HourlyMam4ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam4);
        public int HourlyMam5ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam5);
        public int HourlyMam6ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMam6);
        /// <summary>
        /// Formatting each valid Mam slot separately and formatting SumOfValidHourlyMam both call
        /// the same converter, but the total is converted once from the summed figure.
        /// </summary>
        public int ValidHourlyMam1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam1);
        public int ValidHourlyMam2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam2);
        public int ValidHourlyMam3ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam3);
        public int ValidHourlyMam4ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam4);
        public int ValidHourlyMam5ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam5);
        public int ValidHourlyMam6ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMam6);
        /// <summary>
        /// The raw Mor kinds follow the same pattern as the raw Mam slots: each has a formatted
        /// value, but none enters a derived total.
        /// </summary>
        public int HourlyJanbaziShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyJanbazi);
        public int HourlySportShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlySport);
        public int HourlyWithSalary1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyWithSalary1);
        public int HourlyWithSalary2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyWithSalary2);
        public int HourlyBh1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyBh1);
        public int HourlyBh2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyBh2);
        public int HourlyBh3ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyBh3);
        public int HourlyEducationalShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyEducational);
        public int HourlyShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlySh);
        /// <summary>
        /// These are the nine valid Mor figures that make up SumOfValidHourlyMor, each formatted
        /// alone.
        /// </summary>
        public int ValidHourlyJanbaziShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyJanbazi);
        public int ValidHourlySportShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlySport);
        public int ValidHourlyWithSalary1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyWithSalary1);
        public int ValidHourlyWithSalary2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyWithSalary2);
        public int ValidHourlyBh1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyBh1);
        public int ValidHourlyBh2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyBh2);
        public int ValidHourlyBh3ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyBh3);
        public int ValidHourlyEducationalShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyEducational);
        public int ValidHourlyShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlySh);
        public int MorShToNullShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MorShToNull);
        public int JanbaziMorIncreamentShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.JanbaziMorIncreament);
        /// <summary>
        /// The raw and valid delay durations are formatted separately. Their combined valid
        /// duration has its own formatted property further down.
        /// </summary>
        public int HourlyServiceDelayShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyServiceDelay);
        public int HourlyMovajahDelayShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HourlyMovajahDelay);
        public int ValidHourlyServiceDelayShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyServiceDelay);
        public int ValidHourlyMovajahDelayShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMovajahDelay);
        /// <summary>
        /// The two floating parts and their derived total each get a formatted value, so a display
        /// can show the parts and the sum side by side.
        /// </summary>
        public int DelayFloatingTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DelayFloatingTime);
        public int HurryFloatingTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HurryFloatingTime);
        /// <summary>
        /// Formats the derived FloatingTime, so it reflects both floating parts together.
        /// </summary>
        public int FloatingTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.FloatingTime);
        /// <summary>
        /// The work totals are formatted from their stored values. TotalWorkShowFormat does not
        /// combine the formatted morning and night values.
        /// </summary>
        public int MorningWorkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MorningWork);
        public int NightWorkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.NightWork);
        public int NightWorkPShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.NightWorkP);
        public int TotalWorkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.TotalWork);
        public int PhysicalShiftHozourShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PhysicalShiftHozour);
        public int PhysicalHozourShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PhysicalHozour);
        public int PhysicalHozourInEzafeNpShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.PhysicalHozourInEzafeNp);
        public int HolidayWorkShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.HolidayWork);
        /// <summary>
        /// The meal durations and the nine meal-time context figures each get their own formatted
        /// value, matching the stored figures one for one.
        /// </summary>
        public int BreakfastHozourShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastHozour);
        public int LunchHozourShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchHozour);
        public int DinnerHozourShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerHozour);
        public int BreakfastTimeInEzafeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastTimeInEzafe);
        public int LunchTimeInEzafeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchTimeInEzafe);
        public int DinnerTimeInEzafeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerTimeInEzafe);
        public int BreakfastTimeInMorShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastTimeInMorSh);
        public int LunchTimeInMorShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchTimeInMorSh);
        public int DinnerTimeInMorShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerTimeInMorSh);
        public int BreakfastTimeInValidMorShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.BreakfastTimeInValidMorSh);
        public int LunchTimeInValidMorShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.LunchTimeInValidMorSh);
        public int DinnerTimeInValidMorShShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.DinnerTimeInValidMorSh);
        /// <summary>
        /// The two milk figures are formatted separately, and the ToMilk group has its own
        /// formatted values higher up.
        /// </summary>
        public int MilkTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MilkTime);
        public int MilkTimeToEzafeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.MilkTimeToEzafe);
        /// <summary>
        /// Formats the derived combined delay duration rather than a stored figure.
        /// </summary>
        public int ValidHourlyMovajahDelayDurationmShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHourlyMovajahDelayDuration);
        /// <summary>
        /// Formats the derived total of all valid hourly permits, using the same sum as
        /// ValidHoulyCetificationDuration.
        /// </summary>
        public int ValidHoulyCetificationDurationShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ValidHoulyCetificationDuration);
        /// <summary>
        /// The Show names here say All, but each one formats the same sum as the derived property
        /// it reads.
        /// </summary>
        public int SumOfValidAllHourlyMorShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyMor);
        /// <summary>
        /// The Mam total and the two Mor subtotals are formatted from their derived sums. For
        /// example, a WithSalary subtotal of 60 and a Bh subtotal of 40 are converted as 60 and 40,
        /// while the Mor total is converted from 100.
        /// </summary>
        public int SumOfValidAllHourlyMamShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidHourlyMam);
        public int SumOfValidAllWithSalaryHourlyMorShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidWithSalaryHourlyMor);
        public int SumOfValidAllBhHourlyMorShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfValidBhHourlyMor);
        /// <summary>
        /// Formats the derived first-hourly total, with the mix of stored and valid parts described
        /// for SumOfFirstHourlyMojavez.
        /// </summary>
        public int SumOfFirstHourlyMojavezShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.SumOfFirstHourlyMojavez);
        /// <summary>
        /// With the parameterless constructor this starts at None. With a null source passed to the
        /// copying constructor it keeps the enum's default value.
        /// </summary>
        public CalculationDayAbsentStateEnumeration DayAbsentState { get; set; }
        /// <summary>
        /// The duration figures are plain ints with no range check. A negative value set by a
        /// caller is kept and flows into any derived total that reads it.
        /// </summary>
        public int Delay { get; set; }//تاخیر
        public int Hurry { get; set; }//تعجیل
        public int Absence { get; set; }//غیبت
        public int Kasr { get; set; }//کسر
        public int DelayP { get; set; }//تاخیر مجوز
        public int HurryP { get; set; }//تعجیل مجوز
        public int AbsenceP { get; set; }//غیبت مجوز
        public int KasrP { get; set; }//کسر مجوز
        public int DelayJ { get; set; }//تاخیر موجه
        public int HurryJ { get; set; }//تعجیل موجه
        public int AbsenceJ { get; set; }//غیبت موجه
        public int KasrJ { get; set; }//کسر موجه
        /// <summary>
        /// The ToNull, ToMilk and ToHourlySh groups each hold four figures in Delay, Hurry,
        /// Absence, Kasr order, matching the plain groups above them.
        /// </summary>
        public int DelayToNull { get; set; }
        public int HurryToNull { get; set; }
        public int AbsenceToNull { get; set; }
        public int KasrToNull { get; set; }
        public int DelayToMilk { get; set; }
        public int HurryToMilk { get; set; }
        public int AbsenceToMilk { get; set; }
        public int KasrToMilk { get; set; }
        public int DelayToHourlySh { get; set; }
        public int HurryToHourlySh { get; set; }
        public int AbsenceToHourlySh { get; set; }
        public int KasrToHourlySh { get; set; }
        /// <summary>
        /// Each ToKasr route stores a P figure and a plain figure side by side, and its count pair
        /// below follows the same route order.
        /// </summary>
        public int MorToKasrP { get; set; }
        public int MorToKasr { get; set; }
        public int MorShToKasrP { get; set; }
        public int MorShToKasr { get; set; }
        public int MamToKasrP { get; set; }
        public int MamToKasr { get; set; }
        public int MovajahDelayToKasrP { get; set; }
        public int MovajahDelayToKasr { get; set; }
        /// <summary>
        /// Counts are bytes, so each holds 0 to 255. A value from the source that is already a byte
        /// copies without loss.
        /// </summary>
        public byte CountDelay { get; set; }
        public byte CountHurry { get; set; }
        public byte CountAbsence { get; set; }
        public byte CountDelayP { get; set; }
        public byte CountHurryP { get; set; }
        public byte CountAbsenceP { get; set; }
        public byte CountMorToKasrP { get; set; }
        public byte CountMorToKasr { get; set; }
        public byte CountMorShToKasrP { get; set; }
        public byte CountMorShToKasr { get; set; }
        public byte CountMamToKasrP { get; set; }
        public byte CountMamToKasr { get; set; }
        public byte CountMovajahDelayToKasrP { get; set; }
        public byte CountMovajahDelayToKasr { get; set; }
        /// <summary>
        /// The only bool among the Kasr figures. Both constructors give it a definite value: false
        /// by default, or the source's value when copied.
        /// </summary>
        public bool IsAllDayKasrDueToOneCard { get; set; }
        /// <summary>
        /// The Ezafe figures and their Prev, After and Bain parts are stored independently. The
        /// class derives no Ezafe total, so an edit to one part does not change EzafeP or EzafeNp.
        /// </summary>
        public int EzafeNp { get; set; }
        public int EzafeP { get; set; }
        public int EzafePFlag { get; set; }
        public int EzafeNpFlag { get; set; }
        public int PrevEzafeP { get; set; }
        public int AfterEzafeP { get; set; }
        public int BainEzafeP { get; set; }
        public int PrevEzafeNp { get; set; }
        public int AfterEzafeNp { get; set; }
        public int BainEzafeNp { get; set; }
        public int PrevEzafePFlag { get; set; }
        public int AfterEzafePFlag { get; set; }
        public int BainEzafePFlag { get; set; }
        public int PrevEzafeNpFlag { get; set; }
        public int AfterEzafeNpFlag { get; set; }
        public int BainEzafeNpFlag { get; set; }
        public int MamToEzafeP { get; set; }
        public int MamToEzafeNp { get; set; }
        public int MovajahDelayToEzafeP { get; set; }
        public int MovajahDelayToEzafeNp { get; set; }
        /// <summary>
        /// These two stored figures are not read by any derived total or ShowFormat property in the
        /// class.
        /// </summary>
        public int MorMamPhysicalHozourInShift { get; set; }
        public int EzToTerm { get; set; }
        /// <summary>
        /// Counts for the six Mam slots are kept apart from their durations; the sums above add
        /// durations only.
        /// </summary>
        public byte CountHourlyMam1 { get; set; }
        public byte CountHourlyMam2 { get; set; }
        public byte CountHourlyMam3 { get; set; }
        public byte CountHourlyMam4 { get; set; }
        public byte CountHourlyMam5 { get; set; }
        public byte CountHourlyMam6 { get; set; }
        public int HourlyMam1 { get; set; }
        public int HourlyMam2 { get; set; }
        public int HourlyMam3 { get; set; }
        public int HourlyMam4 { get; set; }
        public int HourlyMam5 { get; set; }
        public int HourlyMam6 { get; set; }
        /// <summary>
        /// The valid Mam values, not the raw HourlyMam ones, feed SumOfValidHourlyMam and the
        /// permit total.
        /// </summary>
        public int ValidHourlyMam1 { get; set; }
        public int ValidHourlyMam2 { get; set; }
        public int ValidHourlyMam3 { get; set; }
        public int ValidHourlyMam4 { get; set; }
        public int ValidHourlyMam5 { get; set; }
        public int ValidHourlyMam6 { get; set; }
        /// <summary>
        /// ValidMamInShift sits next to the six valid slots but is not one of them. Adding it to
        /// SumOfValidHourlyMam would also change the permit total and both of their formatted
        /// values.
        /// </summary>
        public int ValidMamInShift { get; set; }
        /// <summary>
        /// This stored time is used directly in SumOfFirstHourlyMojavez, with no valid counterpart.
        /// </summary>
        public int FHourlyMamTime { get; set; }
        /// <summary>
        /// The first-hourly Mam count stays out of every sum. Counts in this class are reported,
        /// not added into durations.
        /// </summary>
        public byte CountFHourlyMam { get; set; }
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
        /// The raw Mor durations are kept beside the valid ones. Only their ShowFormat properties
        /// read them.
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
        /// These nine valid Mor values feed SumOfValidHourlyMor and, split between them, its two
        /// subtotals.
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
        /// These two figures are copied and formatted but not used by any derived total.
        /// </summary>
        public int MorShToNull { get; set; }
        public int JanbaziMorIncreament { get; set; }
        /// <summary>
        /// Used directly in SumOfFirstHourlyMojavez, like FHourlyMamTime.
        /// </summary>
        public int FHourlyMorTime { get; set; }
        public byte CountFHourlyMor { get; set; }
        /// <summary>
        /// The raw service delay is stored next to the valid one, but only the valid value enters
        /// ValidHourlyMovajahDelayDuration.
        /// </summary>
        public int HourlyServiceDelay { get; set; }
        /// <summary>
        /// Joins ValidHourlyMovajahDelay in ValidHourlyMovajahDelayDuration. Through that duration
        /// it also enters the permit total.
        /// </summary>
        public int ValidHourlyServiceDelay { get; set; }
        public byte CountHourlyServiceDelay { get; set; }
        public int HourlyMovajahDelay { get; set; }
        /// <summary>
        /// Paired with ValidHourlyServiceDelay in the combined delay duration. For example, 20 here
        /// and 15 there give 35, which then adds to the permit total.
        /// </summary>
        public int ValidHourlyMovajahDelay { get; set; }
        public byte CountHourlyMovajahDelay { get; set; }
        public byte CountFHourlyMovajahDelay { get; set; }
        public byte CountFHourlyServiceDelay { get; set; }
        /// <summary>
        /// Only the valid first-hourly delay values take part in SumOfFirstHourlyMojavez. Their
        /// counts do not.
        /// </summary>
        public int ValidFHourlyServiceDelay { get; set; }
        public int ValidFHourlyMovajahDelay { get; set; }
        /// <summary>
        /// The two floating parts are the only inputs to FloatingTime. Setting either one changes
        /// FloatingTime and its formatted value at the next read.
        /// </summary>
        public int DelayFloatingTime { get; set; }
        public int HurryFloatingTime { get; set; }
        /// <summary>
        /// Derived and read-only, so it cannot drift from its two parts. For example, 12 + 8 = 20.
        /// </summary>
        public int FloatingTime => this.DelayFloatingTime + this.HurryFloatingTime;
        /// <summary>
        /// Not read by FloatingTime or any other member here. The floating total is reported
        /// whatever this flag holds.
        /// </summary>
        public bool IsFloatingAppliedToday { get; set; }
        public int MorningWork { get; set; }
        public int NightWork { get; set; }
        public int NightWorkP { get; set; }
        /// <summary>
        /// Stored separately from MorningWork and NightWork. The class does not keep it equal to
        /// their sum.
        /// </summary>
        public int TotalWork { get; set; }
        public int PhysicalShiftHozour { get; set; }
        public int PhysicalHozour { get; set; }
        public int PhysicalHozourInEzafeNp { get; set; }
        public int HolidayWork { get; set; }
        public int BreakfastHozour { get; set; }
        public int LunchHozour { get; set; }
        public int DinnerHozour { get; set; }
        /// <summary>
        /// Flags copied from the source as they are; no figure in this class is derived from them.
        /// </summary>
        public bool MustCountBreakfast { get; set; }
        public bool MustCountLunch { get; set; }
        public bool MustCountDinner { get; set; }
        public int BreakfastTimeInEzafe { get; set; }
        public int LunchTimeInEzafe { get; set; }
        public int DinnerTimeInEzafe { get; set; }
        public int BreakfastTimeInMorSh { get; set; }
        public int LunchTimeInMorSh { get; set; }
        public int DinnerTimeInMorSh { get; set; }
        public int BreakfastTimeInValidMorSh { get; set; }
        public int LunchTimeInValidMorSh { get; set; }
        public int DinnerTimeInValidMorSh { get; set; }
        /// <summary>
        /// A plain flag with no link to the service delay figures inside this class.
        /// </summary>
        public bool HasService { get; set; }
        /// <summary>
        /// The last three figures are stored and formatted as they are. MilkTimeToEzafe is not
        /// added into any Ezafe figure here.
        /// </summary>
        public int PTime { get; set; }
        public int MilkTime { get; set; }
        public int MilkTimeToEzafe { get; set; }
    }
}
