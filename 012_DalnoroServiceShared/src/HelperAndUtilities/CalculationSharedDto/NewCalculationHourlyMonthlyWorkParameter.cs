namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Plain holder for one employee's monthly attendance figures. The Sum and Count properties are
    /// computed on every read from the settable fields, so a total is only current once all of its
    /// parts have been set. The ShowFormat properties are also computed on read and never feed back
    /// into the raw fields.
    /// </summary>
    public class NewCalculationHourlyMonthlyWorkParameter
    {
        #region Disapprove Hour-Days

        /// <summary>
        /// Byte range 0 to 255. It is subtracted from DayCountForCalenRasmi in
        /// CountDailyWithSalaryMors.
        /// </summary>
        public byte DayCountForNotAnEmployee { get; set; }

        #endregion

        #region Imported Data From Other Sources

        /// <summary>
        /// Byte range 0 to 255. Together with DayCountForNotAnEmployee it is the only input to
        /// CountDailyWithSalaryMors.
        /// </summary>
        public byte DayCountForCalenRasmi { get; set; }
        public byte CountHozour { get; set; }
        public byte CountNotHozour { get; set; }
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
        public int DailyBimT { get; set; }
        public int DailyEstelajiT { get; set; }
        public int DailyHardWorkT { get; set; }
        public int DailyZayemanT { get; set; }
        public int DailyEducationalT { get; set; }
        public int DailySportT { get; set; }

        public int DailyMarriageT { get; set; }
        public int DailyDeathT { get; set; }

        public int DailyJanbaziT { get; set; }
        public int DailyEncouragementT { get; set; }


        public int DailyOfficialT { get; set; }
        public int DailyByContractT { get; set; }


        public byte CountDailyShT { get; set; }
        public byte CountDailyBh1T { get; set; }
        public byte CountDailyBh2T { get; set; }
        public byte CountDailyBh3T { get; set; }
        public byte CountDailyBh4T { get; set; }
        public byte CountDailyBimT { get; set; }
        public byte CountDailyEstelajiT { get; set; }
        public byte CountDailyHardWorkT { get; set; }
        public byte CountDailyZayemanT { get; set; }
        public byte CountDailyEducationalT { get; set; }
        public byte CountDailySportT { get; set; }

        public byte CountDailyMarriageT { get; set; }
        public byte CountDailyDeathT { get; set; }

        public byte CountDailyJanbaziT { get; set; }
        public byte CountDailyEncouragementT { get; set; }

        public byte CountDailyOfficialT { get; set; }
        public byte CountDailyByContractT { get; set; }

        /// <summary>
        /// These two counts are not included in CountDailyMors or any other total here.
        /// </summary>
        public byte CountDailyShOffT { get; set; }
        public byte CountDailyBhOffT { get; set; }

        public byte CountHourlyMovajahDelayT { get; set; }
        public byte CountHourlyServiceDelayT { get; set; }

        public int HourlyMovajahDelayT { get; set; }
        public int HourlyServiceDelayT { get; set; }

        public int BreakfastHozourT { get; set; }
        public int LunchHozourT { get; set; }
        public int DinnerHozourT { get; set; }

        public byte CountBreakfastT { get; set; }
        public byte CountLunchT { get; set; }
        public byte CountDinnerT { get; set; }

        public int BreakfastTimeInMorShT { get; set; }
        public int LunchTimeInMorShT { get; set; }
        public int DinnerTimeInMorShT { get; set; }

        public int BreakfastTimeInValidMorShT { get; set; }
        public int LunchTimeInValidMorShT { get; set; }
        public int DinnerTimeInValidMorShT { get; set; }

        public byte CountServiceT { get; set; }
        #endregion

        /// <summary>
        /// Each Timer has a ShowFormat property, but no Counter does. Counters are exposed only as
        /// raw ints.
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

        public int Counter1 { get; set; }
        public int Counter2 { get; set; }
        public int Counter3 { get; set; }
        public int Counter4 { get; set; }
        public int Counter5 { get; set; }
        public int Counter6 { get; set; }
        public int Counter7 { get; set; }
        public int Counter8 { get; set; }
        public int Counter9 { get; set; }


        public int PhysicalHozourT { get; set; }
        public byte Nakhales { get; set; }//بعد از اعمال کنترل بودن و نداشتن فرآیند تایید نشده
        public int NakhalesTime { get; set; }//بعد از اعمال کنترل بودن  و نداشتن فرآیند تایید نشده

        /// <summary>
        /// TotalWorkT, KasrMovazaf and MazadWork are plain settable values. Nothing in this class
        /// computes them from the other fields.
        /// </summary>
        public int TotalWorkT { get; set; }
        public int KasrMovazaf { get; set; }
        public int MazadWork { get; set; }

        #region Sum and CountLess
        public int SumDailyMors
        {
            get
            {
                // Covers every daily field in this group except the Mam fields, which have their
                // own SumDailyMams. A new daily field has to be added here, and also to either
                // SumDailyWithSalaryMors or SumDailyBhAndBimAndZayemanMors, to keep the split
                // complete.
                return DailyShT + DailyZayemanT + DailyBh1T +
                       DailyBh2T + DailyBh3T + DailyBh4T +
                       DailyBimT + DailyEstelajiT + DailyHardWorkT +
                       DailyEducationalT + DailySportT + DailyMarriageT +
                       DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT +
                       DailyByContractT;
            }
        }


        public int SumDailyBhMors
        {
            // Includes DailyBh4T, which has no hourly counterpart. The hourly Bh sum below stops
            // at Bh3.
            get { return DailyBh1T + DailyBh2T + DailyBh3T + DailyBh4T; }
        }

        public int SumDailyBhAndBimAndZayemanMors
        {
            // Reuses SumDailyBhMors, so a new Bh field added there flows into this total and out
            // of SumDailyWithSalaryMors only if that list is kept in step.
            get { return SumDailyBhMors + DailyBimT + DailyZayemanT; }
        }

        public int SumDailyWithSalaryMors
        {
            get
            {
                // This list must equal SumDailyMors without DailyBh1T to DailyBh4T, DailyBimT and
                // DailyZayemanT. In other words, SumDailyMors == SumDailyWithSalaryMors +
                // SumDailyBhAndBimAndZayemanMors. A new daily field added to one list but not the
                // other breaks that equality. Example: Sh 480 + Bh1 960 + Bim 480 gives 1920 in
                // SumDailyMors, 480 here and 1440 in SumDailyBhAndBimAndZayemanMors.
                return DailyShT + DailyEstelajiT + DailyHardWorkT +
                       DailyEducationalT + DailySportT + DailyMarriageT +
                       DailyDeathT + DailyJanbaziT + DailyEncouragementT + DailyOfficialT +
                       DailyByContractT;
            }
        }

        public int SumValidHourlyMors
        {
            get
            {
                // Only the Valid* hourly fields are summed here. The raw Hourly* fields and all
                // Mam fields are left out. HourlyWithSalary1T and HourlyWithSalary2T take part
                // only through their Valid counterparts.
                return
                    ValidHourlyJanbaziT + ValidHourlySportT +
                    ValidHourlyWithSalary1T + ValidHourlyWithSalary2T + ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T +
                    ValidHourlyEducationalT + ValidHourlyShT;
            }
        }

        public int SumValidHourlyBhMors
        {
            // Stops at Bh3 because there is no Bh4 hourly field. SumValidHourlyWithSalaryMors
            // subtracts exactly this set.
            get { return ValidHourlyBh1T + ValidHourlyBh2T + ValidHourlyBh3T; }
        }

        public int SumValidHourlyWithSalaryMors
        {
            get
            {
                // Derived by subtraction, so any new ValidHourly field added to SumValidHourlyMors
                // is counted here automatically unless it is also added to SumValidHourlyBhMors.
                // Example: a valid total of 300 with Bh1 60 and Bh2 30 gives 210.
                return SumValidHourlyMors - SumValidHourlyBhMors;
            }
        }

        public int SumMovajahDelay
        {
            get
            {
                // Service delay is added to the movajah delay under this single name. Callers
                // wanting only the movajah part read HourlyMovajahDelayT directly.
                return HourlyMovajahDelayT + HourlyServiceDelayT;
            }
        }

        public int CountDailyMams
        {
            get
            {
                // The byte counts are summed as int, so six counts of 255 give 1530 instead of
                // overflowing a byte.
                return CountDailyMam1T + CountDailyMam2T + CountDailyMam3T + CountDailyMam4T + CountDailyMam5T + CountDailyMam6T;
            }
        }

        public int SumDailyMams
        {
            get
            {
                return DailyMam1T + DailyMam2T + DailyMam3T + DailyMam4T + DailyMam5T + DailyMam6T;
            }
        }

        public int SumValidHourlyMams
        {
            get
            {
                return ValidHourlyMam1T + ValidHourlyMam2T + ValidHourlyMam3T + ValidHourlyMam4T + ValidHourlyMam5T + ValidHourlyMam6T;
            }
        }

        public int CountDailyWithSalaryMors
        {
            get
            {
                // This count comes from the two day-count fields, not from the per-type CountDaily
                // fields. Adding a new daily leave counter does not change it. Both operands are
                // bytes that C# promotes to int before subtracting, so the result can be negative:
                // 3 - 5 gives -2 rather than wrapping to a large byte.
                return DayCountForCalenRasmi - DayCountForNotAnEmployee;
            }
        }

        public int CountDailyMors
        {
            get
            {
                // CountDailyShOffT and CountDailyBhOffT are not part of this count. The byte
                // operands are promoted to int, so the total can exceed 255 without wrapping.
                // Example: 200 + 100 gives 300.
                return CountDailyShT + CountDailyBh1T +
                       CountDailyBh2T + CountDailyBh3T + CountDailyBh4T +
                       CountDailyBimT + CountDailyEstelajiT + CountDailyHardWorkT +
                       CountDailyZayemanT + CountDailyEducationalT + CountDailySportT + CountDailyMarriageT +
                       CountDailyDeathT + CountDailyJanbaziT + CountDailyEncouragementT + CountDailyOfficialT +
                       CountDailyByContractT;
            }
        }

        public int CountDailyBhMors
        {
            get { return CountDailyBh1T + CountDailyBh2T + CountDailyBh3T + CountDailyBh4T; }
        }

        public int CountDailyBhAndBimAndZayemanMors
        {
            // Same grouping as SumDailyBhAndBimAndZayemanMors, but over day counts instead of
            // amounts.
            get { return CountDailyBhMors + CountDailyBimT + CountDailyZayemanT; }
        }

        public int CountMovajahDelay
        {
            // Counts both delay kinds, matching SumMovajahDelay.
            get { return CountHourlyMovajahDelayT + CountHourlyServiceDelayT; }
        }

        #endregion

        #region ShowFormat

        /// <summary>
        /// Every ShowFormat property passes the raw field through TimeFormatHelper.ToShowFormat on
        /// each read. Change the raw field, not this property.
        /// </summary>
        public int HourlyMam1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMam1T))); }
        }

        public int HourlyMam2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMam2T))); }
        }

        public int HourlyMam3TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMam3T))); }
        }

        public int HourlyMam4TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMam4T))); }
        }

        public int HourlyMam5TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMam5T))); }
        }

        public int HourlyMam6TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMam6T))); }
        }

        public int ValidHourlyMam1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyMam1T))); }
        }

        public int ValidHourlyMam2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyMam2T))); }
        }

        public int ValidHourlyMam3TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyMam3T))); }
        }

        public int ValidHourlyMam4TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyMam4T))); }
        }

        public int ValidHourlyMam5TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyMam5T))); }
        }

        public int ValidHourlyMam6TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyMam6T))); }
        }

        public int DailyMam1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMam1T))); }
        }

        public int DailyMam2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMam2T))); }
        }

        public int DailyMam3TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMam3T))); }
        }

        public int DailyMam4TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMam4T))); }
        }

        public int DailyMam5TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMam5T))); }
        }

        public int DailyMam6TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMam6T))); }
        }

        public int HourlyJanbaziTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyJanbaziT))); }
        }

        public int HourlySportTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlySportT))); }
        }

        public int HourlyWithSalary1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyWithSalary1T))); }
        }

        public int HourlyWithSalary2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyWithSalary2T))); }
        }

        public int HourlyBh1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyBh1T))); }
        }

        public int HourlyBh2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyBh2T))); }
        }

        public int HourlyBh3TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyBh3T))); }
        }

        public int HourlyEducationalTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyEducationalT))); }
        }

        public int HourlyShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyShT))); }
        }

        public int ValidHourlyJanbaziTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyJanbaziT))); }
        }

        public int ValidHourlySportTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlySportT))); }
        }

        public int ValidHourlyWithSalary1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyWithSalary1T))); }
        }

        public int ValidHourlyWithSalary2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyWithSalary2T))); }
        }

        public int ValidHourlyBh1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyBh1T))); }
        }

        public int ValidHourlyBh2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyBh2T))); }
        }

        public int ValidHourlyBh3TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyBh3T))); }
        }

        public int ValidHourlyEducationalTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((ValidHourlyEducationalT))); }
        }

        public int ValidHourlyShTShowFormat
        {
            get { return TimeFormatHelper.ToShowFormat((ValidHourlyShT)); }
        }

        public int DailyShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyShT))); }
        }

        public int DailyBh1TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyBh1T))); }
        }

        public int DailyBh2TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyBh2T))); }
        }

        public int DailyBh3TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyBh3T))); }
        }

        public int DailyBh4TShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyBh4T))); }
        }

        public int DailyBimTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyBimT))); }
        }

        public int DailyEstelajiTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat(DailyEstelajiT)); }
        }

        public int DailyHardWorkTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyHardWorkT))); }
        }

        public int DailyZayemanTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyZayemanT))); }
        }

        public int DailyEducationalTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyEducationalT))); }
        }

        public int DailySportTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailySportT))); }
        }

        public int DailyMarriageTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyMarriageT))); }
        }

        public int DailyDeathTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyDeathT))); }
        }

        public int DailyJanbaziTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyJanbaziT))); }
        }

        public int DailyEncouragementTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat(DailyEncouragementT)); }
        }

        public int DailyOfficialTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyOfficialT))); }
        }

        public int DailyByContractTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DailyByContractT))); }
        }

        public int HourlyMovajahDelayTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyMovajahDelayT))); }
        }

        public int HourlyServiceDelayTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((HourlyServiceDelayT))); }
        }

        public int BreakfastHozourTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((BreakfastHozourT))); }
        }

        public int LunchHozourTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((LunchHozourT))); }
        }

        public int DinnerHozourTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DinnerHozourT))); }
        }

        public int BreakfastTimeInMorShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((BreakfastTimeInMorShT))); }
        }

        public int LunchTimeInMorShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((LunchTimeInMorShT))); }
        }

        public int DinnerTimeInMorShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DinnerTimeInMorShT))); }
        }

        public int BreakfastTimeInValidMorShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((BreakfastTimeInValidMorShT))); }
        }

        public int LunchTimeInValidMorShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((LunchTimeInValidMorShT))); }
        }

        public int DinnerTimeInValidMorShTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((DinnerTimeInValidMorShT))); }
        }

        public int Timer1ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer1))); }
        }

        public int Timer2ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer2))); }
        }

        public int Timer3ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer3))); }
        }

        public int Timer4ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer4))); }
        }

        public int Timer5ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer5))); }
        }

        public int Timer6ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer6))); }
        }

        public int Timer7ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer7))); }
        }

        public int Timer8ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer8))); }
        }

        public int Timer9ShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((Timer9))); }
        }

        public int PhysicalHozourTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((PhysicalHozourT))); }
        }

        /// <summary>
        /// NakhalesTime is formatted here. Nakhales itself is a byte count and has no ShowFormat
        /// property.
        /// </summary>
        public int NakhalesTimeShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((NakhalesTime))); }
        }

        public int TotalWorkTShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((TotalWorkT))); }
        }

        public int KasrMovazafShowFormat
        {
            get { return TimeFormatHelper.ToShowFormat((KasrMovazaf)); }
        }

        public int MazadWorkShowFormat
        {
            get { return TimeFormatHelper.ToShowFormat((MazadWork)); }
        }

        /// <summary>
        /// Formats the computed total once. It is not the sum of the per-field ShowFormat values,
        /// which can differ if the formatting is not additive.
        /// </summary>
        public int SumDailyMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((SumDailyMors))); }
        }

        public int SumDailyBhMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((SumDailyBhMors))); }
        }

        public int SumDailyBhAndBimAndZayemanMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((SumDailyBhAndBimAndZayemanMors))); }
        }

        public int SumDailyWithSalaryMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((SumDailyWithSalaryMors))); }
        }

        public int SumValidHourlyMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat(SumValidHourlyMors)); }
        }

        public int SumValidHourlyBhMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat(SumValidHourlyBhMors)); }
        }

        /// <summary>
        /// Follows SumValidHourlyWithSalaryMors, so it reflects the subtraction done there before
        /// formatting.
        /// </summary>
        public int SumValidHourlyWithSalaryMorsShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((SumValidHourlyWithSalaryMors))); }
        }

        /// <summary>
        /// Formats the sum of the six DailyMam fields as a single value, not the sum of their
        /// ShowFormat values.
        /// </summary>
        public int SumDailyMamsShowFormat
        {
            get
            {
                return (TimeFormatHelper.ToShowFormat(SumDailyMams));
            }
        }

        /// <summary>
        /// Built from the Valid Mam fields only. The raw HourlyMam fields have no combined
        /// formatted total.
        /// </summary>
        public int SumValidHourlyMamsShowFormat
        {
            get
            {
                return (TimeFormatHelper.ToShowFormat(SumValidHourlyMams));
            }
        }

        /// <summary>
        /// Includes the service delay, since it formats SumMovajahDelay.
        /// </summary>
        public int SumMovajahDelayShowFormat
        {
            get { return (TimeFormatHelper.ToShowFormat((SumMovajahDelay))); }
        }
        #endregion
    }
}
