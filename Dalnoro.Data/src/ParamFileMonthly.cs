/*
 * Holds one monthly set of branch-level settings as an Entity Framework entity, stored as plain
 * ints, shorts, bools and strings. Coded settings kept as a short or int are also exposed as typed
 * enum views, which cast the stored number on every read and have no setter. Many int settings
 * also have a "StandardTime" companion. It passes the stored int once through the ConvertToIntTime
 * extension and caches the result in a nullable private field. The views never write back to the
 * raw properties, so persisted values change only through the raw setters.
 */
using MD.PersianDateTime;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;
using System.Data.Entity.ModelConfiguration;
using Dalnoro.Common;
using System.Data.Entity;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Data
{
    /// <summary>
    /// MetadataType tells data-annotation consumers to read attributes from matching members of
    /// ParamFileMonthlyMetadata, so validation or display rules for these properties can live there
    /// rather than here.
    /// </summary>
    [MetadataType(typeof(ParamFileMonthlyMetadata))]
    public class ParamFileMonthly : EntityBaseType
    {
        /// <summary>
        /// The constructor does nothing, so every numeric setting starts at 0 and every flag at
        /// false. Strings and Branch start null, and no StandardTime cache is filled until its
        /// first read.
        /// </summary>
        public ParamFileMonthly()
        {

        }
        /// <summary>
        /// By Entity Framework convention a property named Id is taken as the key unless configured
        /// otherwise.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Year and Month are plain ints with no range check in this class, so any value is
        /// accepted, including 0 before assignment.
        /// </summary>
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// Branch is virtual so Entity Framework can override it in a runtime proxy and load the
        /// related Branch on first access. A plainly constructed instance keeps it null until it is
        /// assigned.
        /// </summary>
        public virtual Branch Branch { get; set; }
        /// <summary>
        /// Morning_S, Afternon_S and Night_S are read only once by their StandardTime views further
        /// down, on the first get of each view.
        /// </summary>
        public int Morning_S { get; set; }
        public int Afternon_S { get; set; }
        public int Night_S { get; set; }
        public bool Dec_Mor { get; set; }
        /// <summary>
        /// Pw_Path is a free string with no validation here and is null until set.
        /// </summary>
        public string Pw_Path { get; set; }
        public bool AutoCardex { get; set; }
        public bool BimMorAutoInc { get; set; }
        public bool Janbaz_Hol { get; set; }
        public bool Peldavia_Shabka { get; set; }
        public bool Sh3_Shabka { get; set; }
        /// <summary>
        /// MorWorkType and MissionWorkType are read as enums through MorWorkTypeEnum and
        /// MissionWorkTypeEnum. Changing the short is the only way to change what those views
        /// return.
        /// </summary>
        public short MorWorkType { get; set; }
        public short MissionWorkType { get; set; }
        /// <summary>
        /// Min_Abs2R and Min_Mor2R each have a cached StandardTime view. Abs2R_Ez below is a bool
        /// and has none.
        /// </summary>
        public int Min_Abs2R { get; set; }
        public int Min_Mor2R { get; set; }
        public bool Abs2R_Ez { get; set; }
        /// <summary>
        /// Mor_Debt has no StandardTime view, so callers get only the raw stored int.
        /// </summary>
        public int Mor_Debt { get; set; }
        /// <summary>
        /// Lunch_Time, Diner_Time and BreakFast_Time each feed their own cached StandardTime view.
        /// These views are separate from the views of the Breakfast_S/E, Lunch_S/E and Diner_S/E
        /// values further down.
        /// </summary>
        public int Lunch_Time { get; set; }
        public int Diner_Time { get; set; }
        public int BreakFast_Time { get; set; }
        public bool Fard_Absnt { get; set; }
        public bool Fard_Abs_T { get; set; }
        public bool Fard_AbsntPartTime { get; set; }
        public bool Nowbat_Need { get; set; }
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
        /// <summary>
        /// MinShabkar and MaxShabkar are not compared with each other anywhere in this class, so
        /// they are stored exactly as given.
        /// </summary>
        public int MinShabkar { get; set; }
        public int MaxShabkar { get; set; }
        public bool DayProc { get; set; }
        public bool MonthProc { get; set; }
        public bool InProc { get; set; }
        public bool OutProc { get; set; }
        /// <summary>
        /// Time_Service has a cached StandardTime view; Nof_Service is a short with no view.
        /// </summary>
        public int Time_Service { get; set; }
        public short Nof_Service { get; set; }
        /// <summary>
        /// ComputerName and ComputerConnectToDevice are plain strings, null until assigned, and
        /// nothing here checks their content.
        /// </summary>
        public string ComputerName { get; set; }
        public string ComputerConnectToDevice { get; set; }
        public bool F_C_Delay { get; set; }
        public bool Abs_S_Mor { get; set; }
        public bool Mor_Adi_K { get; set; }
        public bool BackupOnServer { get; set; }
        public bool RelationDataBase { get; set; }
        public string Branch_MP { get; set; }
        /// <summary>
        /// Inc_Work, MonthAbsJobran and DailyDelayJobran each have a StandardTime view. The two
        /// short Type fields beside them are read through enum views instead.
        /// </summary>
        public int Inc_Work { get; set; }
        public int MonthAbsJobran { get; set; }
        public short MonthAbsJobranType { get; set; }
        public int DailyDelayJobran { get; set; }
        public short DailyDelayJobranType { get; set; }
        /// <summary>
        /// Nega_Mor is an int that feeds two views. Nega_MorEnum casts it to
        /// NegativeMorkhasiEnumeration and Nega_MorStandardTime passes it through ConvertToIntTime,
        /// so the same stored number is read both ways.
        /// </summary>
        public int Nega_Mor { get; set; }
        public int Breakfast_S { get; set; }
        public int Breakfast_E { get; set; }
        public int Lunch_S { get; set; }
        public int Lunch_E { get; set; }
        public int Diner_S { get; set; }
        public int Diner_E { get; set; }
        public int MaxHolidayW { get; set; }
        /// <summary>
        /// Max_Ezafe1 has no StandardTime view, while Min_Ezafe1 and Prev_Min_Ez do. Code comparing
        /// them must convert Max_Ezafe1 itself.
        /// </summary>
        public int Max_Ezafe1 { get; set; }
        public int Max_Mo_Sha { get; set; }
        public int Min_Ezafe1 { get; set; }
        public int Prev_Min_Ez { get; set; }
        public bool Bain_Esteh { get; set; }
        public bool Bain_Bim { get; set; }
        public bool Bain_Bh { get; set; }
        public bool Bain_Gh { get; set; }
        public bool After_Gh { get; set; }
        public int MaxHolidOver { get; set; }
        public int MinHolidOver { get; set; }
        /// <summary>
        /// H_S_Time/H_E_Time and H_S_TimeRz/H_E_TimeRz are two pairs. Each of the four values is
        /// cached on its own, so the two ends of a pair can reflect raw values read at different
        /// moments.
        /// </summary>
        public int H_S_Time { get; set; }
        public int H_E_Time { get; set; }
        public int H_S_TimeRz { get; set; }
        public int H_E_TimeRz { get; set; }
        public int HolidayMissionTime { get; set; }
        public int RasmiMissionOvertime { get; set; }
        public int HolidayOtherMorTime { get; set; }
        public bool Mor_S_HolidayW { get; set; }
        /// <summary>
        /// OneCardAbsType is read through OneCardAbsTypeEnum.
        /// </summary>
        public short OneCardAbsType { get; set; }

        public bool RestingEzIsValid { get; set; }
        public bool RestingMorIsValid { get; set; }

        /// <summary>
        /// InvalidMonthToEdit has no view and is returned exactly as stored.
        /// </summary>
        public int InvalidMonthToEdit { get; set; }

        public short ServiceAssianment { get; set; }

        public short GetMazadDay { get; set; }
        public int HolidayOffOvertime { get; set; }
        public int HolidayMissionOverTime { get; set; }
        public short HolidayW_Type { get; set; }
        /// <summary>
        /// These sixteen shorts, through NowbatRounding, are each read through a
        /// RoundingTypeEnumeration view named with an Enum suffix. The same numeric code therefore
        /// maps to the same rounding member for every one of them.
        /// </summary>
        public short DayEzRounding { get; set; }
        public short DayAbsRounding { get; set; }
        public short DayShabKariRounding { get; set; }
        public short DayMorRounding { get; set; }
        public short DayMamRounding { get; set; }
        public short DayHolidayWorkingRounding { get; set; }
        public short DayDelayRounding { get; set; }
        public short MonthEzRounding { get; set; }
        public short MonthAbsRounding { get; set; }
        public short MonthShabKariRounding { get; set; }
        public short MonthMorRounding { get; set; }
        public short MonthMamRounding { get; set; }
        public short MonthHolidayWorkingRounding { get; set; }
        public short MonthDelayRounding { get; set; }
        public short KarkerdRounding { get; set; }
        public short NowbatRounding { get; set; }

        /// <summary>
        /// The six From-Ez and From-Mor flags have no views and default to false.
        /// </summary>
        public bool BreakfastFromEz { get; set; }
        public bool LunchFromEz { get; set; }
        public bool DinnerFromEz { get; set; }

        public bool BreakfastFromMor { get; set; }
        public bool LunchFromMor { get; set; }
        public bool DinnerFromMor { get; set; }

        /// <summary>
        /// HospitalProductivity is read through HospitalProductivityEnum; HpKasr is a separate bool
        /// and does not feed that view.
        /// </summary>
        public short HospitalProductivity { get; set; }
        public bool HpKasr { get; set; }
        /// <summary>
        /// BranchCode is a stored int of its own. No code in this class derives it from Branch or
        /// keeps the two in step.
        /// </summary>
        public int BranchCode { get; set; }
        public bool ZayemanMorAutoInc { get; set; }
        /// <summary>
        /// DailyOverShowType has an enum view; DailyOverType is a bool and has none.
        /// </summary>
        public short DailyOverShowType { get; set; }
        public bool DailyOverType { get; set; }
        public bool SMamOver { get; set; }
        public bool HolidayW_InHoliday { get; set; }
        public int MorKasrViaAbs { get; set; }
        public bool OversAction { get; set; }
        public int EzJobranWithNegaMor { get; set; }
        public bool OverTimeActive { get; set; }

        public bool PSA { get; set; }
        public bool KAID { get; set; }



        /// <summary>
        /// Each enum view casts the stored number on every get, with no caching and no check.
        /// Example: a stored MissionWorkType of 7 returns the enum value 7 even if no member is
        /// named 7, and it throws no exception.
        /// </summary>
        public DalnoroDefinitions.MissionWorkTypeEnumeration MissionWorkTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.MissionWorkTypeEnumeration)MissionWorkType;
            }
        }

        /// <summary>
        /// Reflects MorWorkType at the moment of the read, unlike the cached StandardTime views.
        /// </summary>
        public DalnoroDefinitions.MorWorkTypeEnumeration MorWorkTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.MorWorkTypeEnumeration)MorWorkType;
            }
        }

        /// <summary>
        /// Reads OneCardAbsType; there is no setter, so assigning the enum form is not possible.
        /// </summary>
        public DalnoroDefinitions.OneCardAbsTypeEnumeration OneCardAbsTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.OneCardAbsTypeEnumeration)OneCardAbsType;
            }
        }

        /// <summary>
        /// The raw HolidayW_Type short is cast to HolidayWTypeEnumeration.
        /// </summary>
        public DalnoroDefinitions.HolidayWTypeEnumeration HolidayW_TypeEnum
        {
            get
            {
                return (DalnoroDefinitions.HolidayWTypeEnumeration)HolidayW_Type;
            }
        }

        /// <summary>
        /// MonthAbsJobranType and DailyDelayJobranType are cast to the same
        /// AbsJobranTypeEnumeration, so code 1 means the same member in both.
        /// </summary>
        public DalnoroDefinitions.AbsJobranTypeEnumeration MonthAbsJobranTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.AbsJobranTypeEnumeration)MonthAbsJobranType;
            }
        }

        public DalnoroDefinitions.AbsJobranTypeEnumeration DailyDelayJobranTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.AbsJobranTypeEnumeration)DailyDelayJobranType;
            }
        }

        /// <summary>
        /// GetMazadDay is stored as a short and cast here to GetMazadDayEnumeration.
        /// </summary>
        public DalnoroDefinitions.GetMazadDayEnumeration GetMazadDayEnum
        {
            get
            {
                return (DalnoroDefinitions.GetMazadDayEnumeration)GetMazadDay;
            }
        }

        /// <summary>
        /// The first of seven daily rounding views. Each reads its own short, so setting
        /// DayEzRounding changes only this view.
        /// </summary>
        public DalnoroDefinitions.RoundingTypeEnumeration DayEzRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayEzRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration DayAbsRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayAbsRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration DayShabKariRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayShabKariRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration DayMorRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayMorRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration DayMamRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayMamRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration DayHolidayWorkingRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayHolidayWorkingRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration DayDelayRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)DayDelayRounding;
            }
        }

        /// <summary>
        /// The first of seven monthly rounding views, kept apart from the daily ones; equal day and
        /// month codes give the same member.
        /// </summary>
        public DalnoroDefinitions.RoundingTypeEnumeration MonthEzRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthEzRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration MonthAbsRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthAbsRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration MonthShabKariRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthShabKariRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration MonthMorRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthMorRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration MonthMamRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthMamRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration MonthHolidayWorkingRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthHolidayWorkingRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration MonthDelayRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)MonthDelayRounding;
            }
        }

        /// <summary>
        /// KarkerdRounding and NowbatRounding use the same RoundingTypeEnumeration as the day and
        /// month settings.
        /// </summary>
        public DalnoroDefinitions.RoundingTypeEnumeration KarkerdRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)KarkerdRounding;
            }
        }

        public DalnoroDefinitions.RoundingTypeEnumeration NowbatRoundingEnum
        {
            get
            {
                return (DalnoroDefinitions.RoundingTypeEnumeration)NowbatRounding;
            }
        }

        /// <summary>
        /// HospitalProductivity is stored as a short and cast here.
        /// </summary>
        public DalnoroDefinitions.HospitalProductivityEnumeration HospitalProductivityEnum
        {
            get
            {
                return (DalnoroDefinitions.HospitalProductivityEnumeration)HospitalProductivity;
            }
        }

        /// <summary>
        /// Casts Nega_Mor, the only int (not short) in this file read through an enum view.
        /// </summary>
        public DalnoroDefinitions.NegativeMorkhasiEnumeration Nega_MorEnum
        {
            get
            {
                return (DalnoroDefinitions.NegativeMorkhasiEnumeration)Nega_Mor;
            }
        }

        /// <summary>
        /// ServiceAssianment, stored as a short, is read here as an enum.
        /// </summary>
        public DalnoroDefinitions.ServiceAssianmentEnumeration ServiceAssianmentEnum
        {
            get
            {
                return (DalnoroDefinitions.ServiceAssianmentEnumeration)ServiceAssianment;
            }
        }

        /// <summary>
        /// The last enum view; like the others it is recomputed on each read.
        /// </summary>
        public DalnoroDefinitions.DailyOverShowTypeEnumeration DailyOverShowTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.DailyOverShowTypeEnumeration)DailyOverShowType;
            }
        }

          



        /// <summary>
        /// A null cache means the value has not been computed yet. The first get fills it from
        /// Morning_S through ConvertToIntTime, and later gets return the stored value. Example: if
        /// Morning_S is 700 at the first read and is later set to 800, this property still returns
        /// the converted form of 700.
        /// </summary>
        private int? _morning_SStandardTime;
        public int Morning_SStandardTime
        {
            get
            {
                if (!_morning_SStandardTime.HasValue)
                    _morning_SStandardTime = this.Morning_S.ConvertToIntTime();
                return _morning_SStandardTime.Value;
            }
            // The setter writes only the cache and leaves Morning_S unchanged. It is the only way
            // to make the view follow a new Morning_S value.
            set => _morning_SStandardTime = value;
        }
        private int? _afternon_SStandardTime;
        /// <summary>
        /// Caches the converted Afternon_S on first read; later edits to Afternon_S are not seen.
        /// </summary>
        public int Afternon_SStandardTime
        {
            get
            {
                if (!_afternon_SStandardTime.HasValue)
                    _afternon_SStandardTime = this.Afternon_S.ConvertToIntTime();
                return _afternon_SStandardTime.Value;
            }
            set => _afternon_SStandardTime = value;
        }
        private int? _night_SStandardTime;
        /// <summary>
        /// Caches the converted Night_S. Assigning this property replaces the cache without
        /// touching Night_S.
        /// </summary>
        public int Night_SStandardTime
        {
            get
            {
                if (!_night_SStandardTime.HasValue)
                    _night_SStandardTime = this.Night_S.ConvertToIntTime();
                return _night_SStandardTime.Value;
            }
            set => _night_SStandardTime = value;
        }
        private int? _min_Abs2RStandardTime;
        /// <summary>
        /// Caches the converted Min_Abs2R on first get.
        /// </summary>
        public int Min_Abs2RStandardTime
        {
            get
            {
                if (!_min_Abs2RStandardTime.HasValue)
                    _min_Abs2RStandardTime = this.Min_Abs2R.ConvertToIntTime();
                return _min_Abs2RStandardTime.Value;
            }
            set => _min_Abs2RStandardTime = value;
        }
        private int? _min_Mor2RStandardTime;
        /// <summary>
        /// Caches the converted Min_Mor2R and is independent of the Min_Abs2R cache.
        /// </summary>
        public int Min_Mor2RStandardTime
        {
            get
            {
                if (!_min_Mor2RStandardTime.HasValue)
                    _min_Mor2RStandardTime = this.Min_Mor2R.ConvertToIntTime();
                return _min_Mor2RStandardTime.Value;
            }
            set => _min_Mor2RStandardTime = value;
        }
        private int? _breakFast_TimeStandardTime;
        /// <summary>
        /// Converts BreakFast_Time, not Breakfast_S or Breakfast_E.
        /// </summary>
        public int BreakFast_TimeStandardTime
        {
            get
            {
                if (!_breakFast_TimeStandardTime.HasValue)
                    _breakFast_TimeStandardTime = this.BreakFast_Time.ConvertToIntTime();
                return _breakFast_TimeStandardTime.Value;
            }
            set => _breakFast_TimeStandardTime = value;
        }
        private int? _lunch_TimeStandardTime;
        /// <summary>
        /// Caches the converted Lunch_Time.
        /// </summary>
        public int Lunch_TimeStandardTime
        {
            get
            {
                if (!_lunch_TimeStandardTime.HasValue)
                    _lunch_TimeStandardTime = this.Lunch_Time.ConvertToIntTime();
                return _lunch_TimeStandardTime.Value;
            }
            set => _lunch_TimeStandardTime = value;
        }
        private int? _diner_TimeStandardTime;
        /// <summary>
        /// Caches the converted Diner_Time.
        /// </summary>
        public int Diner_TimeStandardTime
        {
            get
            {
                if (!_diner_TimeStandardTime.HasValue)
                    _diner_TimeStandardTime = this.Diner_Time.ConvertToIntTime();
                return _diner_TimeStandardTime.Value;
            }
            set => _diner_TimeStandardTime = value;
        }
        private int? _minShabkarStandardTime;
        /// <summary>
        /// MinShabkar and MaxShabkar are cached separately. Reading this before MaxShabkar changes
        /// leaves the two views based on values from different moments.
        /// </summary>
        public int MinShabkarStandardTime
        {
            get
            {
                if (!_minShabkarStandardTime.HasValue)
                    _minShabkarStandardTime = this.MinShabkar.ConvertToIntTime();
                return _minShabkarStandardTime.Value;
            }
            set => _minShabkarStandardTime = value;
        }
        private int? _maxShabkarStandardTime;
        /// <summary>
        /// Caches the converted MaxShabkar on its own first read.
        /// </summary>
        public int MaxShabkarStandardTime
        {
            get
            {
                if (!_maxShabkarStandardTime.HasValue)
                    _maxShabkarStandardTime = this.MaxShabkar.ConvertToIntTime();
                return _maxShabkarStandardTime.Value;
            }
            set => _maxShabkarStandardTime = value;
        }
        private int? _time_ServiceStandardTime;
        /// <summary>
        /// Caches the converted Time_Service; Nof_Service is not involved.
        /// </summary>
        public int Time_ServiceStandardTime
        {
            get
            {
                if (!_time_ServiceStandardTime.HasValue)
                    _time_ServiceStandardTime = this.Time_Service.ConvertToIntTime();
                return _time_ServiceStandardTime.Value;
            }
            set => _time_ServiceStandardTime = value;
        }
        private int? _inc_WorkStandardTime;
        /// <summary>
        /// Caches the converted Inc_Work.
        /// </summary>
        public int Inc_WorkStandardTime
        {
            get
            {
                if (!_inc_WorkStandardTime.HasValue)
                    _inc_WorkStandardTime = this.Inc_Work.ConvertToIntTime();
                return _inc_WorkStandardTime.Value;
            }
            set => _inc_WorkStandardTime = value;
        }
        private int? _monthAbsJobranStandardTime;
        /// <summary>
        /// Caches the converted MonthAbsJobran. MonthAbsJobranTypeEnum reads a different field and
        /// is not affected.
        /// </summary>
        public int MonthAbsJobranStandardTime
        {
            get
            {
                if (!_monthAbsJobranStandardTime.HasValue)
                    _monthAbsJobranStandardTime = this.MonthAbsJobran.ConvertToIntTime();
                return _monthAbsJobranStandardTime.Value;
            }
            set => _monthAbsJobranStandardTime = value;
        }
        private int? _dailyDelayJobranStandardTime;
        /// <summary>
        /// Caches the converted DailyDelayJobran.
        /// </summary>
        public int DailyDelayJobranStandardTime
        {
            get
            {
                if (!_dailyDelayJobranStandardTime.HasValue)
                    _dailyDelayJobranStandardTime = this.DailyDelayJobran.ConvertToIntTime();
                return _dailyDelayJobranStandardTime.Value;
            }
            set => _dailyDelayJobranStandardTime = value;
        }
        private int? _nega_MorStandardTime;
        /// <summary>
        /// Caches the converted Nega_Mor. Nega_MorEnum still re-reads Nega_Mor, so after a change
        /// the two views can disagree until this one is assigned.
        /// </summary>
        public int Nega_MorStandardTime
        {
            get
            {
                if (!_nega_MorStandardTime.HasValue)
                    _nega_MorStandardTime = this.Nega_Mor.ConvertToIntTime();
                return _nega_MorStandardTime.Value;
            }
            set => _nega_MorStandardTime = value;
        }

        private int? _breakfast_SStandardTime;
        /// <summary>
        /// Breakfast_S and Breakfast_E are converted and cached independently of each other.
        /// </summary>
        public int Breakfast_SStandardTime
        {
            get
            {
                if (!_breakfast_SStandardTime.HasValue)
                    _breakfast_SStandardTime = this.Breakfast_S.ConvertToIntTime();
                return _breakfast_SStandardTime.Value;
            }
            set => _breakfast_SStandardTime = value;
        }

        private int? _breakfast_EStandardTime;
        /// <summary>
        /// Caches the converted Breakfast_E.
        /// </summary>
        public int Breakfast_EStandardTime
        {
            get
            {
                if (!_breakfast_EStandardTime.HasValue)
                    _breakfast_EStandardTime = this.Breakfast_E.ConvertToIntTime();
                return _breakfast_EStandardTime.Value;
            }
            set => _breakfast_EStandardTime = value;
        }


        private int? _lunch_SStandardTime;
        /// <summary>
        /// Caches the converted Lunch_S on first read.
        /// </summary>
        public int Lunch_SStandardTime
        {
            get
            {
                if (!_lunch_SStandardTime.HasValue)
                    _lunch_SStandardTime = this.Lunch_S.ConvertToIntTime();
                return _lunch_SStandardTime.Value;
            }
            set => _lunch_SStandardTime = value;
        }

        private int? _lunch_EStandardTime;
        /// <summary>
        /// Caches the converted Lunch_E.
        /// </summary>
        public int Lunch_EStandardTime
        {
            get
            {
                if (!_lunch_EStandardTime.HasValue)
                    _lunch_EStandardTime = this.Lunch_E.ConvertToIntTime();
                return _lunch_EStandardTime.Value;
            }
            set => _lunch_EStandardTime = value;
        }

        private int? _diner_SStandardTime;
        /// <summary>
        /// Caches the converted Diner_S.
        /// </summary>
        public int Diner_SStandardTime
        {
            get
            {
                if (!_diner_SStandardTime.HasValue)
                    _diner_SStandardTime = this.Diner_S.ConvertToIntTime();
                return _diner_SStandardTime.Value;
            }
            set => _diner_SStandardTime = value;
        }

        private int? _diner_EStandardTime;
        /// <summary>
        /// Caches the converted Diner_E.
        /// </summary>
        public int Diner_EStandardTime
        {
            get
            {
                if (!_diner_EStandardTime.HasValue)
                    _diner_EStandardTime = this.Diner_E.ConvertToIntTime();
                return _diner_EStandardTime.Value;
            }
            set => _diner_EStandardTime = value;
        }

        private int? _maxHolidayWStandardTime;
        /// <summary>
        /// Caches the converted MaxHolidayW.
        /// </summary>
        public int MaxHolidayWStandardTime
        {
            get
            {
                if (!_maxHolidayWStandardTime.HasValue)
                    _maxHolidayWStandardTime = this.MaxHolidayW.ConvertToIntTime();
                return _maxHolidayWStandardTime.Value;
            }
            set => _maxHolidayWStandardTime = value;
        }

        private int? _min_Ezafe1StandardTime;
        /// <summary>
        /// Caches the converted Min_Ezafe1.
        /// </summary>
        public int Min_Ezafe1StandardTime
        {
            get
            {
                if (!_min_Ezafe1StandardTime.HasValue)
                    _min_Ezafe1StandardTime = this.Min_Ezafe1.ConvertToIntTime();
                return _min_Ezafe1StandardTime.Value;
            }
            set => _min_Ezafe1StandardTime = value;
        }

        private int? _max_Mo_ShaStandardTime;
        /// <summary>
        /// Caches the converted Max_Mo_Sha.
        /// </summary>
        public int Max_Mo_ShaStandardTime
        {
            get
            {
                if (!_max_Mo_ShaStandardTime.HasValue)
                    _max_Mo_ShaStandardTime = this.Max_Mo_Sha.ConvertToIntTime();
                return _max_Mo_ShaStandardTime.Value;
            }
            set => _max_Mo_ShaStandardTime = value;
        }
        private int? _prev_Min_EzStandardTime;
        /// <summary>
        /// Caches the converted Prev_Min_Ez, separately from Min_Ezafe1.
        /// </summary>
        public int Prev_Min_EzStandardTime
        {
            get
            {
                if (!_prev_Min_EzStandardTime.HasValue)
                    _prev_Min_EzStandardTime = this.Prev_Min_Ez.ConvertToIntTime();
                return _prev_Min_EzStandardTime.Value;
            }
            set => _prev_Min_EzStandardTime = value;
        }



        private int? _maxHolidOverStandardTime;
        /// <summary>
        /// Caches the converted MaxHolidOver.
        /// </summary>
        public int MaxHolidOverStandardTime
        {
            get
            {
                if (!_maxHolidOverStandardTime.HasValue)
                    _maxHolidOverStandardTime = this.MaxHolidOver.ConvertToIntTime();
                return _maxHolidOverStandardTime.Value;
            }
            set => _maxHolidOverStandardTime = value;
        }

        private int? _minHolidOverStandardTime;
        /// <summary>
        /// Caches the converted MinHolidOver, with no check against the maximum.
        /// </summary>
        public int MinHolidOverStandardTime
        {
            get
            {
                if (!_minHolidOverStandardTime.HasValue)
                    _minHolidOverStandardTime = this.MinHolidOver.ConvertToIntTime();
                return _minHolidOverStandardTime.Value;
            }
            set => _minHolidOverStandardTime = value;
        }

        private int? _h_S_TimeStandardTime;
        /// <summary>
        /// Caches the converted H_S_Time.
        /// </summary>
        public int H_S_TimeStandardTime
        {
            get
            {
                if (!_h_S_TimeStandardTime.HasValue)
                    _h_S_TimeStandardTime = this.H_S_Time.ConvertToIntTime();
                return _h_S_TimeStandardTime.Value;
            }
            set => _h_S_TimeStandardTime = value;
        }

        private int? _h_E_TimeStandardTime;
        /// <summary>
        /// Caches the converted H_E_Time.
        /// </summary>
        public int H_E_TimeStandardTime
        {
            get
            {
                if (!_h_E_TimeStandardTime.HasValue)
                    _h_E_TimeStandardTime = this.H_E_Time.ConvertToIntTime();
                return _h_E_TimeStandardTime.Value;
            }
            set => _h_E_TimeStandardTime = value;
        }

        private int? _h_S_TimeRzStandardTime;
        /// <summary>
        /// Caches the converted H_S_TimeRz.
        /// </summary>
        public int H_S_TimeRzStandardTime
        {
            get
            {
                if (!_h_S_TimeRzStandardTime.HasValue)
                    _h_S_TimeRzStandardTime = this.H_S_TimeRz.ConvertToIntTime();
                return _h_S_TimeRzStandardTime.Value;
            }
            set => _h_S_TimeRzStandardTime = value;
        }

        private int? _h_E_TimeRzStandardTime;
        /// <summary>
        /// Caches the converted H_E_TimeRz.
        /// </summary>
        public int H_E_TimeRzStandardTime
        {
            get
            {
                if (!_h_E_TimeRzStandardTime.HasValue)
                    _h_E_TimeRzStandardTime = this.H_E_TimeRz.ConvertToIntTime();
                return _h_E_TimeRzStandardTime.Value;
            }
            set => _h_E_TimeRzStandardTime = value;
        }

        private int? _holidayMissionTimeStandardTime;
        /// <summary>
        /// Caches the converted HolidayMissionTime.
        /// </summary>
        public int HolidayMissionTimeStandardTime
        {
            get
            {
                if (!_holidayMissionTimeStandardTime.HasValue)
                    _holidayMissionTimeStandardTime = this.HolidayMissionTime.ConvertToIntTime();
                return _holidayMissionTimeStandardTime.Value;
            }
            set => _holidayMissionTimeStandardTime = value;
        }

        private int? _rasmiMissionOvertimeStandardTime;
        /// <summary>
        /// Caches the converted RasmiMissionOvertime.
        /// </summary>
        public int RasmiMissionOvertimeStandardTime
        {
            get
            {
                if (!_rasmiMissionOvertimeStandardTime.HasValue)
                    _rasmiMissionOvertimeStandardTime = this.RasmiMissionOvertime.ConvertToIntTime();
                return _rasmiMissionOvertimeStandardTime.Value;
            }
            set => _rasmiMissionOvertimeStandardTime = value;
        }

        private int? _holidayOtherMorTimeStandardTime;
        /// <summary>
        /// Caches the converted HolidayOtherMorTime.
        /// </summary>
        public int HolidayOtherMorTimeStandardTime
        {
            get
            {
                if (!_holidayOtherMorTimeStandardTime.HasValue)
                    _holidayOtherMorTimeStandardTime = this.HolidayOtherMorTime.ConvertToIntTime();
                return _holidayOtherMorTimeStandardTime.Value;
            }
            set => _holidayOtherMorTimeStandardTime = value;
        }

        private int? _holidayOffOvertimeStandardTime;
        /// <summary>
        /// Caches the converted HolidayOffOvertime.
        /// </summary>
        public int HolidayOffOvertimeStandardTime
        {
            get
            {
                if (!_holidayOffOvertimeStandardTime.HasValue)
                    _holidayOffOvertimeStandardTime = this.HolidayOffOvertime.ConvertToIntTime();
                return _holidayOffOvertimeStandardTime.Value;
            }
            set => _holidayOffOvertimeStandardTime = value;
        }

        private int? _holidayMissionOverTimeStandardTime;
        /// <summary>
        /// Caches the converted HolidayMissionOverTime.
        /// </summary>
        public int HolidayMissionOverTimeStandardTime
        {
            get
            {
                if (!_holidayMissionOverTimeStandardTime.HasValue)
                    _holidayMissionOverTimeStandardTime = this.HolidayMissionOverTime.ConvertToIntTime();
                return _holidayMissionOverTimeStandardTime.Value;
            }
            set => _holidayMissionOverTimeStandardTime = value;
        }

        private int? _morKasrViaAbsStandardTime;
        /// <summary>
        /// Caches the converted MorKasrViaAbs.
        /// </summary>
        public int MorKasrViaAbsStandardTime
        {
            get
            {
                if (!_morKasrViaAbsStandardTime.HasValue)
                    _morKasrViaAbsStandardTime = this.MorKasrViaAbs.ConvertToIntTime();
                return _morKasrViaAbsStandardTime.Value;
            }
            set => _morKasrViaAbsStandardTime = value;
        }

        private int? _ezJobranWithNegaMorStandardTime;
        /// <summary>
        /// Caches the converted EzJobranWithNegaMor. Like every StandardTime view, it is filled
        /// once and changes after that only through its setter.
        /// </summary>
        public int EzJobranWithNegaMorStandardTime
        {
            get
            {
                if (!_ezJobranWithNegaMorStandardTime.HasValue)
                    _ezJobranWithNegaMorStandardTime = this.EzJobranWithNegaMor.ConvertToIntTime();
                return _ezJobranWithNegaMorStandardTime.Value;
            }
            set => _ezJobranWithNegaMorStandardTime = value;
        }
    }

}
