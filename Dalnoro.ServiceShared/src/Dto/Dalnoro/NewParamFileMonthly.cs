/*
 * Holds one month's attendance settings as a flat object of integers, booleans, strings and short
 * codes, all set independently. Integer time values are paired with a minutes property. That
 * property's getter calls DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes on the raw value
 * the first time it is read and stores the result in a private nullable field. From then on, the
 * minutes value is detached from its raw property: later writes to the raw value are not seen. Raw
 * values therefore have to be filled in before any minutes property is read. Short codes are
 * exposed as DalnoroDefinitions enumerations through direct casts, which are recomputed on every
 * read.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro {
    /// <summary>
    /// Settings for one Year and Month. Each raw time field may have a matching ...StandardTime
    /// property. That property converts the raw (packed hour-minute) value to minutes on first
    /// read, then keeps the result. Coded short fields are exposed as enums through plain casts.
    /// </summary>
    public class NewParamFileMonthly {

        /// <summary>
        /// Each nullable field here backs exactly one ...StandardTime property. Null means "not yet
        /// converted", and a new instance starts with every field null because int? defaults to
        /// null. A stored 0 counts as a value and is never recomputed, so a conversion that yields
        /// 0 stays 0 even if the raw value later changes.
        /// </summary>
        private int? _Morning_SStandardTime;
        private int? _Afternon_SStandardTime;
        private int? _Night_SStandardTime;
        private int? _Min_Abs2RStandardTime;
        private int? _Min_Mor2RStandardTime;
        private int? _BreakFast_TimeStandardTime;
        private int? _Lunch_TimeStandardTime;
        private int? _Diner_TimeStandardTime;
        private int? _MinShabkarStandardTime;
        private int? _MaxShabkarStandardTime;
        private int? _Time_ServiceStandardTime;
        private int? _Inc_WorkStandardTime;
        private int? _MonthAbsJobranStandardTime;
        private int? _DailyDelayJobranStandardTime;
        private int? _Nega_MorStandardTime;
        private int? _Breakfast_SStandardTime;
        private int? _Breakfast_EStandardTime;
        private int? _Lunch_SStandardTime;
        private int? _Lunch_EStandardTime;
        private int? _Diner_SStandardTime;
        private int? _Diner_EStandardTime;
        private int? _MaxHolidayWStandardTime;
        private int? _Min_Ezafe1StandardTime;
        private int? _Max_Mo_ShaStandardTime;
        private int? _Prev_Min_EzStandardTime;
        private int? _MaxHolidOverStandardTime;
        private int? _MinHolidOverStandardTime;
        private int? _H_S_TimeStandardTime;
        private int? _H_E_TimeStandardTime;
        private int? _H_S_TimeRzStandardTime;
        private int? _H_E_TimeRzStandardTime;
        private int? _HolidayMissionTimeStandardTime;
        private int? _RasmiMissionOvertimeStandardTime;
        private int? _HolidayOtherMorTimeStandardTime;
        private int? _HolidayOffOvertimeStandardTime;
        private int? _HolidayMissionOverTimeStandardTime;
        private int? _MorKasrViaAbsStandardTime;
        /// <summary>
        /// This is the last cache field. A new time setting needs its own nullable field like
        /// these. If two getters shared one field, the first property read would decide the value
        /// returned by both.
        /// </summary>
        private int? _EzJobranWithNegaMorStandardTime;

        /// <summary>
        /// No member of this class reads Id, Year or Month. The period these settings belong to is
        /// carried only as data for whatever code loads or stores them.
        /// </summary>
        public int Id { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// Morning_S is the raw value. If it is assigned after Morning_SStandardTime has been read,
        /// the cached minutes stay as they were. Example: read the minutes once, then change
        /// Morning_S, and the minutes property still returns the first conversion.
        /// </summary>
        public int Morning_S { get; set; }
        /// <summary>
        /// Same lazy pattern as every other ...StandardTime property in this class. Morning_S (the
        /// packed hour*1000+minute form) is converted to minutes.
        /// </summary>
        public int Morning_SStandardTime {
            // This getter writes state. The first read decides the stored result, whether it comes
            // from business code, a serializer walking public properties, or a debugger watch.
            get
            {
                // Whatever the converter returns for Morning_S is stored as it is, including the
                // result for 0 or a negative value. No range check is made at this point.
                if (!_Morning_SStandardTime.HasValue) _Morning_SStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Morning_S);
                return _Morning_SStandardTime.Value;
            }
            // Assigning here replaces the cached minutes and leaves Morning_S untouched, so the
            // two can disagree. The next read returns this assigned value without calling the
            // converter.
            set
            {
                _Morning_SStandardTime = value;
            }
        }
        public int Afternon_S { get; set; }
        /// <summary>
        /// The minutes value is taken from Afternon_S only on the first read of this getter.
        /// Afternon_S must therefore already hold its final value by then, or the stale conversion
        /// sticks.
        /// </summary>
        public int Afternon_SStandardTime {
            get
            {
                if (!_Afternon_SStandardTime.HasValue) _Afternon_SStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Afternon_S);
                return _Afternon_SStandardTime.Value;
            }
            set
            {
                _Afternon_SStandardTime = value;
            }
        }
        public int Night_S { get; set; }
        /// <summary>
        /// Night_S and this minutes view follow the same rule. Setting the minutes directly is the
        /// only way to refresh them after the first read.
        /// </summary>
        public int Night_SStandardTime {
            get
            {
                if (!_Night_SStandardTime.HasValue) _Night_SStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Night_S);
                return _Night_SStandardTime.Value;
            }
            set
            {
                _Night_SStandardTime = value;
            }
        }
        public bool Dec_Mor { get; set; }
        /// <summary>
        /// Pw_Path and the other string settings default to null and are stored without any check
        /// of format or length.
        /// </summary>
        public string Pw_Path { get; set; }
        public bool AutoCardex { get; set; }
        public bool BimMorAutoInc { get; set; }
        public bool Janbaz_Hol { get; set; }
        public bool Peldavia_Shabka { get; set; }
        public bool Sh3_Shabka { get; set; }
        /// <summary>
        /// The code is stored as a short and read through MorWorkTypeEnum. That enum view has no
        /// setter, so changes go through MorWorkType.
        /// </summary>
        public short MorWorkType { get; set; }
        public DalnoroDefinitions.MorWorkTypeEnumeration MorWorkTypeEnum
        {
            get
            {
                // A C# enum cast does not validate. A short with no matching named member produces
                // an unnamed enum value instead of throwing, so a switch over the enum needs a
                // default branch to catch it.
                return (DalnoroDefinitions.MorWorkTypeEnumeration)this.MorWorkType;
            }
        }
        public short MissionWorkType { get; set; }
        public DalnoroDefinitions.MissionWorkTypeEnumeration MissionWorkTypeEnum
        {
            get
            {
                // Like MorWorkTypeEnum, this is recomputed on every read from MissionWorkType and
                // keeps no cache. It always reflects the current short value.
                return (DalnoroDefinitions.MissionWorkTypeEnumeration)this.MissionWorkType;
            }
        }
        public int Min_Abs2R { get; set; }
        /// <summary>
        /// The minutes for Min_Abs2R are fixed on first read. A later change to Min_Abs2R has no
        /// effect on this property unless the minutes are also assigned.
        /// </summary>
        public int Min_Abs2RStandardTime {
            get
            {
                if (!_Min_Abs2RStandardTime.HasValue) _Min_Abs2RStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Min_Abs2R);
                return _Min_Abs2RStandardTime.Value;
            }
            set
            {
                _Min_Abs2RStandardTime = value;
            }
        }
        public int Min_Mor2R { get; set; }
        /// <summary>
        /// The minutes for Min_Mor2R are held in a separate cache from Min_Abs2R's, so reading one
        /// property never converts or freezes the other.
        /// </summary>
        public int Min_Mor2RStandardTime {
            get
            {
                if (!_Min_Mor2RStandardTime.HasValue) _Min_Mor2RStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Min_Mor2R);
                return _Min_Mor2RStandardTime.Value;
            }
            set
            {
                _Min_Mor2RStandardTime = value;
            }
        }
        public bool Abs2R_Ez { get; set; }
        /// <summary>
        /// Mor_Debt is an int with no minutes counterpart. Nothing in this class passes it to the
        /// converter, so any unit conversion is left to the code that reads it.
        /// </summary>
        public int Mor_Debt { get; set; }
        public int Lunch_Time { get; set; }
        /// <summary>
        /// Lunch_Time, Diner_Time and BreakFast_Time each have their own minutes view and cache.
        /// These are distinct from the Lunch_S/Lunch_E style start and end settings further down.
        /// </summary>
        public int Lunch_TimeStandardTime {
            get
            {
                if (!_Lunch_TimeStandardTime.HasValue) _Lunch_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Lunch_Time);
                return _Lunch_TimeStandardTime.Value;
            }
            set
            {
                _Lunch_TimeStandardTime = value;
            }
        }
        public int Diner_Time { get; set; }
        public int Diner_TimeStandardTime {
            get
            {
                if (!_Diner_TimeStandardTime.HasValue) _Diner_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Diner_Time);
                return _Diner_TimeStandardTime.Value;
            }
            set
            {
                _Diner_TimeStandardTime = value;
            }
        }
        public int BreakFast_Time { get; set; }
        /// <summary>
        /// BreakFast_Time (capital F) and Breakfast_S/Breakfast_E are separate properties with
        /// separate caches. Changing one has no effect on the others.
        /// </summary>
        public int BreakFast_TimeStandardTime {
            get
            {
                if (!_BreakFast_TimeStandardTime.HasValue) _BreakFast_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.BreakFast_Time);
                return _BreakFast_TimeStandardTime.Value;
            }
            set
            {
                _BreakFast_TimeStandardTime = value;
            }
        }
        public bool Fard_Absnt { get; set; }
        public bool Fard_Abs_T { get; set; }
        public bool Fard_AbsntPartTime { get; set; }
        public bool Nowbat_Need { get; set; }
        /// <summary>
        /// Min_Nbt_Sh, like Mor_Debt, has no minutes view and is returned exactly as stored.
        /// </summary>
        public int Min_Nbt_Sh { get; set; }
        public bool Peldavia_Haft { get; set; }
        public bool Peldavia_Mors { get; set; }
        public bool Peldavia_Bh { get; set; }
        public bool Peldavia_Dif { get; set; }
        public bool Peldavia_Abs { get; set; }
        public bool Peldavia_S_Abs { get; set; }
        public bool Peldavia_Bim { get; set; }
        public bool Peldavia_S_Mor { get; set; }
        public bool Peldavia_S_Bh { get; set; }
        public bool Peldavia_Za { get; set; }
        public bool Peldavia_Este { get; set; }
        public int MinShabkar { get; set; }
        /// <summary>
        /// MinShabkar and MaxShabkar are converted and cached independently. Nothing here checks
        /// that the minimum is not above the maximum, in either raw or minutes form.
        /// </summary>
        public int MinShabkarStandardTime {
            get
            {
                if (!_MinShabkarStandardTime.HasValue) _MinShabkarStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MinShabkar);
                return _MinShabkarStandardTime.Value;
            }
            set
            {
                _MinShabkarStandardTime = value;
            }
        }
        public int MaxShabkar { get; set; }
        public int MaxShabkarStandardTime {
            get
            {
                if (!_MaxShabkarStandardTime.HasValue) _MaxShabkarStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxShabkar);
                return _MaxShabkarStandardTime.Value;
            }
            set
            {
                _MaxShabkarStandardTime = value;
            }
        }
        public bool DayProc { get; set; }
        public bool MonthProc { get; set; }
        public bool InProc { get; set; }
        public bool OutProc { get; set; }
        public int Time_Service { get; set; }
        /// <summary>
        /// Time_Service gets a minutes view, but its companion count Nof_Service is a plain short
        /// with neither conversion nor enum.
        /// </summary>
        public int Time_ServiceStandardTime {
            get
            {
                if (!_Time_ServiceStandardTime.HasValue) _Time_ServiceStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Time_Service);
                return _Time_ServiceStandardTime.Value;
            }
            set
            {
                _Time_ServiceStandardTime = value;
            }
        }
        public short Nof_Service { get; set; }
        public string ComputerName { get; set; }
        public string ComputerConnectToDevice { get; set; }
        public bool F_C_Delay { get; set; }
        public bool Abs_S_Mor { get; set; }
        public bool Mor_Adi_K { get; set; }
        public bool BackupOnServer { get; set; }
        public bool RelationDataBase { get; set; }
        /// <summary>
        /// Branch_MP is a string and BranchCode further down is an int. No member of this class
        /// links the two.
        /// </summary>
        public string Branch_MP { get; set; }
        public int Inc_Work { get; set; }
        /// <summary>
        /// Inc_Work's minutes are computed once on first read, in the same way as every other
        /// duration here.
        /// </summary>
        public int Inc_WorkStandardTime {
            get
            {
                if (!_Inc_WorkStandardTime.HasValue) _Inc_WorkStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Inc_Work);
                return _Inc_WorkStandardTime.Value;
            }
            set
            {
                _Inc_WorkStandardTime = value;
            }
        }
        public int MonthAbsJobran { get; set; }
        /// <summary>
        /// MonthAbsJobran holds the amount and MonthAbsJobranType holds its coded kind. The
        /// amount's minutes view is cached, while the kind's enum view below is recomputed each
        /// time.
        /// </summary>
        public int MonthAbsJobranStandardTime {
            get
            {
                if (!_MonthAbsJobranStandardTime.HasValue) _MonthAbsJobranStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MonthAbsJobran);
                return _MonthAbsJobranStandardTime.Value;
            }
            set
            {
                _MonthAbsJobranStandardTime = value;
            }
        }
        public short MonthAbsJobranType { get; set; }
        /// <summary>
        /// MonthAbsJobranTypeEnum and DailyDelayJobranTypeEnum cast to the same
        /// AbsJobranTypeEnumeration. The same short code therefore yields the same member for both
        /// settings.
        /// </summary>
        public DalnoroDefinitions.AbsJobranTypeEnumeration MonthAbsJobranTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.AbsJobranTypeEnumeration)this.MonthAbsJobranType;
            }
        }
        public int DailyDelayJobran { get; set; }
        /// <summary>
        /// DailyDelayJobran's minutes view is independent of MonthAbsJobran's, even though the two
        /// are configured side by side.
        /// </summary>
        public int DailyDelayJobranStandardTime {
            get
            {
                if (!_DailyDelayJobranStandardTime.HasValue) _DailyDelayJobranStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.DailyDelayJobran);
                return _DailyDelayJobranStandardTime.Value;
            }
            set
            {
                _DailyDelayJobranStandardTime = value;
            }
        }
        public short DailyDelayJobranType { get; set; }
        public DalnoroDefinitions.AbsJobranTypeEnumeration DailyDelayJobranTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.AbsJobranTypeEnumeration)this.DailyDelayJobranType;
            }
        }
        public int Nega_Mor { get; set; }
        /// <summary>
        /// Nega_Mor is read in two ways: here as a duration converted to minutes, and in
        /// Nega_MorEnum as a code. Both readings come from the same int field.
        /// </summary>
        public int Nega_MorStandardTime {
            get
            {
                if (!_Nega_MorStandardTime.HasValue) _Nega_MorStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Nega_Mor);
                return _Nega_MorStandardTime.Value;
            }
            set
            {
                _Nega_MorStandardTime = value;
            }
        }
        /// <summary>
        /// Unlike the other enum views, this one casts an int rather than a short. Because the cast
        /// is not cached, it follows the current Nega_Mor even after Nega_MorStandardTime has been
        /// fixed by a first read.
        /// </summary>
        public DalnoroDefinitions.NegativeMorkhasiEnumeration Nega_MorEnum
        {
            get
            {
                return (DalnoroDefinitions.NegativeMorkhasiEnumeration)this.Nega_Mor;
            }
        }
        public int Breakfast_S { get; set; }
        /// <summary>
        /// The meal start and end values are converted separately. If a caller takes end minus
        /// start from the two minutes views, converter results of 480 and 510 would give a span of
        /// 30. No start-before-end check exists here.
        /// </summary>
        public int Breakfast_SStandardTime {
            get
            {
                if (!_Breakfast_SStandardTime.HasValue) _Breakfast_SStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Breakfast_S);
                return _Breakfast_SStandardTime.Value;
            }
            set
            {
                _Breakfast_SStandardTime = value;
            }
        }
        public int Breakfast_E { get; set; }
        /// <summary>
        /// Breakfast_E's cache is filled on its own first read. Reading only
        /// Breakfast_SStandardTime leaves this one still null.
        /// </summary>
        public int Breakfast_EStandardTime {
            get
            {
                if (!_Breakfast_EStandardTime.HasValue) _Breakfast_EStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Breakfast_E);
                return _Breakfast_EStandardTime.Value;
            }
            set
            {
                _Breakfast_EStandardTime = value;
            }
        }
        public int Lunch_S { get; set; }
        /// <summary>
        /// Lunch_S has its own cache and is independent of Lunch_Time above.
        /// </summary>
        public int Lunch_SStandardTime {
            get
            {
                if (!_Lunch_SStandardTime.HasValue) _Lunch_SStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Lunch_S);
                return _Lunch_SStandardTime.Value;
            }
            set
            {
                _Lunch_SStandardTime = value;
            }
        }
        public int Lunch_E { get; set; }
        /// <summary>
        /// Lunch_E has the same single-conversion behaviour. Set the raw end value before any code
        /// reads this.
        /// </summary>
        public int Lunch_EStandardTime {
            get
            {
                if (!_Lunch_EStandardTime.HasValue) _Lunch_EStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Lunch_E);
                return _Lunch_EStandardTime.Value;
            }
            set
            {
                _Lunch_EStandardTime = value;
            }
        }
        public int Diner_S { get; set; }
        /// <summary>
        /// Diner_S is converted on first access and reused afterwards.
        /// </summary>
        public int Diner_SStandardTime {
            get
            {
                if (!_Diner_SStandardTime.HasValue) _Diner_SStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Diner_S);
                return _Diner_SStandardTime.Value;
            }
            set
            {
                _Diner_SStandardTime = value;
            }
        }
        public int Diner_E { get; set; }
        /// <summary>
        /// Diner_E is handled the same way. Assigning the minutes directly bypasses Diner_E
        /// entirely.
        /// </summary>
        public int Diner_EStandardTime {
            get
            {
                if (!_Diner_EStandardTime.HasValue) _Diner_EStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Diner_E);
                return _Diner_EStandardTime.Value;
            }
            set
            {
                _Diner_EStandardTime = value;
            }
        }
        public int MaxHolidayW { get; set; }
        /// <summary>
        /// MaxHolidayW's minutes are cached. Nothing here bounds the result against holiday
        /// overtime limits or any other setting.
        /// </summary>
        public int MaxHolidayWStandardTime {
            get
            {
                if (!_MaxHolidayWStandardTime.HasValue) _MaxHolidayWStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxHolidayW);
                return _MaxHolidayWStandardTime.Value;
            }
            set
            {
                _MaxHolidayWStandardTime = value;
            }
        }
        /// <summary>
        /// Max_Ezafe1 has no minutes view, while Min_Ezafe1 below does. Comparing the pair in
        /// minutes needs an explicit conversion of Max_Ezafe1 by the caller.
        /// </summary>
        public int Max_Ezafe1 { get; set; }
        public int Max_Mo_Sha { get; set; }
        /// <summary>
        /// Max_Mo_Sha is converted and cached on first read, like the others.
        /// </summary>
        public int Max_Mo_ShaStandardTime {
            get
            {
                if (!_Max_Mo_ShaStandardTime.HasValue) _Max_Mo_ShaStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Max_Mo_Sha);
                return _Max_Mo_ShaStandardTime.Value;
            }
            set
            {
                _Max_Mo_ShaStandardTime = value;
            }
        }
        public int Min_Ezafe1 { get; set; }
        /// <summary>
        /// Min_Ezafe1's minutes view has its own cache. Reading it does not touch Max_Ezafe1.
        /// </summary>
        public int Min_Ezafe1StandardTime {
            get
            {
                if (!_Min_Ezafe1StandardTime.HasValue) _Min_Ezafe1StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Min_Ezafe1);
                return _Min_Ezafe1StandardTime.Value;
            }
            set
            {
                _Min_Ezafe1StandardTime = value;
            }
        }
        public int Prev_Min_Ez { get; set; }
        /// <summary>
        /// Prev_Min_Ez's minutes are fixed on first read. Later edits to Prev_Min_Ez are not
        /// reflected here.
        /// </summary>
        public int Prev_Min_EzStandardTime {
            get
            {
                if (!_Prev_Min_EzStandardTime.HasValue) _Prev_Min_EzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Prev_Min_Ez);
                return _Prev_Min_EzStandardTime.Value;
            }
            set
            {
                _Prev_Min_EzStandardTime = value;
            }
        }
        public bool Bain_Esteh { get; set; }
        public bool Bain_Bim { get; set; }
        public bool Bain_Bh { get; set; }
        public bool Bain_Gh { get; set; }
        public bool After_Gh { get; set; }
        /// <summary>
        /// MaxHolidOver and MinHolidOver are cached separately, and their order is not checked.
        /// </summary>
        public int MaxHolidOver { get; set; }
        public int MaxHolidOverStandardTime {
            get
            {
                if (!_MaxHolidOverStandardTime.HasValue) _MaxHolidOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxHolidOver);
                return _MaxHolidOverStandardTime.Value;
            }
            set
            {
                _MaxHolidOverStandardTime = value;
            }
        }
        public int MinHolidOver { get; set; }
        public int MinHolidOverStandardTime {
            get
            {
                if (!_MinHolidOverStandardTime.HasValue) _MinHolidOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MinHolidOver);
                return _MinHolidOverStandardTime.Value;
            }
            set
            {
                _MinHolidOverStandardTime = value;
            }
        }
        public int H_S_Time { get; set; }
        /// <summary>
        /// H_S_Time and H_E_Time, and the Rz variants below, are four independent conversions with
        /// four caches. Reading any one of them leaves the other three unconverted.
        /// </summary>
        public int H_S_TimeStandardTime {
            get
            {
                if (!_H_S_TimeStandardTime.HasValue) _H_S_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_S_Time);
                return _H_S_TimeStandardTime.Value;
            }
            set
            {
                _H_S_TimeStandardTime = value;
            }
        }
        public int H_E_Time { get; set; }
        public int H_E_TimeStandardTime {
            get
            {
                if (!_H_E_TimeStandardTime.HasValue) _H_E_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_E_Time);
                return _H_E_TimeStandardTime.Value;
            }
            set
            {
                _H_E_TimeStandardTime = value;
            }
        }
        public int H_S_TimeRz { get; set; }
        /// <summary>
        /// The Rz start and end values do not share caches with H_S_Time or H_E_Time, even when the
        /// raw values are equal.
        /// </summary>
        public int H_S_TimeRzStandardTime {
            get
            {
                if (!_H_S_TimeRzStandardTime.HasValue) _H_S_TimeRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_S_TimeRz);
                return _H_S_TimeRzStandardTime.Value;
            }
            set
            {
                _H_S_TimeRzStandardTime = value;
            }
        }
        public int H_E_TimeRz { get; set; }
        public int H_E_TimeRzStandardTime {
            get
            {
                if (!_H_E_TimeRzStandardTime.HasValue) _H_E_TimeRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_E_TimeRz);
                return _H_E_TimeRzStandardTime.Value;
            }
            set
            {
                _H_E_TimeRzStandardTime = value;
            }
        }
        public int HolidayMissionTime { get; set; }
        /// <summary>
        /// HolidayMissionTime, RasmiMissionOvertime and HolidayOtherMorTime each convert once on
        /// first read and return the stored minutes afterwards.
        /// </summary>
        public int HolidayMissionTimeStandardTime {
            get
            {
                if (!_HolidayMissionTimeStandardTime.HasValue) _HolidayMissionTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayMissionTime);
                return _HolidayMissionTimeStandardTime.Value;
            }
            set
            {
                _HolidayMissionTimeStandardTime = value;
            }
        }
        public int RasmiMissionOvertime { get; set; }
        public int RasmiMissionOvertimeStandardTime {
            get
            {
                if (!_RasmiMissionOvertimeStandardTime.HasValue) _RasmiMissionOvertimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.RasmiMissionOvertime);
                return _RasmiMissionOvertimeStandardTime.Value;
            }
            set
            {
                _RasmiMissionOvertimeStandardTime = value;
            }
        }
        public int HolidayOtherMorTime { get; set; }
        public int HolidayOtherMorTimeStandardTime {
            get
            {
                if (!_HolidayOtherMorTimeStandardTime.HasValue) _HolidayOtherMorTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayOtherMorTime);
                return _HolidayOtherMorTimeStandardTime.Value;
            }
            set
            {
                _HolidayOtherMorTimeStandardTime = value;
            }
        }
        public bool Mor_S_HolidayW { get; set; }
        /// <summary>
        /// OneCardAbsType is read as OneCardAbsTypeEnumeration by a plain cast. An unset field
        /// gives the enum value for 0, whether or not that value is a named member.
        /// </summary>
        public short OneCardAbsType { get; set; }
        public DalnoroDefinitions.OneCardAbsTypeEnumeration OneCardAbsTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.OneCardAbsTypeEnumeration)this.OneCardAbsType;
            }
        }
        public bool RestingEzIsValid { get; set; }
        public bool RestingMorIsValid { get; set; }
        /// <summary>
        /// InvalidMonthToEdit is a plain int with no conversion or enum view. Its meaning depends
        /// entirely on the code that reads it.
        /// </summary>
        public int InvalidMonthToEdit { get; set; }
        /// <summary>
        /// ServiceAssianment is exposed as ServiceAssianmentEnumeration, using the same spelling as
        /// the property name.
        /// </summary>
        public short ServiceAssianment { get; set; }
        public DalnoroDefinitions.ServiceAssianmentEnumeration ServiceAssianmentEnum
        {
            get
            {
                return (DalnoroDefinitions.ServiceAssianmentEnumeration)this.ServiceAssianment;
            }
        }
        /// <summary>
        /// GetMazadDay's enum view is recomputed on each read from the short.
        /// </summary>
        public short GetMazadDay { get; set; }
        public DalnoroDefinitions.GetMazadDayEnumeration GetMazadDayEnum
        {
            get
            {
                return (DalnoroDefinitions.GetMazadDayEnumeration)this.GetMazadDay;
            }
        }
        public int HolidayOffOvertime { get; set; }
        /// <summary>
        /// HolidayOffOvertime and HolidayMissionOverTime convert independently. The second one is
        /// spelled with a capital T, and each has its own cache.
        /// </summary>
        public int HolidayOffOvertimeStandardTime {
            get
            {
                if (!_HolidayOffOvertimeStandardTime.HasValue) _HolidayOffOvertimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayOffOvertime);
                return _HolidayOffOvertimeStandardTime.Value;
            }
            set
            {
                _HolidayOffOvertimeStandardTime = value;
            }
        }
        public int HolidayMissionOverTime { get; set; }
        public int HolidayMissionOverTimeStandardTime {
            get
            {
                if (!_HolidayMissionOverTimeStandardTime.HasValue) _HolidayMissionOverTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayMissionOverTime);
                return _HolidayMissionOverTimeStandardTime.Value;
            }
            set
            {
                _HolidayMissionOverTimeStandardTime = value;
            }
        }
        /// <summary>
        /// HolidayW_Type is stored as a short and cast to HolidayWTypeEnumeration on read.
        /// </summary>
        public short HolidayW_Type { get; set; }
        public DalnoroDefinitions.HolidayWTypeEnumeration HolidayW_TypeEnum
        {
            get
            {
                return (DalnoroDefinitions.HolidayWTypeEnumeration)this.HolidayW_Type;
            }
        }
        /// <summary>
        /// The day-level rounding codes here and the month-level codes below all cast to
        /// RoundingTypeEnumeration. Each is stored and read independently, and a default short of 0
        /// maps to the enum's 0 value.
        /// </summary>
        public short DayEzRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayEzRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayEzRounding;
            }
        }
        public short DayAbsRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayAbsRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayAbsRounding;
            }
        }
        public short DayShabKariRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayShabKariRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayShabKariRounding;
            }
        }
        public short DayMorRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayMorRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayMorRounding;
            }
        }
        public short DayMamRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayMamRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayMamRounding;
            }
        }
        public short DayHolidayWorkingRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayHolidayWorkingRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayHolidayWorkingRounding;
            }
        }
        public short DayDelayRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration DayDelayRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.DayDelayRounding;
            }
        }
        /// <summary>
        /// The month-level rounding settings mirror the day-level ones one for one. Setting a day
        /// code does not set the matching month code.
        /// </summary>
        public short MonthEzRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthEzRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthEzRounding;
            }
        }
        public short MonthAbsRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthAbsRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthAbsRounding;
            }
        }
        public short MonthShabKariRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthShabKariRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthShabKariRounding;
            }
        }
        public short MonthMorRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthMorRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthMorRounding;
            }
        }
        public short MonthMamRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthMamRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthMamRounding;
            }
        }
        public short MonthHolidayWorkingRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthHolidayWorkingRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthHolidayWorkingRounding;
            }
        }
        public short MonthDelayRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration MonthDelayRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.MonthDelayRounding;
            }
        }
        /// <summary>
        /// KarkerdRounding and NowbatRounding use the same RoundingTypeEnumeration, but they are
        /// not grouped with the day or month series.
        /// </summary>
        public short KarkerdRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration KarkerdRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.KarkerdRounding;
            }
        }
        public short NowbatRounding { get; set; }
        public DalnoroDefinitions.RoundingTypeEnumeration NowbatRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)this.NowbatRounding;
            }
        }
        /// <summary>
        /// These six meal flags are independent booleans. Nothing here prevents, for example, both
        /// BreakfastFromEz and BreakfastFromMor from being true at once.
        /// </summary>
        public bool BreakfastFromEz { get; set; }
        public bool LunchFromEz { get; set; }
        public bool DinnerFromEz { get; set; }
        public bool BreakfastFromMor { get; set; }
        public bool LunchFromMor { get; set; }
        public bool DinnerFromMor { get; set; }
        /// <summary>
        /// HospitalProductivity is cast to HospitalProductivityEnumeration on every read. HpKasr
        /// below is a separate boolean that is not derived from it.
        /// </summary>
        public short HospitalProductivity { get; set; }
        public DalnoroDefinitions.HospitalProductivityEnumeration HospitalProductivityEnum
        {
            get
            {
                return (DalnoroDefinitions.HospitalProductivityEnumeration)this.HospitalProductivity;
            }
        }
        public bool HpKasr { get; set; }
        public int BranchCode { get; set; }
        public bool ZayemanMorAutoInc { get; set; }
        /// <summary>
        /// DailyOverShowType is a short code with an enum view. DailyOverType, a few lines down, is
        /// a separate boolean.
        /// </summary>
        public short DailyOverShowType { get; set; }
        public DalnoroDefinitions.DailyOverShowTypeEnumeration DailyOverShowTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.DailyOverShowTypeEnumeration)this.DailyOverShowType;
            }
        }
        public bool DailyOverType { get; set; }
        public bool SMamOver { get; set; }
        public bool HolidayW_InHoliday { get; set; }
        /// <summary>
        /// This minutes view is declared before its raw property MorKasrViaAbs. Member order has no
        /// effect in C#, so it behaves like the others and converts MorKasrViaAbs on first read.
        /// </summary>
        public int MorKasrViaAbsStandardTime {
            get
            {
                if (!_MorKasrViaAbsStandardTime.HasValue) _MorKasrViaAbsStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MorKasrViaAbs);
                return _MorKasrViaAbsStandardTime.Value;
            }
            set
            {
                _MorKasrViaAbsStandardTime = value;
            }
        }
        /// <summary>
        /// MorKasrViaAbs is the raw value behind MorKasrViaAbsStandardTime above. It needs to be
        /// set before that property is first read.
        /// </summary>
        public int MorKasrViaAbs { get; set; }
        public bool OversAction { get; set; }
        public int EzJobranWithNegaMor { get; set; }
        /// <summary>
        /// EzJobranWithNegaMor's minutes view is cached like the rest. It is unrelated to
        /// Nega_MorStandardTime, which converts a different field.
        /// </summary>
        public int EzJobranWithNegaMorStandardTime {
            get
            {
                if (!_EzJobranWithNegaMorStandardTime.HasValue) _EzJobranWithNegaMorStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.EzJobranWithNegaMor);
                return _EzJobranWithNegaMorStandardTime.Value;
            }
            set
            {
                _EzJobranWithNegaMorStandardTime = value;
            }
        }
        /// <summary>
        /// OverTimeActive is a plain flag. No getter in this class reads it or any of the other
        /// booleans.
        /// </summary>
        public bool OverTimeActive { get; set; }
    }
}
