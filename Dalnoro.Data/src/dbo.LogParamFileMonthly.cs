/*
 * Carries one row of values as public read-write auto-properties, with no validation, defaults or
 * logic of its own. Each property is an int, short, bool, string, Guid or DateTime. A new instance
 * therefore holds zero, false or null in each field until the caller sets it. No relation between
 * fields is enforced anywhere in the class, whether a minimum against a maximum or a start against
 * an end, so every combination a caller assigns is kept exactly as given.
 */
namespace Dalnoro.Data
{
	using System;
	
	/// <summary>
	/// Extends EntityBaseType, so each instance also carries whatever that base type supplies; this
	/// class adds only stored properties and overrides nothing.
	/// </summary>
	public class LogParamFileMonthly : EntityBaseType
	{
	   
        #region Primitive Properties
        
        /// <summary>
        /// Plain int that stays 0 until assigned; nothing in this class generates or checks it.
        /// </summary>
        public int Id
        {
            get; 
            set; 
        }
        /// <summary>
        /// Guid is a value type, so this property can never be null; an instance that was never
        /// assigned one keeps the type's default value.
        /// </summary>
        public System.Guid UserId
        {
            get; 
            set; 
        }
        public int ApplicationId
        {
            get; 
            set; 
        }
        /// <summary>
        /// Reference-type string that stays null when unset, with no length or content check. The
        /// same holds for every other string property in the class.
        /// </summary>
        public string Username
        {
            get; 
            set; 
        }
        public string AdditionalInformation
        {
            get; 
            set; 
        }
        /// <summary>
        /// Stored exactly as assigned. The DateTime Kind (local, UTC or unspecified) is neither
        /// checked nor converted here, so two values with different Kinds can sit in separate rows
        /// side by side.
        /// </summary>
        public System.DateTime ChangeDate
        {
            get; 
            set; 
        }
        /// <summary>
        /// Held as a raw short with no enumeration mapped to it in this class, so any value from
        /// -32768 to 32767 is accepted.
        /// </summary>
        public short ChangeType
        {
            get; 
            set; 
        }
        /// <summary>
        /// Holds only the number of a related row; the class has no property that reaches the
        /// related object itself.
        /// </summary>
        public int ParamFileMonthlyId
        {
            get; 
            set; 
        }
        /// <summary>
        /// No range check on Year or Month: a Month of 0 or 13 is stored unchanged, and so is a
        /// negative Year.
        /// </summary>
        public int Year
        {
            get; 
            set; 
        }
        public int Month
        {
            get; 
            set; 
        }
        public int Morning_S
        {
            get; 
            set; 
        }
        public int Afternon_S
        {
            get; 
            set; 
        }
        public int Night_S
        {
            get; 
            set; 
        }
        public bool Dec_Mor
        {
            get; 
            set; 
        }
        public string Pw_Path
        {
            get; 
            set; 
        }
        public bool AutoCardex
        {
            get; 
            set; 
        }
        public bool BimMorAutoInc
        {
            get; 
            set; 
        }
        public bool Janbaz_Hol
        {
            get; 
            set; 
        }
        public bool Peldavia_Shabka
        {
            get; 
            set; 
        }
        public bool Sh3_Shabka
        {
            get; 
            set; 
        }
        public short MorWorkType
        {
            get; 
            set; 
        }
        public short MissionWorkType
        {
            get; 
            set; 
        }
        public int Min_Abs2R
        {
            get; 
            set; 
        }
        public int Min_Mor2R
        {
            get; 
            set; 
        }
        public bool Abs2R_Ez
        {
            get; 
            set; 
        }
        public int Mor_Debt
        {
            get; 
            set; 
        }
        /// <summary>
        /// These three ints carry no unit fixed by the code and accept negative values as readily
        /// as positive ones.
        /// </summary>
        public int Lunch_Time
        {
            get; 
            set; 
        }
        public int Diner_Time
        {
            get; 
            set; 
        }
        public int BreakFast_Time
        {
            get; 
            set; 
        }
        public bool Fard_Absnt
        {
            get; 
            set; 
        }
        public bool Fard_Abs_T
        {
            get; 
            set; 
        }
        public bool Fard_AbsntPartTime
        {
            get; 
            set; 
        }
        public bool Nowbat_Need
        {
            get; 
            set; 
        }
        public int Min_Nbt_Sh
        {
            get; 
            set; 
        }
        public bool Peldavia_Haft
        {
            get; 
            set; 
        }
        public bool Peldavia_Mors
        {
            get; 
            set; 
        }
        public bool Peldavia_Bh
        {
            get; 
            set; 
        }
        public bool Peldavia_Dif
        {
            get; 
            set; 
        }
        public bool Peldavia_Abs
        {
            get; 
            set; 
        }
        public bool Peldavia_S_Abs
        {
            get; 
            set; 
        }
        public bool Peldavia_Bim
        {
            get; 
            set; 
        }
        public bool Peldavia_S_Mor
        {
            get; 
            set; 
        }
        public bool Peldavia_S_Bh
        {
            get; 
            set; 
        }
        public bool Peldavia_Za
        {
            get; 
            set; 
        }
        public bool Peldavia_Este
        {
            get; 
            set; 
        }
        /// <summary>
        /// Nothing keeps MinShabkar at or below MaxShabkar. For example, setting MinShabkar to 30
        /// and MaxShabkar to 10 stores both numbers as they are.
        /// </summary>
        public int MinShabkar
        {
            get; 
            set; 
        }
        public int MaxShabkar
        {
            get; 
            set; 
        }
        public bool DayProc
        {
            get; 
            set; 
        }
        public bool MonthProc
        {
            get; 
            set; 
        }
        public bool InProc
        {
            get; 
            set; 
        }
        public bool OutProc
        {
            get; 
            set; 
        }
        public int Time_Service
        {
            get; 
            set; 
        }
        public short Nof_Service
        {
            get; 
            set; 
        }
        /// <summary>
        /// Both machine-related strings stay null unless a caller sets them; no format is checked.
        /// </summary>
        public string ComputerName
        {
            get; 
            set; 
        }
        public string ComputerConnectToDevice
        {
            get; 
            set; 
        }
        public bool F_C_Delay
        {
            get; 
            set; 
        }
        public bool Abs_S_Mor
        {
            get; 
            set; 
        }
        public bool Mor_Adi_K
        {
            get; 
            set; 
        }
        public bool BackupOnServer
        {
            get; 
            set; 
        }
        public bool RelationDataBase
        {
            get; 
            set; 
        }
        public string Branch_MP
        {
            get; 
            set; 
        }
        public int Inc_Work
        {
            get; 
            set; 
        }
        public int MonthAbsJobran
        {
            get; 
            set; 
        }
        public short MonthAbsJobranType
        {
            get; 
            set; 
        }
        public int DailyDelayJobran
        {
            get; 
            set; 
        }
        public short DailyDelayJobranType
        {
            get; 
            set; 
        }
        public int Nega_Mor
        {
            get; 
            set; 
        }
        /// <summary>
        /// The _S and _E pairs for breakfast, lunch and dinner are independent ints. A start later
        /// than its end, such as Lunch_S 800 with Lunch_E 700, is accepted without complaint.
        /// </summary>
        public int Breakfast_S
        {
            get; 
            set; 
        }
        public int Breakfast_E
        {
            get; 
            set; 
        }
        public int Lunch_S
        {
            get; 
            set; 
        }
        public int Lunch_E
        {
            get; 
            set; 
        }
        public int Diner_S
        {
            get; 
            set; 
        }
        public int Diner_E
        {
            get; 
            set; 
        }
        public int MaxHolidayW
        {
            get; 
            set; 
        }
        /// <summary>
        /// Max_Ezafe1 and Min_Ezafe1 are unrelated as far as this class goes; no ordering between
        /// them is kept.
        /// </summary>
        public int Max_Ezafe1
        {
            get; 
            set; 
        }
        public int Max_Mo_Sha
        {
            get; 
            set; 
        }
        public int Min_Ezafe1
        {
            get; 
            set; 
        }
        public int Prev_Min_Ez
        {
            get; 
            set; 
        }
        public bool Bain_Esteh
        {
            get; 
            set; 
        }
        public bool Bain_Bim
        {
            get; 
            set; 
        }
        public bool Bain_Bh
        {
            get; 
            set; 
        }
        public bool Bain_Gh
        {
            get; 
            set; 
        }
        public bool After_Gh
        {
            get; 
            set; 
        }
        /// <summary>
        /// As with the other minimum and maximum pairs, MaxHolidOver may be set below MinHolidOver,
        /// and both values are still stored.
        /// </summary>
        public int MaxHolidOver
        {
            get; 
            set; 
        }
        public int MinHolidOver
        {
            get; 
            set; 
        }
        /// <summary>
        /// The four holiday start and end ints have no ordering or range enforced between them.
        /// </summary>
        public int H_S_Time
        {
            get; 
            set; 
        }
        public int H_E_Time
        {
            get; 
            set; 
        }
        public int H_S_TimeRz
        {
            get; 
            set; 
        }
        public int H_E_TimeRz
        {
            get; 
            set; 
        }
        public int HolidayMissionTime
        {
            get; 
            set; 
        }
        public int RasmiMissionOvertime
        {
            get; 
            set; 
        }
        public int HolidayOtherMorTime
        {
            get; 
            set; 
        }
        public bool Mor_S_HolidayW
        {
            get; 
            set; 
        }
        /// <summary>
        /// Like the other short fields here, it holds any short value, with no named set of allowed
        /// codes defined in this class.
        /// </summary>
        public short OneCardAbsType
        {
            get; 
            set; 
        }
        public bool RestingEzIsValid
        {
            get; 
            set; 
        }
        public bool RestingMorIsValid
        {
            get; 
            set; 
        }
        public int InvalidMonthToEdit
        {
            get; 
            set; 
        }
        public short ServiceAssianment
        {
            get; 
            set; 
        }
        public short GetMazadDay
        {
            get; 
            set; 
        }
        public int HolidayOffOvertime
        {
            get; 
            set; 
        }
        public int HolidayMissionOverTime
        {
            get; 
            set; 
        }
        public short HolidayW_Type
        {
            get; 
            set; 
        }
        /// <summary>
        /// Sixteen rounding settings follow, all stored as short: seven with a Day prefix, seven
        /// matching ones with a Month prefix for the same kinds, plus KarkerdRounding and
        /// NowbatRounding. The class gives no meaning to any particular number.
        /// </summary>
        public short DayEzRounding
        {
            get; 
            set; 
        }
        public short DayAbsRounding
        {
            get; 
            set; 
        }
        public short DayShabKariRounding
        {
            get; 
            set; 
        }
        public short DayMorRounding
        {
            get; 
            set; 
        }
        public short DayMamRounding
        {
            get; 
            set; 
        }
        public short DayHolidayWorkingRounding
        {
            get; 
            set; 
        }
        public short DayDelayRounding
        {
            get; 
            set; 
        }
        public short MonthEzRounding
        {
            get; 
            set; 
        }
        public short MonthAbsRounding
        {
            get; 
            set; 
        }
        public short MonthShabKariRounding
        {
            get; 
            set; 
        }
        public short MonthMorRounding
        {
            get; 
            set; 
        }
        public short MonthMamRounding
        {
            get; 
            set; 
        }
        public short MonthHolidayWorkingRounding
        {
            get; 
            set; 
        }
        public short MonthDelayRounding
        {
            get; 
            set; 
        }
        public short KarkerdRounding
        {
            get; 
            set; 
        }
        public short NowbatRounding
        {
            get; 
            set; 
        }
        /// <summary>
        /// The six FromEz and FromMor flags are separate bools. Setting one leaves the others
        /// untouched, so any mix of true and false can be stored, including all six true.
        /// </summary>
        public bool BreakfastFromEz
        {
            get; 
            set; 
        }
        public bool LunchFromEz
        {
            get; 
            set; 
        }
        public bool DinnerFromEz
        {
            get; 
            set; 
        }
        public bool BreakfastFromMor
        {
            get; 
            set; 
        }
        public bool LunchFromMor
        {
            get; 
            set; 
        }
        public bool DinnerFromMor
        {
            get; 
            set; 
        }
        public short HospitalProductivity
        {
            get; 
            set; 
        }
        public bool HpKasr
        {
            get; 
            set; 
        }
        public int BranchCode
        {
            get; 
            set; 
        }
        public bool ZayemanMorAutoInc
        {
            get; 
            set; 
        }
        public short DailyOverShowType
        {
            get; 
            set; 
        }
        /// <summary>
        /// Unlike DailyOverShowType, which sits just above it as a short, this one is a bool and
        /// holds only two states.
        /// </summary>
        public bool DailyOverType
        {
            get; 
            set; 
        }
        public bool SMamOver
        {
            get; 
            set; 
        }
        public bool HolidayW_InHoliday
        {
            get; 
            set; 
        }
        public int MorKasrViaAbs
        {
            get; 
            set; 
        }
        public bool OversAction
        {
            get; 
            set; 
        }
		/// <summary>
		/// These compact auto-property declarations behave the same as the expanded get and set
		/// blocks above, with the same defaults of 0 and false.
		/// </summary>
		public int EzJobranWithNegaMor { get; set; }
		public bool OverTimeActive { get; set; }

		public bool PSA { get; set; }
		public bool KAID { get; set; }
		#endregion
    }
}
