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
    public class NewCalculationMonthlyWorkParameter
    {
        #region Const

        /// <summary>
        /// The day counts below are bytes. Adding to one past 255 in unchecked code wraps it back
        /// to 0.
        /// </summary>
        public byte DayCountForNotAnEmployee { get; set; }
        public byte DayCountForWorkDay { get; set; }
        public byte DayCountForCalenRasmi { get; set; }
        public byte DayCountForTatil { get; set; }
        public byte DayCountForKhas { get; set; }
        public byte DayCountForTatilShift { get; set; }
        public byte DayCountForAllDayKasrDueToOneCard { get; set; }

        public byte CountNotAbsent { get; set; }
        public byte CountAbsent { get; set; }

        /// <summary>
        /// The time values from here on are minutes and may be negative. The day-count helpers
        /// floor negative values toward the lower day.
        /// </summary>
        public int GhTimeT { get; set; }
        public int DelayT { get; set; }
        public int HurryT { get; set; }
        public int AbsenceT { get; set; }
        public int KasrT { get; set; }

        public int DelayPt { get; set; }
        public int HurryPt { get; set; }
        public int AbsencePt { get; set; }
        public int KasrPt { get; set; }

        public int DelayJt { get; set; }
        public int HurryJt { get; set; }
        public int AbsenceJt { get; set; }
        public int KasrJt { get; set; }

        public int DelayToNullT { get; set; }
        public int HurryToNullT { get; set; }
        public int AbsenceToNullT { get; set; }
        public int KasrToNullT { get; set; }

        public int DelayToMilkT { get; set; }
        public int HurryToMilkT { get; set; }
        public int AbsenceToMilkT { get; set; }
        public int KasrToMilkT { get; set; }



        public int MorToKasrPt { get; set; }
        public int MorToKasrT { get; set; }

        public int MorShToKasrPt { get; set; }
        public int MorShToKasrT { get; set; }

        public int MamToKasrPt { get; set; }
        public int MamToKasrT { get; set; }

        public int MovajahDelayToKasrPt { get; set; }
        public int MovajahDelayToKasrT { get; set; }

        public int KasrMazad { get; set; }

        public int KasrToHourlyShT { get; set; }




        public int SumEzafe { get; set; }
        public int EzafePay { get; set; }
        public int EzafeMazad { get; set; }

        public int EzafeNpT { get; set; }
        public int EzafePt { get; set; }
        public int EzafePFlagT { get; set; }
        public int EzafeNpFlagT { get; set; }
        public int PrevEzafePt { get; set; }
        public int AfterEzafePt { get; set; }
        public int BainEzafePt { get; set; }
        public int PrevEzafeNpT { get; set; }
        public int AfterEzafeNpT { get; set; }
        public int BainEzafeNpT { get; set; }

        public int PrevEzafePFlagT { get; set; }
        public int AfterEzafePFlagT { get; set; }
        public int BainEzafePFlagT { get; set; }
        public int PrevEzafeNpFlagT { get; set; }
        public int AfterEzafeNpFlagT { get; set; }
        public int BainEzafeNpFlagT { get; set; }

        public int MamToEzafePt { get; set; }
        public int MamToEzafeNpT { get; set; }
        public int MovajahDelayToEzafePt { get; set; }
        public int MovajahDelayToEzafeNpT { get; set; }
        public int EzafeJanbaziT { get; set; }
        public int EzafeJWithNegativeSh { get; set; }

        public int MorMamPhysicalHozourInShiftT { get; set; }
        public int EzToTermT { get; set; }



        public byte CountHourlyMam1T { get; set; }
        public byte CountHourlyMam2T { get; set; }
        public byte CountHourlyMam3T { get; set; }
        public byte CountHourlyMam4T { get; set; }
        public byte CountHourlyMam5T { get; set; }
        public byte CountHourlyMam6T { get; set; }

        public int HourlyMam1T { get; set; }
        public int HourlyMam2T { get; set; }
        public int HourlyMam3T { get; set; }
        public int HourlyMam4T { get; set; }
        public int HourlyMam5T { get; set; }
        public int HourlyMam6T { get; set; }

        public int ValidHourlyMam1T { get; set; }
        public int ValidHourlyMam2T { get; set; }
        public int ValidHourlyMam3T { get; set; }
        public int ValidHourlyMam4T { get; set; }
        public int ValidHourlyMam5T { get; set; }
        public int ValidHourlyMam6T { get; set; }

        public int ValidMamInShiftT { get; set; }

        public int DailyMam1T { get; set; }
        public int DailyMam2T { get; set; }
        public int DailyMam3T { get; set; }
        public int DailyMam4T { get; set; }
        public int DailyMam5T { get; set; }
        public int DailyMam6T { get; set; }

        public byte CountDailyMam1T { get; set; }
        public byte CountDailyMam2T { get; set; }
        public byte CountDailyMam3T { get; set; }
        public byte CountDailyMam4T { get; set; }
        public byte CountDailyMam5T { get; set; }
        public byte CountDailyMam6T { get; set; }

        public byte CountHourlyJanbaziT { get; set; }
        public byte CountHourlySportT { get; set; }
        public byte CountHourlyWithSalary1T { get; set; }
        public byte CountHourlyWithSalary2T { get; set; }
        public byte CountHourlyBh1T { get; set; }
        public byte CountHourlyBh2T { get; set; }
        public byte CountHourlyBh3T { get; set; }
        public byte CountHourlyEducationalT { get; set; }
        public byte CountHourlyShT { get; set; }

        public int HourlyJanbaziT { get; set; }
        public int HourlySportT { get; set; }
        public int HourlyWithSalary1T { get; set; }
        public int HourlyWithSalary2T { get; set; }
        public int HourlyBh1T { get; set; }
        public int HourlyBh2T { get; set; }
        public int HourlyBh3T { get; set; }
        public int HourlyEducationalT { get; set; }
        public int HourlyShT { get; set; }

        public int ValidHourlyJanbaziT { get; set; }
        public int ValidHourlySportT { get; set; }
        public int ValidHourlyWithSalary1T { get; set; }
        public int ValidHourlyWithSalary2T { get; set; }
        public int ValidHourlyBh1T { get; set; }
        public int ValidHourlyBh2T { get; set; }
        public int ValidHourlyBh3T { get; set; }
        public int ValidHourlyEducationalT { get; set; }
        public int ValidHourlyShT { get; set; }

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
        public int DailyBimT { get; set; }
        public int DailyZayemanT { get; set; }
        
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
        public byte CountDailyShOffT { get; set; }
        public byte CountDailyBhOffT { get; set; }
        

        public int MorShToNullT { get; set; }

        public int HourlyShToBh { get; set; }
        
        public int JanbaziMorIncreamentT { get; set; }

        
        public int HourlyServiceDelayT { get; set; }
        public int ValidHourlyServiceDelayT { get; set; }
        public byte CountHourlyServiceDelayT { get; set; }
        public int HourlyMovajahDelayT { get; set; }
        public int ValidHourlyMovajahDelayT { get; set; }
        public byte CountHourlyMovajahDelayT { get; set; }
        
        public int BreakfastHozourT { get; set; }
        public int LunchHozourT { get; set; }
        public int DinnerHozourT { get; set; }
        public byte CountBreakfastT { get; set; }
        public byte CountLunchT { get; set; }
        public byte CountDinnerT { get; set; }
        
        public int BreakfastTimeInEzafeT { get; set; }
        public int LunchTimeInEzafeT { get; set; }
        public int DinnerTimeInEzafeT { get; set; }
        
        public int BreakfastTimeInMorShT { get; set; }
        public int LunchTimeInMorShT { get; set; }
        public int DinnerTimeInMorShT { get; set; }
        
        public int BreakfastTimeInValidMorShT { get; set; }
        public int LunchTimeInValidMorShT { get; set; }
        public int DinnerTimeInValidMorShT { get; set; }

        public int DelayFloatingTimeT { get; set; }
        public int HurryFloatingTimeT { get; set; }
        /// <summary>
        /// Not stored. It is always the sum of its two parts, so set DelayFloatingTimeT and
        /// HurryFloatingTimeT instead of this.
        /// </summary>
        public int FloatingTimeT => DelayFloatingTimeT + HurryFloatingTimeT;
        public byte FloatingCountT { get; set; }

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
        /// Minutes. NowbatDayCount turns it into whole days.
        /// </summary>
        public int Nowbat { get; set; }
        public double PeldaviaPercent { get; set; }
        public bool FullNight { get; set; }

        /// <summary>
        /// Whole days of Nowbat, where one day is WzConstCalculations.WorkDayDurationInTime.
        /// Example: 2.5 days' worth gives 2. A negative Nowbat is rounded down, away from zero.
        /// </summary>
        public int NowbatDayCount => (int)Math.Floor(Nowbat / (double)WzConstCalculations.WorkDayDurationInTime);

        public byte CountServiceT { get; set; }

        public int MilkTimeT { get; set; }
        public int MilkTimeToEzafeT { get; set; }

        public int PTimeT { get; set; }

        public int Timer1 { get; set; }
        public int Timer2 { get; set; }
        public int Timer3 { get; set; }
        public int Timer4 { get; set; }
        public int Timer5 { get; set; }
        public int Timer6 { get; set; }
        public int Timer7 { get; set; }
        public int Timer8 { get; set; }
        public int Timer9 { get; set; }

        public int Counter1 { get; set; }
        public int Counter2 { get; set; }
        public int Counter3 { get; set; }
        public int Counter4 { get; set; }
        public int Counter5 { get; set; }
        public int Counter6 { get; set; }
        public int Counter7 { get; set; }
        public int Counter8 { get; set; }
        public int Counter9 { get; set; }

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

        public int MorningWorkT { get; set; }
        /// <summary>
        /// Minutes. NightWorkTDayCount turns it into whole days for a given night span.
        /// </summary>
        public int NightWorkT { get; set; }
        public int NightWorkInNightShiftT { get; set; }
        public int TotalWorkT { get; set; }
        public int PhysicalShiftHozourT { get; set; }
        public int PhysicalHozourT { get; set; }
        public int PhysicalHozourInEzafeNpT { get; set; }
        /// <summary>
        /// Minutes. HolidayWorkTDayCount turns it into whole days.
        /// </summary>
        public int HolidayWorkT { get; set; }

        public byte Nakhales { get; set; }
        public int NakhalesTime { get; set; }

        public int Adi { get; set; }
        public int AdiDays { get; set; }

        /// <summary>
        /// Whole days in HolidayWorkT, worked out the same way as NowbatDayCount: the remainder is
        /// dropped and negative values round down.
        /// </summary>
        public int HolidayWorkTDayCount => (int)Math.Floor(HolidayWorkT / (double)WzConstCalculations.WorkDayDurationInTime);

        /// <summary>
        /// Converts NightWorkT into whole days, using the span from startOfNight to startOfMorning
        /// as one day. D below stands for WzConstCalculations.WorkDayDurationInTime, and both
        /// arguments must be in the same unit as NightWorkT.
        /// </summary>
        public int NightWorkTDayCount(int startOfNight, int startOfMorning)
        {
            int dayDuration;

            // Equal bounds would give a span of zero, so this case uses one full day (D) instead.
            if (startOfNight == startOfMorning)
            {
                dayDuration = WzConstCalculations.WorkDayDurationInTime;
            }
            else if (startOfNight > startOfMorning)
            {
                dayDuration = Math.Abs((startOfMorning + WzConstCalculations.WorkDayDurationInTime) - startOfNight);
            }
            else
            {
                dayDuration = startOfMorning - startOfNight;
            }

            // Only whole days are counted; any part of a day is dropped. Example: NightWorkT 25
            // with a span of 10 gives 2. Math.Floor rounds a negative NightWorkT down, so -5 with
            // a span of 10 gives -1, not 0.
            return (int)Math.Floor((double)(NightWorkT) / (double)(dayDuration));
        }

        /// <summary>
        /// Sums the 17 daily time values in minutes. These are int additions, so they wrap silently
        /// on overflow when unchecked.
        /// </summary>
        public int SumDailyMors => DailyShT + DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T + DailyEstelajiT + DailyHardWorkT + DailyEducationalT + DailySportT + DailyMarriageT + DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT + DailyByContractT + DailyBimT + DailyZayemanT;

        /// <summary>
        /// Feeds both SumDailyBhAndBimAndZayemanMors and its own show format.
        /// </summary>
        public int SumDailyBhMors => DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T;

        public int SumDailyBhAndBimAndZayemanMors => SumDailyBhMors + DailyBimT + DailyZayemanT;

        /// <summary>
        /// Lists its parts directly rather than subtracting. It leaves out all four DailyBh values
        /// as well as DailyBimT and DailyZayemanT.
        /// </summary>
        public int SumDailyWithSalaryMors => DailyShT + DailyEstelajiT + DailyHardWorkT + DailyEducationalT + DailySportT + DailyMarriageT + DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT + DailyByContractT;

        /// <summary>
        /// Found by subtraction, so it holds every daily count except the four Bh ones. That
        /// includes CountDailyBimT and CountDailyZayemanT. Any count added to CountDailyMors later
        /// also flows into this value.
        /// </summary>
        public int CountDailyWithSalaryMors => CountDailyMors - CountDailyBhMors;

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
        public int GhTimeTShowFormat => GhTimeT.ConvertMinutesToShowFormat();
        public int DelayTShowFormat => DelayT.ConvertMinutesToShowFormat();
        public int HurryTShowFormat => HurryT.ConvertMinutesToShowFormat();
        public int AbsenceTShowFormat => AbsenceT.ConvertMinutesToShowFormat();
        public int KasrTShowFormat => KasrT.ConvertMinutesToShowFormat();

        public int DelayPtShowFormat => DelayPt.ConvertMinutesToShowFormat();
        public int HurryPtShowFormat => HurryPt.ConvertMinutesToShowFormat();
        public int AbsencePtShowFormat => AbsencePt.ConvertMinutesToShowFormat();
        public int KasrPtShowFormat => KasrPt.ConvertMinutesToShowFormat();

        public int DelayJtShowFormat => DelayJt.ConvertMinutesToShowFormat();
        public int HurryJtShowFormat => HurryJt.ConvertMinutesToShowFormat();
        public int AbsenceJtShowFormat => AbsenceJt.ConvertMinutesToShowFormat();
        public int KasrJtShowFormat => KasrJt.ConvertMinutesToShowFormat();

        public int DelayToNullTShowFormat => DelayToNullT.ConvertMinutesToShowFormat();
        public int HurryToNullTShowFormat => HurryToNullT.ConvertMinutesToShowFormat();
        public int AbsenceToNullTShowFormat => AbsenceToNullT.ConvertMinutesToShowFormat();
        public int KasrToNullTShowFormat => KasrToNullT.ConvertMinutesToShowFormat();

        public int DelayToMilkTShowFormat => DelayToMilkT.ConvertMinutesToShowFormat();
        public int HurryToMilkTShowFormat => HurryToMilkT.ConvertMinutesToShowFormat();
        public int AbsenceToMilkTShowFormat => AbsenceToMilkT.ConvertMinutesToShowFormat();
        public int KasrToMilkTShowFormat => KasrToMilkT.ConvertMinutesToShowFormat();

        public int MorToKasrPtShowFormat => MorToKasrPt.ConvertMinutesToShowFormat();
        public int MorToKasrTShowFormat => MorToKasrT.ConvertMinutesToShowFormat();

        public int MorShToKasrPtShowFormat => MorShToKasrPt.ConvertMinutesToShowFormat();
        public int MorShToKasrTShowFormat => MorShToKasrT.ConvertMinutesToShowFormat();

        public int MamToKasrPtShowFormat => MamToKasrPt.ConvertMinutesToShowFormat();
        public int MamToKasrTShowFormat => MamToKasrT.ConvertMinutesToShowFormat();

        public int MovajahDelayToKasrPtShowFormat => MovajahDelayToKasrPt.ConvertMinutesToShowFormat();
        public int MovajahDelayToKasrTShowFormat => MovajahDelayToKasrT.ConvertMinutesToShowFormat();

        public int KasrMazadShowFormat => KasrMazad.ConvertMinutesToShowFormat();

        public int SumEzafeShowFormat => SumEzafe.ConvertMinutesToShowFormat();
        public int EzafePayShowFormat => EzafePay.ConvertMinutesToShowFormat();
        public int EzafeMazadShowFormat => EzafeMazad.ConvertMinutesToShowFormat();

        public int EzafeNpTShowFormat => EzafeNpT.ConvertMinutesToShowFormat();
        public int EzafePtShowFormat => EzafePt.ConvertMinutesToShowFormat();
        public int EzafePFlagTShowFormat => EzafePFlagT.ConvertMinutesToShowFormat();
        public int EzafeNpFlagTShowFormat => EzafeNpFlagT.ConvertMinutesToShowFormat();
        public int PrevEzafePtShowFormat => PrevEzafePt.ConvertMinutesToShowFormat();
        public int AfterEzafePtShowFormat => AfterEzafePt.ConvertMinutesToShowFormat();
        public int BainEzafePtShowFormat => BainEzafePt.ConvertMinutesToShowFormat();
        public int PrevEzafeNpTShowFormat => PrevEzafeNpT.ConvertMinutesToShowFormat();
        public int AfterEzafeNpTShowFormat => AfterEzafeNpT.ConvertMinutesToShowFormat();
        public int BainEzafeNpTShowFormat => BainEzafeNpT.ConvertMinutesToShowFormat();
        public int PrevEzafePFlagTShowFormat => PrevEzafePFlagT.ConvertMinutesToShowFormat();
        public int AfterEzafePFlagTShowFormat => AfterEzafePFlagT.ConvertMinutesToShowFormat();
        public int BainEzafePFlagTShowFormat => BainEzafePFlagT.ConvertMinutesToShowFormat();

        public int MamToEzafePtShowFormat => MamToEzafePt.ConvertMinutesToShowFormat();
        public int MamToEzafeNpTShowFormat => MamToEzafeNpT.ConvertMinutesToShowFormat();
        public int MovajahDelayToEzafePtShowFormat => MovajahDelayToEzafePt.ConvertMinutesToShowFormat();
        public int MovajahDelayToEzafeNpTShowFormat => MovajahDelayToEzafeNpT.ConvertMinutesToShowFormat();
        public int EzafeJanbaziTShowFormat => EzafeJanbaziT.ConvertMinutesToShowFormat();
        public int EzToTermTShowFormat => EzToTermT.ConvertMinutesToShowFormat();

        public int HourlyMam1TShowFormat => HourlyMam1T.ConvertMinutesToShowFormat();
        public int HourlyMam2TShowFormat => HourlyMam2T.ConvertMinutesToShowFormat();
        public int HourlyMam3TShowFormat => HourlyMam3T.ConvertMinutesToShowFormat();
        public int HourlyMam4TShowFormat => HourlyMam4T.ConvertMinutesToShowFormat();
        public int HourlyMam5TShowFormat => HourlyMam5T.ConvertMinutesToShowFormat();
        public int HourlyMam6TShowFormat => HourlyMam6T.ConvertMinutesToShowFormat();
        public int ValidHourlyMam1TShowFormat => ValidHourlyMam1T.ConvertMinutesToShowFormat();
        public int ValidHourlyMam2TShowFormat => ValidHourlyMam2T.ConvertMinutesToShowFormat();
        public int ValidHourlyMam3TShowFormat => ValidHourlyMam3T.ConvertMinutesToShowFormat();
        public int ValidHourlyMam4TShowFormat => ValidHourlyMam4T.ConvertMinutesToShowFormat();
        public int ValidHourlyMam5TShowFormat => ValidHourlyMam5T.ConvertMinutesToShowFormat();
        public int ValidHourlyMam6TShowFormat => ValidHourlyMam6T.ConvertMinutesToShowFormat();
        public int DailyMam1TShowFormat => DailyMam1T.ConvertMinutesToShowFormat();
        public int DailyMam2TShowFormat => DailyMam2T.ConvertMinutesToShowFormat();
        public int DailyMam3TShowFormat => DailyMam3T.ConvertMinutesToShowFormat();
        public int DailyMam4TShowFormat => DailyMam4T.ConvertMinutesToShowFormat();
        public int DailyMam5TShowFormat => DailyMam5T.ConvertMinutesToShowFormat();
        public int DailyMam6TShowFormat => DailyMam6T.ConvertMinutesToShowFormat();

        public int HourlyJanbaziTShowFormat => HourlyJanbaziT.ConvertMinutesToShowFormat();
        public int HourlySportTShowFormat => HourlySportT.ConvertMinutesToShowFormat();
        public int HourlyWithSalary1TShowFormat => HourlyWithSalary1T.ConvertMinutesToShowFormat();
        public int HourlyWithSalary2TShowFormat => HourlyWithSalary2T.ConvertMinutesToShowFormat();
        public int HourlyBh1TShowFormat => HourlyBh1T.ConvertMinutesToShowFormat();
        public int HourlyBh2TShowFormat => HourlyBh2T.ConvertMinutesToShowFormat();
        public int HourlyBh3TShowFormat => HourlyBh3T.ConvertMinutesToShowFormat();
        public int HourlyEducationalTShowFormat => HourlyEducationalT.ConvertMinutesToShowFormat();
        public int HourlyShTShowFormat => HourlyShT.ConvertMinutesToShowFormat();

        public int ValidHourlyJanbaziTShowFormat => ValidHourlyJanbaziT.ConvertMinutesToShowFormat();
        public int ValidHourlySportTShowFormat => ValidHourlySportT.ConvertMinutesToShowFormat();
        public int ValidHourlyWithSalary1TShowFormat => ValidHourlyWithSalary1T.ConvertMinutesToShowFormat();
        public int ValidHourlyWithSalary2TShowFormat => ValidHourlyWithSalary2T.ConvertMinutesToShowFormat();
        public int ValidHourlyBh1TShowFormat => ValidHourlyBh1T.ConvertMinutesToShowFormat();
        public int ValidHourlyBh2TShowFormat => ValidHourlyBh2T.ConvertMinutesToShowFormat();
        public int ValidHourlyBh3TShowFormat => ValidHourlyBh3T.ConvertMinutesToShowFormat();
        public int ValidHourlyEducationalTShowFormat => ValidHourlyEducationalT.ConvertMinutesToShowFormat();
        public int ValidHourlyShTShowFormat => ValidHourlyShT.ConvertMinutesToShowFormat();

        public int DailyShTShowFormat => DailyShT.ConvertMinutesToShowFormat();
        public int DailyBh1TShowFormat => DailyBh1T.ConvertMinutesToShowFormat();
        public int DailyBh2TShowFormat => DailyBh2T.ConvertMinutesToShowFormat();
        public int DailyBh3TShowFormat => DailyBh3T.ConvertMinutesToShowFormat();
        public int DailyBh4TShowFormat => DailyBh4T.ConvertMinutesToShowFormat();
        public int DailyEstelajiTShowFormat => DailyEstelajiT.ConvertMinutesToShowFormat();
        public int DailyHardWorkTShowFormat => DailyHardWorkT.ConvertMinutesToShowFormat();
        public int DailyEducationalTShowFormat => DailyEducationalT.ConvertMinutesToShowFormat();
        public int DailySportTShowFormat => DailySportT.ConvertMinutesToShowFormat();
        public int DailyMarriageTShowFormat => DailyMarriageT.ConvertMinutesToShowFormat();
        public int DailyDeathTShowFormat => DailyDeathT.ConvertMinutesToShowFormat();
        public int DailyJanbaziTShowFormat => DailyJanbaziT.ConvertMinutesToShowFormat();
        public int DailyEncouragementTShowFormat => DailyEncouragementT.ConvertMinutesToShowFormat();
        public int DailyOfficialTShowFormat => DailyOfficialT.ConvertMinutesToShowFormat();
        public int DailyByContractTShowFormat => DailyByContractT.ConvertMinutesToShowFormat();
        public int DailyBimTShowFormat => DailyBimT.ConvertMinutesToShowFormat();
        public int DailyZayemanTShowFormat => DailyZayemanT.ConvertMinutesToShowFormat();

        public int MorShToNullTShowFormat => MorShToNullT.ConvertMinutesToShowFormat();
        public int KasrToHourlyShTShowFormat => KasrToHourlyShT.ConvertMinutesToShowFormat();
        public int HourlyShToBhShowFormat => HourlyShToBh.ConvertMinutesToShowFormat();
        /// <summary>
        /// The name differs from its source: this shows EzafeJWithNegativeSh.
        /// </summary>
        public int NegativeHourlyShWithEzafeShowFormat => EzafeJWithNegativeSh.ConvertMinutesToShowFormat();
        public int JanbaziMorIncreamentTShowFormat => JanbaziMorIncreamentT.ConvertMinutesToShowFormat();
        public int ValidHourlyMovajahDelayTShowFormat => ValidHourlyMovajahDelayT.ConvertMinutesToShowFormat();
        public int ValidHourlyServiceDelayTShowFormat => ValidHourlyServiceDelayT.ConvertMinutesToShowFormat();
        public int HourlyMovajahDelayTShowFormat => HourlyMovajahDelayT.ConvertMinutesToShowFormat();
        public int HourlyServiceDelayTShowFormat => HourlyServiceDelayT.ConvertMinutesToShowFormat();

        public int BreakfastHozourTShowFormat => BreakfastHozourT.ConvertMinutesToShowFormat();
        public int LunchHozourTShowFormat => LunchHozourT.ConvertMinutesToShowFormat();
        public int DinnerHozourTShowFormat => DinnerHozourT.ConvertMinutesToShowFormat();
        public int BreakfastTimeInEzafeTShowFormat => BreakfastTimeInEzafeT.ConvertMinutesToShowFormat();
        public int LunchTimeInEzafeTShowFormat => LunchTimeInEzafeT.ConvertMinutesToShowFormat();
        public int DinnerTimeInEzafeTShowFormat => DinnerTimeInEzafeT.ConvertMinutesToShowFormat();
        public int BreakfastTimeInMorShTShowFormat => BreakfastTimeInMorShT.ConvertMinutesToShowFormat();
        public int LunchTimeInMorShTShowFormat => LunchTimeInMorShT.ConvertMinutesToShowFormat();
        public int DinnerTimeInMorShTShowFormat => DinnerTimeInMorShT.ConvertMinutesToShowFormat();
        public int BreakfastTimeInValidMorShTShowFormat => BreakfastTimeInValidMorShT.ConvertMinutesToShowFormat();
        public int LunchTimeInValidMorShTShowFormat => LunchTimeInValidMorShT.ConvertMinutesToShowFormat();
        public int DinnerTimeInValidMorShTShowFormat => DinnerTimeInValidMorShT.ConvertMinutesToShowFormat();

        public int DelayFloatingTimeTShowFormat => DelayFloatingTimeT.ConvertMinutesToShowFormat();
        public int HurryFloatingTimeTShowFormat => HurryFloatingTimeT.ConvertMinutesToShowFormat();
        /// <summary>
        /// The sum is formed in minutes first and then converted once. This may differ from adding
        /// DelayFloatingTimeTShowFormat and HurryFloatingTimeTShowFormat.
        /// </summary>
        public int FloatingTimeTShowFormat => FloatingTimeT.ConvertMinutesToShowFormat();

        /// <summary>
        /// Converts the raw Nowbat minutes. For whole days use NowbatDayCount.
        /// </summary>
        public int NowbatShowFormat => Nowbat.ConvertMinutesToShowFormat();

        public int MilkTimeTShowFormat => MilkTimeT.ConvertMinutesToShowFormat();
        public int MilkTimeToEzafeTShowFormat => MilkTimeToEzafeT.ConvertMinutesToShowFormat();

        public int PTimeTShowFormat => PTimeT.ConvertMinutesToShowFormat();

        public int Timer1ShowFormat => Timer1.ConvertMinutesToShowFormat();
        public int Timer2ShowFormat => Timer2.ConvertMinutesToShowFormat();
        public int Timer3ShowFormat => Timer3.ConvertMinutesToShowFormat();
        public int Timer4ShowFormat => Timer4.ConvertMinutesToShowFormat();
        public int Timer5ShowFormat => Timer5.ConvertMinutesToShowFormat();
        public int Timer6ShowFormat => Timer6.ConvertMinutesToShowFormat();
        public int Timer7ShowFormat => Timer7.ConvertMinutesToShowFormat();
        public int Timer8ShowFormat => Timer8.ConvertMinutesToShowFormat();
        public int Timer9ShowFormat => Timer9.ConvertMinutesToShowFormat();

        public int MorningWorkTShowFormat => MorningWorkT.ConvertMinutesToShowFormat();
        public int NightWorkTShowFormat => NightWorkT.ConvertMinutesToShowFormat();
        public int NightWorkInNightShiftTShowFormat => NightWorkInNightShiftT.ConvertMinutesToShowFormat();
        public int TotalWorkTShowFormat => TotalWorkT.ConvertMinutesToShowFormat();
        public int PhysicalShiftHozourTShowFormat => PhysicalShiftHozourT.ConvertMinutesToShowFormat();
        public int HolidayWorkTShowFormat => HolidayWorkT.ConvertMinutesToShowFormat();
        public int PhysicalHozourTShowFormat => PhysicalHozourT.ConvertMinutesToShowFormat();
        public int PhysicalHozourInEzafeNpTShowFormat => PhysicalHozourInEzafeNpT.ConvertMinutesToShowFormat();

        public int NakhalesTimeShowFormat => NakhalesTime.ConvertMinutesToShowFormat();
        public int AdiShowFormat => Adi.ConvertMinutesToShowFormat();


        /// <summary>
        /// Derived totals are converted after summing in minutes, not built from the per-item show
        /// formats.
        /// </summary>
        public int SumDailyMorsShowFormat => SumDailyMors.ConvertMinutesToShowFormat();
        public int SumDailyBhMorsShowFormat => SumDailyBhMors.ConvertMinutesToShowFormat();
        public int SumDailyBhAndBimAndZayemanMorsShowFormat => SumDailyBhAndBimAndZayemanMors.ConvertMinutesToShowFormat();
        public int SumDailyWithSalaryMorsShowFormat => SumDailyWithSalaryMors.ConvertMinutesToShowFormat();

        public int SumValidHourlyMorsShowFormat => SumValidHourlyMors.ConvertMinutesToShowFormat();
        public int SumValidHourlyBhMorsShowFormat => SumValidHourlyBhMors.ConvertMinutesToShowFormat();
        public int SumValidHourlyWithSalaryMorsShowFormat => SumValidHourlyWithSalaryMors.ConvertMinutesToShowFormat();

        public int SumDailyMamsShowFormat => SumDailyMams.ConvertMinutesToShowFormat();

        public int SumValidHourlyMamsShowFormat => SumValidHourlyMams.ConvertMinutesToShowFormat();

        public int SumValidHourlyMovajahDelaysShowFormat => SumValidHourlyMovajahDelays.ConvertMinutesToShowFormat();

        #endregion
    }
}
