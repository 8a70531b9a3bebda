/*
 * Holds one month of attendance figures as settable ints and bytes, with two kinds of read-only
 * getters over them. Subtotal getters add stored minutes or byte counts into int results, and some
 * build on others: SumDailyBhMors feeds SumDailyBhAndBimAndZayemanMors, CountDailyMors minus
 * CountDailyBhAndBimAndZayemanMors gives CountDailyWithSalaryMors, and SumValidHourlyMors minus
 * SumValidHourlyBhMors gives SumValidHourlyWithSalaryMors. Show-format getters pass one stored or
 * summed minute value to DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration and return its int
 * result. No call order is needed: callers set raw values in any order and read the getters
 * afterwards. Stored totals such as SumEzafe, KasrT and TotalWorkT are plain properties, so they
 * do not follow their parts.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using Dalnoro.SharedConcepts;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Holds one employee's monthly attendance results. Count properties are bytes, so each holds 0
    /// to 255. Time properties are ints in minutes, since every one of them is passed to
    /// ConvertMinutesToShowFormat. Each "=&gt;" member is worked out again on every read from the
    /// current settable values, so it always follows later changes and nothing is cached.
    /// </summary>
    public partial class NewCalculationMonthlyWorkParameter
    {
        #region Const

        /// <summary>
        /// The day counts below are bytes. Adding to one past 255 in unchecked code wraps it back
        /// to 0.
        /// </summary>
        public byte DayCountForNotAnEmployee { get; set; }
        /// <summary>
        /// A plain stored tally set by the caller. It is not computed from any minute value in this
        /// class, so changing WorkDay or holiday minutes leaves it as it was.
        /// </summary>
        public byte DayCountForWorkDay { get; set; }
        public byte DayCountForCalenRasmi { get; set; }
        public byte DayCountForTatil { get; set; }
        public byte DayCountForKhas { get; set; }
        public byte DayCountForTatilShift { get; set; }
        public byte DayCountForAllDayKasrDueToOneCard { get; set; }

        /// <summary>
        /// CountNotAbsent and CountAbsent are two separate stored counts. Nothing here requires
        /// them to add up to a day total, so each must be set on its own.
        /// </summary>
        public byte CountNotAbsent { get; set; }
        public byte CountAbsent { get; set; }

        /// <summary>
        /// The time values from here on are minutes and may be negative. The day-count helpers
        /// floor negative values toward the lower day.
        /// </summary>
        public int GhTimeT { get; set; }
        /// <summary>
        /// DelayT, HurryT, AbsenceT and KasrT are the base set of four kinds. The Pt, Jt, ToNullT
        /// and ToMilkT groups below repeat the same four kinds. Every member of every group has its
        /// own show-format getter further down.
        /// </summary>
        public int DelayT { get; set; }
        public int HurryT { get; set; }
        public int AbsenceT { get; set; }
        public int KasrT { get; set; }

        /// <summary>
        /// The Pt set is kept apart from the T set, and neither is derived from the other. Setting
        /// DelayT leaves DelayPt unchanged, and the reverse is also true.
        /// </summary>
        public int DelayPt { get; set; }
        public int HurryPt { get; set; }
        public int AbsencePt { get; set; }
        public int KasrPt { get; set; }

        /// <summary>
        /// The Jt variants of the four kinds are plain stored minutes as well. Each is converted by
        /// its matching getter in the Get Method region.
        /// </summary>
        public int DelayJt { get; set; }
        public int HurryJt { get; set; }
        public int AbsenceJt { get; set; }
        public int KasrJt { get; set; }

        /// <summary>
        /// The ToNullT amounts are not subtracted from DelayT or its siblings by any getter here.
        /// Any netting between them has to happen wherever the values are set.
        /// </summary>
        public int DelayToNullT { get; set; }
        public int HurryToNullT { get; set; }
        public int AbsenceToNullT { get; set; }
        public int KasrToNullT { get; set; }

        /// <summary>
        /// These four are separate from MilkTimeT further down. MilkTimeT is a stored value of its
        /// own, not the sum of the ToMilk amounts.
        /// </summary>
        public int DelayToMilkT { get; set; }
        public int HurryToMilkT { get; set; }
        public int AbsenceToMilkT { get; set; }
        public int KasrToMilkT { get; set; }



        /// <summary>
        /// Each source that feeds Kasr comes as a Pt and T pair, and both halves are stored. KasrT
        /// is not recomputed when any of these pairs change.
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
        /// KasrMazad is stored minutes with its own show-format getter. It is not derived from
        /// KasrT or from the ToKasr pairs above.
        /// </summary>
        public int KasrMazad { get; set; }

        /// <summary>
        /// Changing this value does not adjust HourlyShT or ValidHourlyShT, and it does not enter
        /// any hourly total getter.
        /// </summary>
        public int KasrToHourlyShT { get; set; }




        /// <summary>
        /// SumEzafe is a settable value, even though it is a total. No getter computes it from the
        /// Ezafe parts below, so it changes only when it is set.
        /// </summary>
        public int SumEzafe { get; set; }
        public int EzafePay { get; set; }
        public int EzafeMazad { get; set; }

        /// <summary>
        /// EzafeNpT, EzafePt and their Flag forms are each split into Prev, After and Bain parts
        /// further down. None of these four totals is computed from its parts.
        /// </summary>
        public int EzafeNpT { get; set; }
        public int EzafePt { get; set; }
        public int EzafePFlagT { get; set; }
        public int EzafeNpFlagT { get; set; }
        /// <summary>
        /// The Prev, After and Bain parts of EzafePt and EzafeNpT each have their own show-format
        /// getter. No getter adds the three parts back together.
        /// </summary>
        public int PrevEzafePt { get; set; }
        public int AfterEzafePt { get; set; }
        public int BainEzafePt { get; set; }
        public int PrevEzafeNpT { get; set; }
        public int AfterEzafeNpT { get; set; }
        public int BainEzafeNpT { get; set; }

        /// <summary>
        /// The PFlag and NpFlag totals split into Prev, After and Bain parts in the same way as
        /// EzafePt and EzafeNpT above.
        /// </summary>
        public int PrevEzafePFlagT { get; set; }
        public int AfterEzafePFlagT { get; set; }
        public int BainEzafePFlagT { get; set; }
        public int PrevEzafeNpFlagT { get; set; }
        public int AfterEzafeNpFlagT { get; set; }
        public int BainEzafeNpFlagT { get; set; }

        /// <summary>
        /// The Mam and MovajahDelay sources feed Ezafe as Pt and NpT pairs. This mirrors the Pt and
        /// T pairs that feed Kasr above.
        /// </summary>
        public int MamToEzafePt { get; set; }
        public int MamToEzafeNpT { get; set; }
        public int MovajahDelayToEzafePt { get; set; }
        public int MovajahDelayToEzafeNpT { get; set; }
        public int EzafeJanbaziT { get; set; }
        /// <summary>
        /// This value is displayed through NegativeHourlyShWithEzafeShowFormat. Renaming it means
        /// updating that getter too.
        /// </summary>
        public int EzafeJWithNegativeSh { get; set; }

        /// <summary>
        /// MorMamPhysicalHozourInShiftT and EzToTermT are both stored minutes. EzToTermT is
        /// converted alongside the Ezafe getters.
        /// </summary>
        public int MorMamPhysicalHozourInShiftT { get; set; }
        public int EzToTermT { get; set; }



        /// <summary>
        /// Mam data comes in six numbered slots. Slot N appears in CountHourlyMamN, HourlyMamN and
        /// ValidHourlyMamN, and later in DailyMamN and CountDailyMamN. CountHourlyMams adds these
        /// six hourly counts.
        /// </summary>
        public byte CountHourlyMam1T { get; set; }
        public byte CountHourlyMam2T { get; set; }
        public byte CountHourlyMam3T { get; set; }
        public byte CountHourlyMam4T { get; set; }
        public byte CountHourlyMam5T { get; set; }
        public byte CountHourlyMam6T { get; set; }

        /// <summary>
        /// These are raw hourly minutes. SumValidHourlyMams reads the Valid values instead, so
        /// changing only these does not move that total.
        /// </summary>
        public int HourlyMam1T { get; set; }
        public int HourlyMam2T { get; set; }
        public int HourlyMam3T { get; set; }
        public int HourlyMam4T { get; set; }
        public int HourlyMam5T { get; set; }
        public int HourlyMam6T { get; set; }

        /// <summary>
        /// SumValidHourlyMams adds these six values. Example: 30, 45, 0, 0, 15 and 0 give 90
        /// minutes before conversion.
        /// </summary>
        public int ValidHourlyMam1T { get; set; }
        public int ValidHourlyMam2T { get; set; }
        public int ValidHourlyMam3T { get; set; }
        public int ValidHourlyMam4T { get; set; }
        public int ValidHourlyMam5T { get; set; }
        public int ValidHourlyMam6T { get; set; }

        /// <summary>
        /// ValidMamInShiftT is a single value kept apart from the six slots. It is not part of
        /// SumValidHourlyMams.
        /// </summary>
        public int ValidMamInShiftT { get; set; }

        /// <summary>
        /// SumDailyMams adds these six values. Example: 480, 480, 0, 0, 0 and 240 give 1200
        /// minutes.
        /// </summary>
        public int DailyMam1T { get; set; }
        public int DailyMam2T { get; set; }
        public int DailyMam3T { get; set; }
        public int DailyMam4T { get; set; }
        public int DailyMam5T { get; set; }
        public int DailyMam6T { get; set; }

        /// <summary>
        /// CountDailyMams adds these counts as ints. Six counts of 255 give 1530 without wrapping.
        /// </summary>
        public byte CountDailyMam1T { get; set; }
        public byte CountDailyMam2T { get; set; }
        public byte CountDailyMam3T { get; set; }
        public byte CountDailyMam4T { get; set; }
        public byte CountDailyMam5T { get; set; }
        public byte CountDailyMam6T { get; set; }

        /// <summary>
        /// There are nine hourly kinds, and each has a count here plus raw and Valid minutes in the
        /// next two groups. CountHourlyMors adds all nine counts, including the three Bh ones.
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
        /// These are raw hourly minutes. SumValidHourlyMors and its subtotals read the Valid forms
        /// instead of these.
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
        /// Of these nine values, Bh1 to Bh3 go to SumValidHourlyBhMors. The other six end up in
        /// SumValidHourlyWithSalaryMors. Example: Janbazi 60, Sh 90, Bh1 30 and all others 0 give a
        /// total of 180, a Bh part of 30 and a with-salary part of 150.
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
        /// All seventeen daily kinds are added in SumDailyMors. Bh1 to Bh4, Bim and Zayeman form
        /// SumDailyBhAndBimAndZayemanMors, and the other eleven form SumDailyWithSalaryMors. So the
        /// two parts always add up to SumDailyMors, and a new kind must be placed in exactly one
        /// part to keep that true.
        /// </summary>
        public int DailyShT { get; set; }
        public int DailyBh1T { get; set; }
        public int DailyBh2T { get; set; }
        public int DailyBh3T { get; set; }
        public int DailyBh4T { get; set; }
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
        /// Bim and Zayeman are grouped with the Bh kinds in the combined subtotal, not with the
        /// with-salary kinds.
        /// </summary>
        public int DailyBimT { get; set; }
        public int DailyZayemanT { get; set; }
        
        /// <summary>
        /// These are counts for the same seventeen daily kinds, in the same order as the minute
        /// values above, followed by two Off counts.
        /// </summary>
        public byte CountDailyShT { get; set; }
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
        public byte CountDailyBimT { get; set; }
        public byte CountDailyZayemanT { get; set; }
        /// <summary>
        /// Because CountDailyWithSalaryMors subtracts from CountDailyMors, these two Off counts are
        /// left out of the with-salary count as well.
        /// </summary>
        public byte CountDailyShOffT { get; set; }
        public byte CountDailyBhOffT { get; set; }
        

        /// <summary>
        /// MorShToNullT is stored minutes with its own show-format getter. HourlyShT and
        /// ValidHourlyShT are not reduced by it.
        /// </summary>
        public int MorShToNullT { get; set; }

        /// <summary>
        /// SumValidHourlyBhMors does not read this value, so a value here does not change the
        /// hourly Bh subtotal.
        /// </summary>
        public int HourlyShToBh { get; set; }
        
        /// <summary>
        /// This value is not added into HourlyJanbaziT, ValidHourlyJanbaziT or DailyJanbaziT. It is
        /// converted by its own getter.
        /// </summary>
        public int JanbaziMorIncreamentT { get; set; }

        
        /// <summary>
        /// Service delay and Movajah delay each have raw minutes, valid minutes and a byte count.
        /// The combined getters add the valid minutes and the counts, while the raw minutes are
        /// shown one by one.
        /// </summary>
        public int HourlyServiceDelayT { get; set; }
        public int ValidHourlyServiceDelayT { get; set; }
        public byte CountHourlyServiceDelayT { get; set; }
        public int HourlyMovajahDelayT { get; set; }
        public int ValidHourlyMovajahDelayT { get; set; }
        public byte CountHourlyMovajahDelayT { get; set; }
        
        /// <summary>
        /// There are three meals. Each has presence minutes, a byte count, and meal time inside
        /// Ezafe, inside MorSh and inside valid MorSh. Each minute value has its own getter, and no
        /// getter sums across meals.
        /// </summary>
        public int BreakfastHozourT { get; set; }
        public int LunchHozourT { get; set; }
        public int DinnerHozourT { get; set; }
        /// <summary>
        /// These meal counts are bytes, so each holds at most 255. No getter converts them.
        /// </summary>
        public byte CountBreakfastT { get; set; }
        public byte CountLunchT { get; set; }
        public byte CountDinnerT { get; set; }
        
        /// <summary>
        /// Meal time inside Ezafe is stored on its own. It is not subtracted from SumEzafe or from
        /// any Ezafe part.
        /// </summary>
        public int BreakfastTimeInEzafeT { get; set; }
        public int LunchTimeInEzafeT { get; set; }
        public int DinnerTimeInEzafeT { get; set; }
        
        public int BreakfastTimeInMorShT { get; set; }
        public int LunchTimeInMorShT { get; set; }
        public int DinnerTimeInMorShT { get; set; }
        
        /// <summary>
        /// These are separate stored values. Nothing here forces a ValidMorSh time to be at most
        /// its MorSh time.
        /// </summary>
        public int BreakfastTimeInValidMorShT { get; set; }
        public int LunchTimeInValidMorShT { get; set; }
        public int DinnerTimeInValidMorShT { get; set; }

        /// <summary>
        /// Only the two floating parts are stored, and their total FloatingTimeT is derived.
        /// Example: 15 delay and 10 hurry give 25.
        /// </summary>
        public int DelayFloatingTimeT { get; set; }
        public int HurryFloatingTimeT { get; set; }
        /// <summary>
        /// Not stored. It is always the sum of its two parts, so set DelayFloatingTimeT and
        /// HurryFloatingTimeT instead of this.
        /// </summary>
        public int FloatingTimeT => DelayFloatingTimeT + HurryFloatingTimeT;
        /// <summary>
        /// FloatingCountT is stored apart from FloatingTimeT, so a zero floating time with a
        /// nonzero count can occur.
        /// </summary>
        public byte FloatingCountT { get; set; }

        /// <summary>
        /// The M, E and N counts are a tally of their own. Nothing here requires them to match the
        /// numbered shift counts that follow.
        /// </summary>
        public byte CountShiftM { get; set; }
        public byte CountShiftE { get; set; }
        public byte CountShiftN { get; set; }

        /// <summary>
        /// The seven numbered shift counts are separate bytes and are not summed by any getter.
        /// </summary>
        public byte CountShift1 { get; set; }
        public byte CountShift2 { get; set; }
        public byte CountShift3 { get; set; }
        public byte CountShift4 { get; set; }
        public byte CountShift5 { get; set; }
        public byte CountShift6 { get; set; }
        public byte CountShift7 { get; set; }

        /// <summary>
        /// Minutes. NowbatDayCount turns it into whole days.
        /// </summary>
        public int Nowbat { get; set; }
        /// <summary>
        /// PeldaviaPercent is stored as a double, unlike the int minute values, and is not passed
        /// to the duration converter.
        /// </summary>
        public double PeldaviaPercent { get; set; }
        public bool FullNight { get; set; }

        /// <summary>
        /// CountServiceT is separate from CountHourlyServiceDelayT, and CountHourlyMovajahDelays
        /// does not include it.
        /// </summary>
        public byte CountServiceT { get; set; }

        /// <summary>
        /// MilkTimeT and MilkTimeToEzafeT are stored apart, and each is converted by its own
        /// getter. The Ezafe part is not subtracted from MilkTimeT.
        /// </summary>
        public int MilkTimeT { get; set; }
        public int MilkTimeToEzafeT { get; set; }

        /// <summary>
        /// PTimeT is stored minutes with a show-format getter. No total reads it.
        /// </summary>
        public int PTimeT { get; set; }

        /// <summary>
        /// These are nine general minute slots, each converted by a matching Timer getter below.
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
        /// These nine slots are int rather than byte, so unlike the Count properties they are not
        /// capped at 255.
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
        /// The Get Method region lists no getter for these twenty int slots, so they are read
        /// exactly as stored.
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
        /// MorningWorkT, NightWorkT and TotalWorkT are each stored. TotalWorkT is not computed from
        /// the morning and night values.
        /// </summary>
        public int MorningWorkT { get; set; }
        /// <summary>
        /// Minutes. NightWorkTDayCount turns it into whole days for a given night span.
        /// </summary>
        public int NightWorkT { get; set; }
        /// <summary>
        /// Night work inside night shifts is kept apart from NightWorkT rather than taken as a
        /// share of it.
        /// </summary>
        public int NightWorkInNightShiftT { get; set; }
        public int TotalWorkT { get; set; }
        /// <summary>
        /// Shift presence and overall presence are two stored values, and neither is derived from
        /// the other.
        /// </summary>
        public int PhysicalShiftHozourT { get; set; }
        public int PhysicalHozourT { get; set; }
        public int PhysicalHozourInEzafeNpT { get; set; }
        /// <summary>
        /// Minutes. HolidayWorkTDayCount turns it into whole days.
        /// </summary>
        public int HolidayWorkT { get; set; }

        /// <summary>
        /// Nakhales is a byte count and NakhalesTime holds its minutes. The minutes go through
        /// NakhalesTimeShowFormat.
        /// </summary>
        public byte Nakhales { get; set; }
        public int NakhalesTime { get; set; }

        /// <summary>
        /// Adi is minutes converted by AdiShowFormat. AdiDays is stored next to it and is not
        /// computed from Adi.
        /// </summary>
        public int Adi { get; set; }
        public int AdiDays { get; set; }

        /// <summary>
        /// Sums the 17 daily time values in minutes. These are int additions, so they wrap silently
        /// on overflow when unchecked.
        /// </summary>
        public int SumDailyMors => DailyShT + DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T + DailyEstelajiT + DailyHardWorkT + DailyEducationalT + DailySportT + DailyMarriageT + DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT + DailyByContractT + DailyBimT + DailyZayemanT;

        /// <summary>
        /// Feeds both SumDailyBhAndBimAndZayemanMors and its own show format.
        /// </summary>
        public int SumDailyBhMors => DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T;

        /// <summary>
        /// Example: Bh1 480 and Bh3 240 give 720 from SumDailyBhMors. Adding Bim 480 and Zayeman 0
        /// gives 1200.
        /// </summary>
        public int SumDailyBhAndBimAndZayemanMors => SumDailyBhMors + DailyBimT + DailyZayemanT;

        /// <summary>
        /// Lists its parts directly rather than subtracting. It leaves out all four DailyBh values
        /// as well as DailyBimT and DailyZayemanT.
        /// </summary>
        public int SumDailyWithSalaryMors => DailyShT + DailyEstelajiT + DailyHardWorkT + DailyEducationalT + DailySportT + DailyMarriageT + DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT + DailyByContractT;

        /// <summary>
        /// Found by subtraction, so it holds every daily count except the four Bh ones,
        /// CountDailyBimT and CountDailyZayemanT. Any count added to CountDailyMors later
        /// also flows into this value.
        /// </summary>
        public int CountDailyWithSalaryMors => CountDailyMors - CountDailyBhAndBimAndZayemanMors;

        /// <summary>
        /// Sums the 17 daily counts. CountDailyShOffT and CountDailyBhOffT are not part of it. The
        /// byte operands are widened to int before adding, so the sum can pass 255 without
        /// wrapping.
        /// </summary>
        public int CountDailyMors => CountDailyShT + CountDailyBh1T + CountDailyBh2T + CountDailyBh3T + CountDailyBh4T + CountDailyEstelajiT + CountDailyHardWorkT + CountDailyEducationalT + CountDailySportT + CountDailyMarriageT + CountDailyDeathT + CountDailyJanbaziT + CountDailyEncouragementT + CountDailyOfficialT + CountDailyByContractT + CountDailyBimT + CountDailyZayemanT;

        /// <summary>
        /// Daily Bh has four kinds (Bh1 to Bh4), while hourly Bh has three (see
        /// SumValidHourlyBhMors).
        /// </summary>
        public int CountDailyBhMors => CountDailyBh1T + CountDailyBh2T + CountDailyBh3T + CountDailyBh4T;

        /// <summary>
        /// Builds on CountDailyBhMors, so a change there also changes this value.
        /// </summary>
        public int CountDailyBhAndBimAndZayemanMors => CountDailyBhMors + CountDailyBimT + CountDailyZayemanT;

        /// <summary>
        /// The six daily counts added as ints.
        /// </summary>
        public int CountDailyMams => CountDailyMam1T + CountDailyMam2T + CountDailyMam3T + CountDailyMam4T + CountDailyMam5T + CountDailyMam6T;

        /// <summary>
        /// This getter reads the daily minutes, not CountDailyMams. The two are independent, so a
        /// count of 2 with 0 minutes can occur.
        /// </summary>
        public int SumDailyMams => DailyMam1T + DailyMam2T + DailyMam3T + DailyMam4T + DailyMam5T + DailyMam6T;

        /// <summary>
        /// Uses the byte counts added as ints, so the result is not limited to 255.
        /// </summary>
        public int CountHourlyMors => CountHourlyJanbaziT + CountHourlySportT + CountHourlyWithSalary1T + CountHourlyWithSalary2T + CountHourlyBh1T + CountHourlyBh2T + CountHourlyBh3T + CountHourlyEducationalT + CountHourlyShT;

        /// <summary>
        /// Sums the Valid values, not the raw Hourly ones. SumValidHourlyWithSalaryMors subtracts
        /// SumValidHourlyBhMors from this.
        /// </summary>
        public int SumValidHourlyMors => ValidHourlyJanbaziT + ValidHourlySportT + ValidHourlyWithSalary1T + ValidHourlyWithSalary2T + ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T + ValidHourlyEducationalT + ValidHourlyShT;

        /// <summary>
        /// This reads Valid values only, for three kinds. Example: 60, 30 and 0 give 90.
        /// </summary>
        public int SumValidHourlyBhMors => ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T;

        /// <summary>
        /// Found by subtraction. It equals Janbazi + Sport + WithSalary1 + WithSalary2 +
        /// Educational + Sh of the valid hourly values. Example: total 300 with Bh 120 gives 180.
        /// </summary>
        public int SumValidHourlyWithSalaryMors => SumValidHourlyMors - SumValidHourlyBhMors;

        /// <summary>
        /// Sums the Valid hourly values, the same way as SumValidHourlyMors.
        /// </summary>
        public int SumValidHourlyMams => ValidHourlyMam1T + ValidHourlyMam2T + ValidHourlyMam3T + ValidHourlyMam4T + ValidHourlyMam5T + ValidHourlyMam6T;

        /// <summary>
        /// The six hourly counts added as ints.
        /// </summary>
        public int CountHourlyMams => CountHourlyMam1T + CountHourlyMam2T + CountHourlyMam3T + CountHourlyMam4T + CountHourlyMam5T + CountHourlyMam6T;

        /// <summary>
        /// Movajah delay and service delay are reported together. Their counts are combined in
        /// CountHourlyMovajahDelays.
        /// </summary>
        public int SumValidHourlyMovajahDelays => ValidHourlyMovajahDelayT + ValidHourlyServiceDelayT;

        /// <summary>
        /// Matches SumValidHourlyMovajahDelays, but it adds the counts of all entries, not just the
        /// valid ones.
        /// </summary>
        public int CountHourlyMovajahDelays => CountHourlyMovajahDelayT + CountHourlyServiceDelayT;

        #endregion

        #region Get Method

        /// <summary>
        /// Each of the following members passes the stored minutes through
        /// ConvertMinutesToShowFormat on every read. Set the minute value, never the show format,
        /// which has no setter.
        /// </summary>
        public int GhTimeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(GhTimeT);
        public int DelayTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayT);
        public int HurryTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryT);
        public int AbsenceTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceT);
        public int KasrTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrT);

        public int DelayPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayPt);
        public int HurryPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryPt);
        public int AbsencePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsencePt);
        public int KasrPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrPt);

        public int DelayJtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayJt);
        public int HurryJtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryJt);
        public int AbsenceJtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceJt);
        public int KasrJtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrJt);

        /// <summary>
        /// The ToNull and ToMilk getters follow the four kinds of the base set in the same order.
        /// </summary>
        public int DelayToNullTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToNullT);
        public int HurryToNullTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToNullT);
        public int AbsenceToNullTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToNullT);
        public int KasrToNullTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToNullT);

        public int DelayToMilkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayToMilkT);
        public int HurryToMilkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryToMilkT);
        public int AbsenceToMilkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AbsenceToMilkT);
        public int KasrToMilkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToMilkT);

        /// <summary>
        /// Each Pt and T pair is converted separately, and no getter converts their sum.
        /// </summary>
        public int MorToKasrPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorToKasrPt);
        public int MorToKasrTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorToKasrT);

        public int MorShToKasrPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToKasrPt);
        public int MorShToKasrTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToKasrT);

        public int MamToKasrPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToKasrPt);
        public int MamToKasrTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToKasrT);

        public int MovajahDelayToKasrPtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToKasrPt);
        public int MovajahDelayToKasrTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToKasrT);

        public int KasrMazadShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrMazad);

        /// <summary>
        /// SumEzafeShowFormat reads the stored SumEzafe. It is not built from the other Ezafe
        /// getters, so it follows the stored value and not its parts.
        /// </summary>
        public int SumEzafeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumEzafe);
        public int EzafePayShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePay);
        public int EzafeMazadShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeMazad);

        /// <summary>
        /// This group covers the Np and P totals, their Flag forms, and the Prev, After and Bain
        /// parts of three of the four totals.
        /// </summary>
        public int EzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeNpT);
        public int EzafePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePt);
        public int EzafePFlagTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafePFlagT);
        public int EzafeNpFlagTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeNpFlagT);
        public int PrevEzafePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafePt);
        public int AfterEzafePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafePt);
        public int BainEzafePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafePt);
        public int PrevEzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafeNpT);
        public int AfterEzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafeNpT);
        public int BainEzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafeNpT);
        public int PrevEzafePFlagTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevEzafePFlagT);
        public int AfterEzafePFlagTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterEzafePFlagT);
        public int BainEzafePFlagTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainEzafePFlagT);

        /// <summary>
        /// MamToEzafe and MovajahDelayToEzafe are converted per Pt and NpT value, just as their
        /// Kasr counterparts are converted per Pt and T.
        /// </summary>
        public int MamToEzafePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToEzafePt);
        public int MamToEzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MamToEzafeNpT);
        public int MovajahDelayToEzafePtShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToEzafePt);
        public int MovajahDelayToEzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MovajahDelayToEzafeNpT);
        public int EzafeJanbaziTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeJanbaziT);
        public int EzToTermTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzToTermT);

        /// <summary>
        /// The raw, Valid and Daily Mam slots each have a getter. The byte counts for these slots
        /// are not converted.
        /// </summary>
        public int HourlyMam1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam1T);
        public int HourlyMam2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam2T);
        public int HourlyMam3TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam3T);
        public int HourlyMam4TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam4T);
        public int HourlyMam5TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam5T);
        public int HourlyMam6TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMam6T);
        public int ValidHourlyMam1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam1T);
        public int ValidHourlyMam2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam2T);
        public int ValidHourlyMam3TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam3T);
        public int ValidHourlyMam4TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam4T);
        public int ValidHourlyMam5TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam5T);
        public int ValidHourlyMam6TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMam6T);
        public int DailyMam1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam1T);
        public int DailyMam2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam2T);
        public int DailyMam3TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam3T);
        public int DailyMam4TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam4T);
        public int DailyMam5TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam5T);
        public int DailyMam6TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMam6T);

        /// <summary>
        /// The raw and Valid hourly kinds are converted in the same nine-name order as their
        /// properties.
        /// </summary>
        public int HourlyJanbaziTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyJanbaziT);
        public int HourlySportTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlySportT);
        public int HourlyWithSalary1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary1T);
        public int HourlyWithSalary2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyWithSalary2T);
        public int HourlyBh1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh1T);
        public int HourlyBh2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh2T);
        public int HourlyBh3TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyBh3T);
        public int HourlyEducationalTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyEducationalT);
        public int HourlyShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyShT);

        public int ValidHourlyJanbaziTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyJanbaziT);
        public int ValidHourlySportTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlySportT);
        public int ValidHourlyWithSalary1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary1T);
        public int ValidHourlyWithSalary2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyWithSalary2T);
        public int ValidHourlyBh1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh1T);
        public int ValidHourlyBh2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh2T);
        public int ValidHourlyBh3TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyBh3T);
        public int ValidHourlyEducationalTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyEducationalT);
        public int ValidHourlyShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyShT);

        /// <summary>
        /// The seventeen daily kinds appear here in the same order in which SumDailyMors adds them.
        /// The Daily Mam slots are handled in the group above.
        /// </summary>
        public int DailyShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyShT);
        public int DailyBh1TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh1T);
        public int DailyBh2TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh2T);
        public int DailyBh3TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh3T);
        public int DailyBh4TShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBh4T);
        public int DailyEstelajiTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEstelajiT);
        public int DailyHardWorkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyHardWorkT);
        public int DailyEducationalTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEducationalT);
        public int DailySportTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailySportT);
        public int DailyMarriageTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyMarriageT);
        public int DailyDeathTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyDeathT);
        public int DailyJanbaziTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyJanbaziT);
        public int DailyEncouragementTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyEncouragementT);
        public int DailyOfficialTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyOfficialT);
        public int DailyByContractTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyByContractT);
        public int DailyBimTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyBimT);
        public int DailyZayemanTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DailyZayemanT);

        /// <summary>
        /// MorShToNullT, KasrToHourlyShT and HourlyShToBh are converted one by one, and none of
        /// them enters a total getter.
        /// </summary>
        public int MorShToNullTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorShToNullT);
        public int KasrToHourlyShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(KasrToHourlyShT);
        public int HourlyShToBhShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyShToBh);
        /// <summary>
        /// The name differs from its source: this shows EzafeJWithNegativeSh.
        /// </summary>
        public int NegativeHourlyShWithEzafeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(EzafeJWithNegativeSh);
        /// <summary>
        /// The raw and valid service and Movajah delay minutes each have a getter here. The
        /// combined valid total has its own getter at the end.
        /// </summary>
        public int JanbaziMorIncreamentTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(JanbaziMorIncreamentT);
        public int ValidHourlyMovajahDelayTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyMovajahDelayT);
        public int ValidHourlyServiceDelayTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(ValidHourlyServiceDelayT);
        public int HourlyMovajahDelayTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyMovajahDelayT);
        public int HourlyServiceDelayTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HourlyServiceDelayT);

        /// <summary>
        /// Each meal minute value is converted on its own. The byte meal counts pass through
        /// unchanged.
        /// </summary>
        public int BreakfastHozourTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastHozourT);
        public int LunchHozourTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchHozourT);
        public int DinnerHozourTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerHozourT);
        public int BreakfastTimeInEzafeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInEzafeT);
        public int LunchTimeInEzafeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInEzafeT);
        public int DinnerTimeInEzafeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInEzafeT);
        public int BreakfastTimeInMorShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInMorShT);
        public int LunchTimeInMorShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInMorShT);
        public int DinnerTimeInMorShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInMorShT);
        public int BreakfastTimeInValidMorShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BreakfastTimeInValidMorShT);
        public int LunchTimeInValidMorShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(LunchTimeInValidMorShT);
        public int DinnerTimeInValidMorShTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DinnerTimeInValidMorShT);

        /// <summary>
        /// The two floating parts are converted separately here, and their derived total is
        /// converted once just below.
        /// </summary>
        public int DelayFloatingTimeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(DelayFloatingTimeT);
        public int HurryFloatingTimeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HurryFloatingTimeT);
        /// <summary>
        /// The sum is formed in minutes first and then converted once. This may differ from adding
        /// DelayFloatingTimeTShowFormat and HurryFloatingTimeTShowFormat.
        /// </summary>
        public int FloatingTimeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(FloatingTimeT);

        /// <summary>
        /// Converts the raw Nowbat minutes. For whole days use NowbatDayCount.
        /// </summary>
        public int NowbatShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Nowbat);

        /// <summary>
        /// The milk minutes are converted one by one, with no netting between the two.
        /// </summary>
        public int MilkTimeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MilkTimeT);
        public int MilkTimeToEzafeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MilkTimeToEzafeT);

        public int PTimeTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PTimeT);

        /// <summary>
        /// The Timer slots are minute values converted like the rest, while the Counter and Temp
        /// slots are not converted.
        /// </summary>
        public int Timer1ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer1);
        public int Timer2ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer2);
        public int Timer3ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer3);
        public int Timer4ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer4);
        public int Timer5ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer5);
        public int Timer6ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer6);
        public int Timer7ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer7);
        public int Timer8ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer8);
        public int Timer9ShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Timer9);

        /// <summary>
        /// Each work and presence value is converted from its own stored minutes.
        /// TotalWorkTShowFormat does not depend on the morning or night getters.
        /// </summary>
        public int MorningWorkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(MorningWorkT);
        public int NightWorkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NightWorkT);
        public int NightWorkInNightShiftTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NightWorkInNightShiftT);
        public int TotalWorkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(TotalWorkT);
        public int PhysicalShiftHozourTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalShiftHozourT);
        public int HolidayWorkTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(HolidayWorkT);
        public int PhysicalHozourTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozourT);
        public int PhysicalHozourInEzafeNpTShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PhysicalHozourInEzafeNpT);

        /// <summary>
        /// Only the time field of Nakhales is converted, and the byte Nakhales is read as stored.
        /// </summary>
        public int NakhalesTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(NakhalesTime);
        public int AdiShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Adi);


        /// <summary>
        /// Derived totals are converted after summing in minutes, not built from the per-item show
        /// formats.
        /// </summary>
        public int SumDailyMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMors);
        /// <summary>
        /// Each getter here sums its parts again on every read.
        /// SumDailyBhAndBimAndZayemanMorsShowFormat does not reuse the output of
        /// SumDailyBhMorsShowFormat.
        /// </summary>
        public int SumDailyBhMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyBhMors);
        public int SumDailyBhAndBimAndZayemanMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyBhAndBimAndZayemanMors);
        public int SumDailyWithSalaryMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyWithSalaryMors);

        /// <summary>
        /// The valid hourly totals follow the same steps: sum, subtract where needed, then convert
        /// once. Example: a valid total of 240 with Bh 90 gives 150 minutes before conversion.
        /// </summary>
        public int SumValidHourlyMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMors);
        public int SumValidHourlyBhMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyBhMors);
        public int SumValidHourlyWithSalaryMorsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyWithSalaryMors);

        /// <summary>
        /// SumDailyMamsShowFormat reads the DailyMamN values. The next getter reads
        /// ValidHourlyMamN, so the raw HourlyMamN minutes enter neither total.
        /// </summary>
        public int SumDailyMamsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumDailyMams);

        public int SumValidHourlyMamsShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMams);

        /// <summary>
        /// This converts the valid Movajah and service delay minutes together. The combined count
        /// CountHourlyMovajahDelays is left as a plain count.
        /// </summary>
        public int SumValidHourlyMovajahDelaysShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(SumValidHourlyMovajahDelays);

        #endregion
    }
}
