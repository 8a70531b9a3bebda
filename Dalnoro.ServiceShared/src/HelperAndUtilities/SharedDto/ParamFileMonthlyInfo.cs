/*
 * Holds one month's set of calculation parameters as a plain data object that other layers fill
 * and read, with no behaviour of its own beyond reading values back. Every stored value is a
 * public auto-property, so it starts at false or zero until a caller assigns it. The numeric code
 * fields (short, plus the int Nega_Mor) each have a read-only companion property that casts the
 * stored number to an enumeration from Dalnoro.SharedConcepts.DalnoroDefinitions on every read.
 * Callers can therefore set the raw number, for example after loading a row, and read the typed
 * value later; the two never drift apart because the enum view keeps no copy.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    /// <summary>
    /// A mutable class with no constructor and no validation, so any combination of values can be
    /// assigned, and nothing here checks that fields agree with one another. Instances are shared
    /// by reference, so a change made through one holder is seen by every other holder of the same
    /// object.
    /// </summary>
    public class ParamFileMonthlyInfo
    {
        /// <summary>
        /// Year and Month are plain ints with no range check; a default instance has both at 0, and
        /// values such as Month = 13 are accepted as they stand.
        /// </summary>
        public int Year { set; get; }
        public int Month { set; get; }
        public bool Dec_Mor { set; get; }
        public bool AutoCardex { set; get; }
        public bool BimMorAutoInc { set; get; }
        public bool ZayemanMorAutoInc { set; get; }
        public bool Janbaz_Hol { set; get; }
        public bool Peldavia_Shabka { set; get; }
        public bool Sh3_Shabka { set; get; }
        /// <summary>
        /// MorWorkType and MissionWorkType are stored as short codes and exposed as enumerations
        /// further down through MorWorkTypeEnum and MissionWorkTypeEnum, so the short is the only
        /// storage.
        /// </summary>
        public short MorWorkType { set; get; }
        public short MissionWorkType { set; get; }
        public bool Abs2R_Ez { set; get; }
        /// <summary>
        /// Mor_Debt is an int amount kept apart from the boolean switches around it; nothing here
        /// limits its sign or size.
        /// </summary>
        public int Mor_Debt { set; get; }
        public bool Fard_Absnt { set; get; }
        public bool Fard_Abs_T { set; get; }
        public bool Fard_AbsntPartTime { set; get; }
        public bool Nowbat_Need { set; get; }
        public int Min_Nbt_Sh { set; get; }
        public bool Peldavia_Haft { set; get; }
        public bool Peldavia_Mors { set; get; }
        public bool Peldavia_Bh { set; get; }
        public bool Peldavia_Dif { set; get; }
        public bool Peldavia_Abs { set; get; }
        public bool Peldavia_S_Abs { set; get; }
        public bool Peldavia_Bim { set; get; }
        public bool Peldavia_S_Mor { set; get; }
        public bool Peldavia_S_Bh { set; get; }
        public bool Peldavia_Za { set; get; }
        public bool Peldavia_Este { set; get; }
        public bool DayProc { set; get; }
        public bool MonthProc { set; get; }
        public bool InProc { set; get; }
        public bool OutProc { set; get; }
        /// <summary>
        /// Nof_Service is a short, so values above 32767 cannot be stored in it.
        /// </summary>
        public short Nof_Service { set; get; }
        public bool F_C_Delay { set; get; }
        public bool Abs_S_Mor { set; get; }
        public bool Mor_Adi_K { set; get; }
        public bool BackupOnServer { set; get; }
        public bool RelationDataBase { set; get; }
        /// <summary>
        /// These two short codes choose a kind through AbsJobranTypeEnumeration, while the matching
        /// amounts live separately in the int fields MonthAbsJobran and DailyDelayJobran, so
        /// setting a type leaves the amount unchanged and the reverse.
        /// </summary>
        public short MonthAbsJobranType { set; get; }
        public short DailyDelayJobranType { set; get; }
        public bool Bain_Esteh { set; get; }
        public bool Bain_Bim { set; get; }
        public bool Bain_Bh { set; get; }
        public bool Bain_Gh { set; get; }
        public bool After_Gh { set; get; }
        public bool Mor_S_HolidayW { set; get; }
        /// <summary>
        /// OneCardAbsType is read as OneCardAbsTypeEnumeration through OneCardAbsTypeEnum.
        /// </summary>
        public short OneCardAbsType { set; get; }
        public bool RestingEzIsValid { set; get; }
        public bool RestingMorIsValid { set; get; }
        /// <summary>
        /// InvalidMonthToEdit is an int with no relation enforced to Year or Month.
        /// </summary>
        public int InvalidMonthToEdit { set; get; }
        public bool DailyOverType { set; get; }
        /// <summary>
        /// ServiceAssianment, GetMazadDay and HolidayW_Type are short codes with enumeration views
        /// of the same names ending in Enum.
        /// </summary>
        public short ServiceAssianment { set; get; }
        public short GetMazadDay { set; get; }
        public short HolidayW_Type { set; get; }
        /// <summary>
        /// Sixteen short rounding codes follow: seven Day fields, seven Month fields with the same
        /// suffixes, then Karkerd and Nowbat. All are read through RoundingTypeEnumeration, and
        /// because each Day field has its own Month twin, daily and monthly rounding for the same
        /// quantity can be set differently.
        /// </summary>
        public short DayEzRounding { set; get; }
        public short DayAbsRounding { set; get; }
        public short DayShabKariRounding { set; get; }
        public short DayMorRounding { set; get; }
        public short DayMamRounding { set; get; }
        public short DayHolidayWorkingRounding { set; get; }
        public short DayDelayRounding { set; get; }
        public short MonthEzRounding { set; get; }
        public short MonthAbsRounding { set; get; }
        public short MonthShabKariRounding { set; get; }
        public short MonthMorRounding { set; get; }
        public short MonthMamRounding { set; get; }
        public short MonthHolidayWorkingRounding { set; get; }
        public short MonthDelayRounding { set; get; }
        public short KarkerdRounding { set; get; }
        public short NowbatRounding { set; get; }

        /// <summary>
        /// Six independent flags, three with the FromEz suffix and three with FromMor; any subset
        /// can be true at once, since nothing makes them exclusive.
        /// </summary>
        public bool BreakfastFromEz { set; get; }
        public bool LunchFromEz { set; get; }
        public bool DinnerFromEz { set; get; }
        public bool BreakfastFromMor { set; get; }
        public bool LunchFromMor { set; get; }
        public bool DinnerFromMor { set; get; }
        public bool HpKasr { set; get; }
        /// <summary>
        /// HospitalProductivity is a short code read through HospitalProductivityEnum.
        /// </summary>
        public short HospitalProductivity { set; get; }
        public int Morning_S { set; get; }
        public int Afternon_S { set; get; }
        public int Night_S { set; get; }
        /// <summary>
        /// Min_Abs2R and Min_Mor2R are plain ints; whether 0 or a negative value is meaningful is
        /// left to the code that reads them.
        /// </summary>
        public int Min_Abs2R { set; get; }
        public int Min_Mor2R { set; get; }
        public int BreakFast_Time { set; get; }
        public int Lunch_Time { set; get; }
        public int Diner_Time { set; get; }
        /// <summary>
        /// MinShabkar and MaxShabkar are independent setters, so nothing keeps MinShabkar at or
        /// below MaxShabkar; the same holds for Min_Ezafe1 and Max_Ezafe1 and for MinHolidOver and
        /// MaxHolidOver below.
        /// </summary>
        public int MinShabkar { set; get; }
        public int MaxShabkar { set; get; }
        public int Time_Service { set; get; }
        public int Inc_Work { set; get; }
        public int MonthAbsJobran { set; get; }
        public int DailyDelayJobran { set; get; }
        /// <summary>
        /// Nega_Mor is stored as an int, unlike the short codes elsewhere in this class, and it is
        /// the one int field given an enumeration view, Nega_MorEnum.
        /// </summary>
        public int Nega_Mor { set; get; }
        /// <summary>
        /// The _S and _E pairs for each meal are separate ints; no check keeps one before the
        /// other, and they are distinct from BreakFast_Time, Lunch_Time and Diner_Time declared
        /// above.
        /// </summary>
        public int Breakfast_S { set; get; }
        public int Breakfast_E { set; get; }
        public int Lunch_S { set; get; }
        public int Lunch_E { set; get; }
        public int Diner_S { set; get; }
        public int Diner_E { set; get; }
        public int MaxHolidayW { set; get; }
        public int Max_Ezafe1 { set; get; }
        public int Min_Ezafe1 { set; get; }
        public int Max_Mo_Sha { set; get; }
        public int Prev_Min_Ez { set; get; }
        public int MaxHolidOver { set; get; }
        public int MinHolidOver { set; get; }
        public int HolidayMissionTime { set; get; }
        public int RasmiMissionOvertime { set; get; }
        public int HolidayOtherMorTime { set; get; }
        public int HolidayOffOvertime { set; get; }
        public int HolidayMissionOverTime { set; get; }
        /// <summary>
        /// SMamOver and HolidayW_InHoliday are stored flags beside int fields; nothing here ties a
        /// flag to any neighbouring amount.
        /// </summary>
        public bool SMamOver { set; get; }
        public bool HolidayW_InHoliday { set; get; }
        public int MorKasrViaAbs { set; get; }
        public bool OversAction { set; get; }
        /// <summary>
        /// EzJobranWithNegaMor is an int, not a flag, even though its name joins two other
        /// settings.
        /// </summary>
        public int EzJobranWithNegaMor { set; get; }
        public bool OverTimeActive { set; get; }
        public bool DalnoroAutoIncrementDay { set; get; }
        /// <summary>
        /// BranchCode is a plain int; nothing here checks it against a list of branches.
        /// </summary>
        public int BranchCode { set; get; }
        #region MissionWorkTypeEnum

        /// <summary>
        /// Each Enum-suffixed property from here on follows one pattern: a getter with no setter
        /// that casts its backing number on every read. The cast does not check that the number
        /// names a member, so a stored 7 with no member of value 7 comes back as an unnamed
        /// enumeration value rather than an error. To change one, assign the backing short or int.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.MissionWorkTypeEnumeration MissionWorkTypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.MissionWorkTypeEnumeration)MissionWorkType;
            }
        }

        #endregion
        #region MorWorkTypeEnum

        /// <summary>
        /// Reads MorWorkType as MorWorkTypeEnumeration; with a default instance the value is the
        /// enumeration's 0, whether or not a member has that value.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.MorWorkTypeEnumeration MorWorkTypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.MorWorkTypeEnumeration)MorWorkType;
            }
        }

        #endregion
        #region OneCardAbsTypeEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.OneCardAbsTypeEnumeration OneCardAbsTypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.OneCardAbsTypeEnumeration)OneCardAbsType;
            }
        }

        #endregion
        #region HolidayW_TypeEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.HolidayWTypeEnumeration HolidayW_TypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.HolidayWTypeEnumeration)HolidayW_Type;
            }
        }

        #endregion
        #region MonthAbsJobranTypeEnum

        /// <summary>
        /// MonthAbsJobranTypeEnum and DailyDelayJobranTypeEnum below use the same
        /// AbsJobranTypeEnumeration, so equal codes in the two fields give equal enumeration
        /// values.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.AbsJobranTypeEnumeration MonthAbsJobranTypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.AbsJobranTypeEnumeration)MonthAbsJobranType;
            }
        }

        #endregion
        #region DailyDelayJobranTypeEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.AbsJobranTypeEnumeration DailyDelayJobranTypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.AbsJobranTypeEnumeration)DailyDelayJobranType;
            }
        }

        #endregion
        
        #region GetMazadDayEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.GetMazadDayEnumeration GetMazadDayEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.GetMazadDayEnumeration)GetMazadDay;
            }
        }

        #endregion
       

        #region DayEzRoundingEnum

        /// <summary>
        /// First of the sixteen rounding views; each one casts only its own backing field, so for
        /// example DayEzRounding = 2 and MonthEzRounding = 0 give DayEzRoundingEnum as the value 2
        /// and MonthEzRoundingEnum as the value 0, read independently.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayEzRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayEzRounding;
            }
        }

        #endregion
        #region DayAbsRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayAbsRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayAbsRounding;
            }
        }

        #endregion
        #region DayShabKariRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayShabKariRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayShabKariRounding;
            }
        }

        #endregion
        #region DayMorRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayMorRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayMorRounding;
            }
        }

        #endregion
        #region DayMamRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayMamRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayMamRounding;
            }
        }

        #endregion
        #region DayHolidayWorkingRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayHolidayWorkingRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayHolidayWorkingRounding;
            }
        }

        #endregion
        #region DayDelayRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration DayDelayRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)DayDelayRounding;
            }
        }

        #endregion

        #region MonthEzRoundingEnum

        /// <summary>
        /// The Month rounding views mirror the Day views above one for one, each reading the Month
        /// field with the same suffix.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthEzRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthEzRounding;
            }
        }

        #endregion
        #region MonthAbsRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthAbsRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthAbsRounding;
            }
        }

        #endregion
        #region MonthShabKariRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthShabKariRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthShabKariRounding;
            }
        }

        #endregion
        #region MonthMorRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthMorRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthMorRounding;
            }
        }

        #endregion
        #region MonthMamRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthMamRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthMamRounding;
            }
        }

        #endregion
        #region MonthHolidayWorkingRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthHolidayWorkingRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthHolidayWorkingRounding;
            }
        }

        #endregion
        #region MonthDelayRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration MonthDelayRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)MonthDelayRounding;
            }
        }

        #endregion
        #region KarkerdRoundingEnum

        /// <summary>
        /// KarkerdRoundingEnum and NowbatRoundingEnum share RoundingTypeEnumeration with the Day
        /// and Month views but have no Day or Month twin.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration KarkerdRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)KarkerdRounding;
            }
        }

        #endregion
        #region NowbatRoundingEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration NowbatRoundingEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.RoundingTypeEnumeration)NowbatRounding;
            }
        }

        #endregion
        #region HospitalProductivityEnum

        public Dalnoro.SharedConcepts.DalnoroDefinitions.HospitalProductivityEnumeration HospitalProductivityEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.HospitalProductivityEnumeration)HospitalProductivity;
            }
        }

        #endregion
       
       
        #region Nega_MorEnum

        /// <summary>
        /// Casts the int Nega_Mor to NegativeMorkhasiEnumeration; unlike the other views its source
        /// is an int, so it is the only view that can be handed a value outside the short range.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.NegativeMorkhasiEnumeration Nega_MorEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.NegativeMorkhasiEnumeration)Nega_Mor;
            }
        }

        #endregion

            
        
        #region ServiceAssianmentEnum

        /// <summary>
        /// Reads ServiceAssianment as ServiceAssianmentEnumeration and, like the other enumeration
        /// views here, stores nothing of its own.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.ServiceAssianmentEnumeration ServiceAssianmentEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.ServiceAssianmentEnumeration)ServiceAssianment;
            }
        }

        #endregion
    }
}
