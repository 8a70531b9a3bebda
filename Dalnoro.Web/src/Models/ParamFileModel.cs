/*
 * Holds attendance and workflow configuration as a flat, serializable set of properties, one per
 * stored setting. Each property's attributes describe it to the surrounding framework: ColumnName
 * gives the stored key, RequiredValidation, ClientInteger, ClientRange and EmailAddress give input
 * rules, and SettingMetadata supplies a default or a description resource. Time and date settings
 * come in pairs: a string property carries the formatted text and the validation attribute, and a
 * separate int or DateTime property holds the value, named through SourcePropertyName. The two
 * WF_MamCntrTitle setters are the only logic in the class; they keep the matching checkbox flags
 * in step with the titles.
 */
using Support;

using System;


namespace Dalnoro.Web.Models
{
	/// <summary>
	/// Pairing rule for the whole class: each SourcePropertyName is a plain string that must equal
	/// the name of its companion property exactly, so renaming a numeric property such as Night_S
	/// also means editing the string in the attribute above its formatted twin.
	/// </summary>
	[Serializable]
	public class ParamFileModel
	{
		/// <summary>
		/// The stored key is "BeginDayOfMonth", not the property name, so the column string is what
		/// ties this value to storage.
		/// </summary>
		[ColumnName("BeginDayOfMonth")]
		[ClientInteger]
		[RequiredValidation("")]
		public int Start_Day { get; set; }

		/// <summary>
		/// Has no ColumnName or validation attributes, unlike the neighbouring settings.
		/// </summary>
		public int YearStartDay { get; set; }

		/// <summary>
		/// The column is "EndOfNightWork" while the validation cites Morning_S, so the column name,
		/// the formatted property and the numeric property have three different names for one
		/// setting.
		/// </summary>
		[ColumnName("EndOfNightWork")]
		[TimeValidation(SourcePropertyName = "Morning_S")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MorningSTimeFormatted { get; set; }
		/// <summary>
		/// Numeric companion of MorningSTimeFormatted; it carries no attributes of its own, since
		/// the ColumnName and validation sit on the string property.
		/// </summary>
		public int Morning_S { get; set; }

		/// <summary>
		/// Here the column name and the cited source property are both "Night_S", matching the int
		/// property below.
		/// </summary>
		[ColumnName("Night_S")]
		[TimeValidation(SourcePropertyName = "Night_S")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string NightSTimeFormatted { get; set; }
		public int Night_S { get; set; }



		/// <summary>
		/// Required, but with no ClientInteger or ClientRange, so no client-side numeric bound is
		/// declared for this short.
		/// </summary>
		[ColumnName("Pay_Format")]
		[RequiredValidation("")]
		public short Pay_Format { get; set; }

		[ColumnName("Dec_Mor")]
		public bool Dec_Mor { get; set; }

		/// <summary>
		/// A path setting with no ColumnName or validation, unlike PersFilePath further down, which
		/// has a column name.
		/// </summary>
		public string Pw_Path  { get; set; }
		
		[ColumnName("AutoCardex")]
		public bool AutoCardex { get; set; }

		[ColumnName("BimMorAutoInc")]
		public bool BimMorAutoInc { get; set; }


		[ColumnName("ZayemanMorAutoInc")]
		public bool ZayemanMorAutoInc { get; set; }

		[ColumnName("KAID")]
		public bool KAID { get; set; }

		[ColumnName("Janbaz_Hol")]
		public bool Janbaz_Hol { get; set; }

		[ColumnName("Peldavia_Shabka")]
		public bool Peldavia_Shabka { get; set; }

		[ColumnName("Sh3_Shabka")]
		public bool Sh3_Shabka { get; set; }

		[ColumnName("MorWorkType")]
		public short MorWorkType { get; set; }

		[ColumnName("MissionWorkType")]
		public short MissionWorkType { get; set; }


		[ColumnName("Min_Abs2R")]
		[TimeValidation(SourcePropertyName = "Min_Abs2R")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MinAbs2RTimeFormatted { get; set; }
		public int Min_Abs2R { get; set; }

		[ColumnName("Pos_Need")]
		public bool Pos_Need { get; set; }

		/// <summary>
		/// PSA and PSATitle are a flag and a title with no ColumnName attributes.
		/// </summary>
		public bool PSA { get; set; }

		public string PSATitle { get; set; }

		/// <summary>
		/// Integer-only on the client but not required, so an empty entry is not rejected by
		/// RequiredValidation.
		/// </summary>
		[ColumnName("Mor_Debt")]
		[ClientInteger]
		public int Mor_Debt { get; set; }

		/// <summary>
		/// The six meal flags that follow form two parallel sets, FromEz and FromMor, one for each
		/// of breakfast, lunch and dinner.
		/// </summary>
		[ColumnName("LunchFromEz")]
		public bool LunchFromEz { get; set; }

		[ColumnName("DinnerFromEz")]
		public bool DinnerFromEz { get; set; }

		[ColumnName("BreakfastFromEz")]
		public bool BreakfastFromEz { get; set; }

		[ColumnName("LunchFromMor")]
		public bool LunchFromMor { get; set; }

		[ColumnName("BreakfastFromMor")]
		public bool BreakfastFromMor { get; set; }

		[ColumnName("DinnerFromMor")]
		public bool DinnerFromMor { get; set; }


		/// <summary>
		/// Lunch_Time, Diner_Time and BreakFast_Time follow the usual pair shape: a required
		/// "00:00"-defaulted string, validated against the int property of the same name.
		/// </summary>
		[ColumnName("Lunch_Time")]
		[TimeValidation(SourcePropertyName = "Lunch_Time")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string LunchTimeFormatted { get; set; }
		public int Lunch_Time { get; set; }

		[ColumnName("Diner_Time")]
		[TimeValidation(SourcePropertyName = "Diner_Time")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string DinerTimeFormatted { get; set; }
		public int Diner_Time { get; set; }

		[ColumnName("BreakFast_Time")]
		[TimeValidation(SourcePropertyName = "BreakFast_Time")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string BreakFastTimeFormatted { get; set; }
		public int BreakFast_Time { get; set; }

		[ColumnName("Fard_Absnt")]
		public bool Fard_Absnt { get; set; }

		[ColumnName("Fard_Abs_T")]
		public bool Fard_Abs_T { get; set; }

		[ColumnName("Fard_AbsntPartTime")]
		public bool Fard_AbsntPartTime { get; set; }

		[ColumnName("Abs2R_Ez")]
		public bool Abs2R_Ez { get; set; }

		[ColumnName("Nowbat_Need")]
		public bool Nowbat_Need { get; set; }

		/// <summary>
		/// Nullable int with no RequiredValidation, so null is a legal value.
		/// </summary>
		[ColumnName("Min_Nbt_Sh")]
		[ClientInteger]
		public int? Min_Nbt_Sh { get; set; }


		/// <summary>
		/// Several Peldavia_* flags map to descriptive column names. The column, not the property name,
		/// identifies the stored setting.
		/// </summary>
		[ColumnName("ShiftDifferenceForSpecialCalendar")]
		public bool Peldavia_Dif { get; set; }

		[ColumnName("WeeklyMazad")]
		public bool Peldavia_Haft { get; set; }

		[ColumnName("DailyVacationWithoutWage")]
		public bool Peldavia_Bh { get; set; }

		[ColumnName("DailyAbs")]
		public bool Peldavia_Abs { get; set; }

		[ColumnName("HourlyKasrkar")]
		public bool Peldavia_S_Abs { get; set; }

		[ColumnName("Illness")]
		public bool Peldavia_Bim { get; set; }

		[ColumnName("HourlyVacationWithWage")]
		public bool Peldavia_S_Mor { get; set; }

		[ColumnName("HourlyVacationWithoutWage")]
		public bool Peldavia_S_Bh { get; set; }

		[ColumnName("DailyVacationsWithWage")]
		public bool Peldavia_Mors { get; set; }






		/// <summary>
		/// The only setting in the class whose SettingMetadata sets MinValueWarning; the value 2 is
		/// passed through to whatever reads the metadata.
		/// </summary>
		[ColumnName("MinShabkar")]
		[TimeValidation(SourcePropertyName = "MinShabkar")]
		[SettingMetadata(MinValueWarning = 2, DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MinShabkarTimeFormatted { get; set; }
		public int MinShabkar { get; set; }

		[ColumnName("MaxShabkar")]
		[TimeValidation(SourcePropertyName = "MaxShabkar")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MaxShabkarTimeFormatted { get; set; }
		public int MaxShabkar { get; set; }

		[ColumnName("DayProc")]
		public bool DayProc { get; set; }

		[ColumnName("MonthProc")]
		public bool MonthProc { get; set; }

		[ColumnName("InProc")]
		public bool InProc { get; set; }

		[ColumnName("OutProc")]
		public bool OutProc { get; set; }

		/// <summary>
		/// Time_Service is a time pair; Nof_Service below it is a required integer count.
		/// </summary>
		[ColumnName("Time_Service")]
		[TimeValidation(SourcePropertyName = "Time_Service")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string ServiceTimeFormatted { get; set; }
		public int Time_Service { get; set; }

		[ColumnName("Nof_Service")]
		[ClientInteger]
		[RequiredValidation("")]
		public short Nof_Service { get; set; }

		[ColumnName("ServiceAssianment")]
		public byte ServiceAssianment { get; set; }

		[ColumnName("GetMazadDay")]
		public byte GetMazadDay { get; set; }


		[ColumnName("Abs_S_Mor")]
		public bool Abs_S_Mor { get; set; }



		/// <summary>
		/// Restricted to -31 through 31 on the client and described with the "DayCount" resource,
		/// so negative day counts are accepted.
		/// </summary>
		[ColumnName("Inc_Work")]
		[ClientInteger]
		[RequiredValidation("")]
		[SettingMetadata(DescriptionResourceId = "DayCount")]
		[ClientRange(-31d, 31d)]
		public int Inc_Work { get; set; }

		/// <summary>
		/// Uses TimeSpanValidation with DigitNumber 3, and the default "000:00" has three hour
		/// digits to match; compare the two-digit "24:00" default under DigitNumber 2 on
		/// MaxHolidayW.
		/// </summary>
		[ColumnName("MonthAbsJobran")]
		[TimeSpanValidation(SourcePropertyName = "MonthAbsJobran", DigitNumber = 3)]
		[SettingMetadata(DefaultValue = "000:00")]
		[RequiredValidation("")]
		public string MonthAbsJobranTimeFormatted { get; set; }
		public int MonthAbsJobran { get; set; }

		/// <summary>
		/// Each Jobran amount has a required short type setting beside it: MonthAbsJobran with
		/// MonthAbsJobranType, and DailyDelayJobran with DailyDelayJobranType.
		/// </summary>
		[ColumnName("MonthAbsJobranType")]
		[RequiredValidation("")]
		public short MonthAbsJobranType { get; set; }



		[ColumnName("DailyDelayJobran")]
		[TimeValidation(SourcePropertyName = "DailyDelayJobran")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string DailyDelayJobranTimeFormatted { get; set; }
		public int DailyDelayJobran { get; set; }

		[ColumnName("DailyDelayJobranType")]
		[RequiredValidation("")]
		public short DailyDelayJobranType { get; set; }

		/// <summary>
		/// Plain int with a column name and no validation attributes.
		/// </summary>
		[ColumnName("Nega_Mor")]
		public int Nega_Mor { get; set; }

		/// <summary>
		/// The six meal window pairs from here to Diner_E are start and end times, each required
		/// and defaulting to "00:00".
		/// </summary>
		[ColumnName("Breakfast_S")]
		[TimeValidation(SourcePropertyName = "Breakfast_S")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string BreakfastSTimeFormatted { get; set; }
		public int Breakfast_S { get; set; }

		[ColumnName("Breakfast_E")]
		[TimeValidation(SourcePropertyName = "Breakfast_E")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string BreakfastETimeFormatted { get; set; }
		public int Breakfast_E { get; set; }

		[ColumnName("Lunch_S")]
		[TimeValidation(SourcePropertyName = "Lunch_S")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string LunchSTimeFormatted { get; set; }
		public int Lunch_S { get; set; }

		[ColumnName("Lunch_E")]
		[TimeValidation(SourcePropertyName = "Lunch_E")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string LunchETimeFormatted { get; set; }
		public int Lunch_E { get; set; }

		[ColumnName("Diner_S")]
		[TimeValidation(SourcePropertyName = "Diner_S")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string DinerSTimeFormatted { get; set; }
		public int Diner_S { get; set; }

		[ColumnName("Diner_E")]
		[TimeValidation(SourcePropertyName = "Diner_E")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string DinerETimeFormatted { get; set; }
		public int Diner_E { get; set; }

		/// <summary>
		/// Duration-style field with DigitNumber 2; its default "24:00" is the only default in this
		/// group that is not zero hours.
		/// </summary>
		[ColumnName("MaxHolidayW")]
		[TimeSpanValidation(SourcePropertyName = "MaxHolidayW", DigitNumber = 2)]
		[SettingMetadata(DefaultValue = "24:00")]
		[RequiredValidation("")]
		public string MaxHolidayWTimeFormatted { get; set; }
		public int MaxHolidayW { get; set; }

		[ColumnName("Min_Ezafe1")]
		[TimeValidation(SourcePropertyName = "Min_Ezafe1")]
		[SettingMetadata(DefaultValue = "0")]
		[RequiredValidation("")]
		public string MinEzafe1TimeFormatted { get; set; }
		public int Min_Ezafe1 { get; set; }

		[ColumnName("Prev_Min_Ez")]
		[TimeValidation(SourcePropertyName = "Prev_Min_Ez")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string PrevMinEzTimeFormatted { get; set; }
		public int Prev_Min_Ez { get; set; }

		[ColumnName("Max_Ezafe1")]
		[ClientInteger]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public int Max_Ezafe1 { get; set; }

		/// <summary>
		/// Three-digit duration whose default "099:00" fills all three hour digits allowed by
		/// DigitNumber 3.
		/// </summary>
		[ColumnName("Max_Mo_Sha")]
		[TimeSpanValidation(SourcePropertyName = "Max_Mo_Sha", DigitNumber = 3)]
		[SettingMetadata(DefaultValue = "099:00")]
		[RequiredValidation("")]
		public string MaxMoShaTimeFormatted { get; set; }
		public int Max_Mo_Sha { get; set; }

		/// <summary>
		/// Defaults to "08:00", one of the few time settings whose default is not midnight.
		/// </summary>
		[ColumnName("Min_Mor2R")]
		[TimeValidation(SourcePropertyName = "Min_Mor2R")]
		[SettingMetadata(DefaultValue = "08:00")]
		[RequiredValidation("")]
		public string MinMor2RTimeFormatted { get; set; }
		public int Min_Mor2R { get; set; }


		[ColumnName("Bain_Esteh")]
		public bool Bain_Esteh { get; set; }

		[ColumnName("Bain_Bim")]
		public bool Bain_Bim { get; set; }

		[ColumnName("Bain_Bh")]
		public bool Bain_Bh { get; set; }

		[ColumnName("Bain_Gh")]
		public bool Bain_Gh { get; set; }

		/// <summary>
		/// The property is After_Gh, but the stored key is "After_Gh_Holiday".
		/// </summary>
		[ColumnName("After_Gh_Holiday")]
		public bool After_Gh { get; set; }

		[ColumnName("OneCardAbsType")]
		public short OneCardAbsType { get; set; }

		/// <summary>
		/// The column carries a "ForSpecialCalendar" suffix while the source property is
		/// MaxHolidOver, so searching by one name will not find the other.
		/// </summary>
		[ColumnName("MaxHolidOverForSpecialCalendar")]
		[TimeSpanValidation(SourcePropertyName = "MaxHolidOver", DigitNumber = 2)]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MaxHolidOverTimeFormatted { get; set; }
		public int MaxHolidOver { get; set; }

		/// <summary>
		/// Uses TimeValidation, while its maximum counterpart above uses TimeSpanValidation with
		/// DigitNumber 2.
		/// </summary>
		[ColumnName("MinHolidOverForSpecialCalendar")]
		[TimeValidation(SourcePropertyName = "MinHolidOver")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MinHolidOverTimeFormatted { get; set; }
		public int MinHolidOver { get; set; }

		/// <summary>
		/// The column "HSTimeSpecialCalendar" differs from the source property H_S_Time; the Rz
		/// pair below keeps column and source names equal.
		/// </summary>
		[ColumnName("HSTimeSpecialCalendar")]
		[TimeValidation(SourcePropertyName = "H_S_Time")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HSTimeFormatted { get; set; }
		public int H_S_Time { get; set; }

		[ColumnName("HETimeSpecialCalendar")]
		[TimeValidation(SourcePropertyName = "H_E_Time")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HETimeFormatted { get; set; }
		public int H_E_Time { get; set; }


		[ColumnName("H_S_TimeRz")]
		[TimeValidation(SourcePropertyName = "H_S_TimeRz")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HSTimeRzFormatted { get; set; }
		public int H_S_TimeRz { get; set; }

		[ColumnName("H_E_TimeRz")]
		[TimeValidation(SourcePropertyName = "H_E_TimeRz")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HETimeRzFormatted { get; set; }
		public int H_E_TimeRz { get; set; }



		[ColumnName("HolidayMissionTime")]
		[TimeValidation(SourcePropertyName = "HolidayMissionTime")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HolidayMissionTimeFormatted { get; set; }
		public int HolidayMissionTime { get; set; }

		/// <summary>
		/// The column says "OverWork" while the source property says "Overtime"; the
		/// SourcePropertyName string matches the int property's exact casing, RasmiMissionOvertime.
		/// </summary>
		[ColumnName("RasmiMissionOverWork")]
		[TimeValidation(SourcePropertyName = "RasmiMissionOvertime")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string RasmiMissionOverTimeFormatted { get; set; }
		public int RasmiMissionOvertime { get; set; }

		[ColumnName("HolidayOtherMorTimeForSpecialCalendar")]
		[TimeValidation(SourcePropertyName = "HolidayOtherMorTime")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HolidayOtherMorTimeFormatted { get; set; }
		public int HolidayOtherMorTime { get; set; }

		[ColumnName("Mor_S_HolidayW")]
		public bool Mor_S_HolidayW { get; set; }

		[ColumnName("RestingEzIsValid")]
		public bool RestingEzIsValid { get; set; }

		[ColumnName("RestingMorIsValid")]
		public bool RestingMorIsValid { get; set; }


		/// <summary>
		/// Range 1 through 999, and the default "999" sits at the top of that range.
		/// </summary>
		[ColumnName("InvalidMonthToEdit")]
		[ClientRange(1d, 999d)]
		[ClientInteger]
		[SettingMetadata(DefaultValue = "999")]
		[RequiredValidation("")]
		public int InvalidMonthToEdit { get; set; }

		[ColumnName("DailyOverShowType")]
		public short DailyOverShowType { get; set; }

		[ColumnName("DailyOverType")]
		public bool DailyOverType { get; set; }

		/// <summary>
		/// The rounding settings from here down are all required integer shorts; those from
		/// KarkerdRounding onward have no ColumnName attribute.
		/// </summary>
		[ColumnName("DayEzRounding")]
		[ClientInteger]
		[RequiredValidation("")]
		public short DayEzRounding { get; set; }

		[ColumnName("DayAbsRounding")]
		[RequiredValidation("")]
		[ClientInteger]
		public short DayAbsRounding { get; set; }

		[ColumnName("DayMorRounding")]
		[ClientInteger]
		[RequiredValidation("")]
		public short DayMorRounding { get; set; }

		[ColumnName("DayMamRounding")]
		[ClientInteger]
		[RequiredValidation("")]
		public short DayMamRounding { get; set; }

		[ColumnName("MonthMamRounding")]
		[ClientInteger]
		[RequiredValidation("")]
		public short MonthMamRounding { get; set; }

		[ColumnName("MonthEzRounding")]
		[RequiredValidation("")]
		[ClientInteger]
		public short MonthEzRounding { get; set; }

		[ColumnName("MonthAbsRounding")]
		[RequiredValidation("")]
		[ClientInteger]
		public short MonthAbsRounding { get; set; }

		[ColumnName("DayShabKariRounding")]
		[RequiredValidation("")]
		[ClientInteger]
		public short DayShabKariRounding { get; set; }

		[ColumnName("MonthShabKariRounding")]
		[ClientInteger]
		[RequiredValidation("")]
		public short MonthShabKariRounding { get; set; }

		[ColumnName("MonthMorRounding")]
		[ClientInteger]
		[RequiredValidation("")]
		public short MonthMorRounding { get; set; }

		[ClientInteger]
		[RequiredValidation("")]
		public short KarkerdRounding { get; set; }

		[RequiredValidation("")]
		[ClientInteger]
		public short NowbatRounding { get; set; }

		[ClientInteger]
		[RequiredValidation("")]
		public short DayHolidayWorkingRounding { get; set; }

		[ClientInteger]
		[RequiredValidation("")]
		public short MonthHolidayWorkingRounding { get; set; }

		[ClientInteger]
		[RequiredValidation("")]
		public short DayDelayRounding { get; set; }

		[RequiredValidation("")]
		[ClientInteger]
		public short MonthDelayRounding { get; set; }


		/// <summary>
		/// Same layout as RasmiMissionOverTimeFormatted: the column name ends in "OverWork" and the
		/// cited property ends in "Overtime".
		/// </summary>
		[ColumnName("HolidayOffOverWorkForSpecialCalendar")]
		[TimeValidation(SourcePropertyName = "HolidayOffOvertime")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HolidayOffOverTimeFormatted { get; set; }
		public int HolidayOffOvertime { get; set; }

		[ColumnName("HolidayMissionOverWork")]
		[TimeValidation(SourcePropertyName = "HolidayMissionOverTime")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string HolidayMissionOverTimeFormatted { get; set; }
		public int HolidayMissionOverTime { get; set; }

		/// <summary>
		/// Bare short with no attributes.
		/// </summary>
		public short HospitalProductivity { get; set; }

		[ColumnName("Bim1To30")]
		public bool Bim1To30 { get; set; }

		[ColumnName("Za1To30")]
		public bool Za1To30 { get; set; }

		[ColumnName("HpKasr")]
		public bool HpKasr { get; set; }


		/// <summary>
		/// Stored under "BirthVacation", though the property name is Peldavia_Za.
		/// </summary>
		[ColumnName("BirthVacation")]
		public bool Peldavia_Za { get; set; }

		/// <summary>
		/// Stored under "EstelajiVacation", though the property name is Peldavia_Este.
		/// </summary>
		[ColumnName("EstelajiVacation")]
		public bool Peldavia_Este { get; set; }

		[ColumnName("SMamOver")]
		public bool SMamOver { get; set; }

		/// <summary>
		/// Has no ColumnName, unlike the surrounding flags.
		/// </summary>
		public bool HolidayW_InHoliday { get; set; }


		/// <summary>
		/// Time pair in the standard form: required, "00:00" default, and the source set to the int
		/// property of the same name.
		/// </summary>
		[ColumnName("MorKasrViaAbs")]
		[TimeValidation(SourcePropertyName = "MorKasrViaAbs")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string MorKasrViaAbsTimeFormatted { get; set; }
		public int MorKasrViaAbs { get; set; }

		[ColumnName("OversAction")]
		public bool OversAction { get; set; }


		/// <summary>
		/// MaxMonthlyEste and MaxYearlyEste are day counts with the "DayCount" description but,
		/// unlike Inc_Work, no ClientRange.
		/// </summary>
		[ColumnName("MaxMonthlyEste")]
		[SettingMetadata(DescriptionResourceId = "DayCount")]
		[ClientInteger]
		[RequiredValidation("")]
		public int MaxMonthlyEste { get; set; }



		[ColumnName("MaxYearlyEste")]
		[SettingMetadata(DescriptionResourceId = "DayCount")]
		[ClientInteger]
		[RequiredValidation("")]
		public int MaxYearlyEste { get; set; }

		/// <summary>
		/// Unlike most formatted settings, the two Ramadan date strings carry PersianDateValidation
		/// but no RequiredValidation; each names an int companion as its source.
		/// </summary>
		[ColumnName("StartDateOfRamadan")]
		[PersianDateValidation(SourcePropertyName = "RamezanSDate")]
		public string RamezanSDateFormatted { get; set; }
		public int RamezanSDate { get; set; }

		[ColumnName("EndDateOfRamadan")]
		[PersianDateValidation(SourcePropertyName = "RamezanEDate")]
		public string RamezanEDateFormatted { get; set; }
		public int RamezanEDate { get; set; }

		/// <summary>
		/// Defaults to "07:20"; IsEstehDayTimeFix below is a separate flag stored under its own
		/// column.
		/// </summary>
		[ColumnName("EstehDayTime")]
		[TimeValidation(SourcePropertyName = "EstehDayTime")]
		[SettingMetadata(DefaultValue = "07:20")]
		[RequiredValidation("")]
		public string EstehDayTimeFormatted { get; set; }
		public int EstehDayTime { get; set; }


		[ColumnName("IsEstehDayTimeFix")]
		public bool IsEstehDayTimeFix { get; set; }

		/// <summary>
		/// Required integer whose default "1" is written as a plain number rather than in a time
		/// format.
		/// </summary>
		[ColumnName("NofGates")]
		[ClientInteger]
		[SettingMetadata(DefaultValue = "1")]
		[RequiredValidation("")]
		public int NofGates { get; set; }

		[ColumnName("HolidayW_Type")]
		[RequiredValidation("")]
		public short HolidayW_Type { get; set; }


		[ColumnName("Cno_Eq_Pno")]
		public bool Cno_Eq_Pno { get; set; }

		[ColumnName("Conv_C2P")]
		public bool Conv_C2P { get; set; }

		/// <summary>
		/// The entries from here through ReadClock are bare properties with no column or validation
		/// attributes.
		/// </summary>
		public int M_M_Date_Main { get; set; }
		public bool ActiveDirectory { get; set; }

		public bool ReadClock { get; set; }

		/// <summary>
		/// SMTP settings: SmtpPort below is nullable, so an unset port is null rather than 0.
		/// </summary>
		[ColumnName("SmtpAddress")]
		public string SmtpAddress { get; set; }

		[ColumnName("SmtpPort")]
		[ClientInteger]
		public int? SmtpPort { get; set; }

		/// <summary>
		/// The EmailAddress attribute is the only address-format rule on this model.
		/// </summary>
		[ColumnName("SmtpEmail")]
		[EmailAddress("")]
		public string SmtpEmail  { get; set; }

		[ColumnName("SmtpEmailPassword")]
		public string SmtpEmailPassword { get; set; }

		[ColumnName("EmailSignture")]
		public string EmailSignture { get; set; }

		/// <summary>
		/// ManagerPrevMonthAccess and EmpPrevMonthAccess are integer-only on the client but have no
		/// column names and no range.
		/// </summary>
		[ClientInteger]
		public int ManagerPrevMonthAccess { get; set; }

		[ClientInteger]
		public int EmpPrevMonthAccess { get; set; }

		public int CurrentYear { get; set; }

		public int FinancialYear { get; set; }

		/// <summary>
		/// Nullable bool with the stored key "SSL", so it has three states, true, false or null;
		/// SmtpUseDefaultCredential below works the same way under "DefaultCredential".
		/// </summary>
		[ColumnName("SSL")]
		public bool? SmtpEnableSsl { get; set; }

		[ColumnName("DefaultCredential")]
		public bool? SmtpUseDefaultCredential { get; set; }



		[ColumnName("PersFilePath")]
		public string PersFilePath { get; set; }

		/// <summary>
		/// Year and Month are integer-only on the client with no range attribute, so any integer
		/// passes the client rule.
		/// </summary>
		[ColumnName("Year")]
		[ClientInteger]
		public int Year { get; set; }

		[ColumnName("Month")]
		[ClientInteger]
		public int Month { get; set; }

		public int BranchCode { get; set; }





		/// <summary>
		/// From here on the workflow settings use full Persian phrases as column names; the exact
		/// text, punctuation included, is the key, so editing it detaches the property from its
		/// stored setting.
		/// </summary>
		[ColumnName("تلرانس تردد برای مجوزهای ساعتی درخواست شده")]
		[TimeValidation(SourcePropertyName = "WF_Tolerance")]
		[SettingMetadata(DefaultValue = "00:00")]
		[RequiredValidation("")]
		public string WF_ToleranceFormatted { get; set; }
		public int WF_Tolerance { get; set; }

		[ColumnName("در صورت کمبود ذخیره مرخصی استحقاقی ، درخواست صادر نشود")]
		public bool WF_MandeControl { get; set; }

		[ColumnName("دریافت مدت اضافه کار تردد اجباری باشد")]
		public bool WF_OverDurationIsMandatory { get; set; }

		[ColumnName("مدیر امکان ویرایش مدت اضافه کاری را دارد")]
		public bool WF_EzChangeByMgr { get; set; }

		[ColumnName("در درخواست مرخصی ساعتی, باید مدت مرخصی ساعتی مشخص گردد. (مدت صفر پذیرفته نشود)")]
		public bool WF_SMor_Duration_Need { get; set; }

		/// <summary>
		/// Stored in a byte, and its DescriptionResourceId is a Persian phrase rather than a short
		/// key such as "DayCount".
		/// </summary>
		[ColumnName("تعداد ماههای قابل نمایش ( کارت تردد ماهیانه)")]
		[SettingMetadata(DescriptionResourceId = "تعداد ماه")]
		[ClientRange(-31d, 31d)]
		[ClientInteger]
		public byte WF_IoShowMonths { get; set; }

		/// <summary>
		/// Limited to -31 through 31 on the client, with the "DayCount" description, like Inc_Work.
		/// </summary>
		[ColumnName("سقف تعداد روزهای قابل درخواست اضافه کار")]
		[ClientInteger]
		[SettingMetadata(DescriptionResourceId = "DayCount")]
		[ClientRange(-31d, 31d)]
		public int WF_EzMaxDays { get; set; }

		[ColumnName("مانده مرخصی نمایش داده شود")]
		public bool WF_ShowRemainKardex { get; set; }

		[ColumnName("انواع بازه های قابل رویت درخواست ها در کارتابل مدیر")]
        public short WF_DayExpireType { get; set; }
        
        /// <summary>
        /// The expiry and deadline integers here have no attributes; only WF_DayExpireType above
        /// has a column name.
        /// </summary>
        public int WF_ExpireLimitDays { get; set; }
        public int WF_ExpireLimitDays1 { get; set; }
        public int WF_DayExpire { get; set; }
        public int WF_MonthExpire { get; set; }

        public int WF_CTDeadLine { get; set; }

        [ColumnName("تجهیزات مورد نیاز از کاربر دریافت گردد")]
        public bool WF_DutyTools { get; set; }

		[ColumnName("محل تامین اعتبار از کاربر دریافت گردد")]
        public bool WF_DutyTamin { get; set; }

		[ColumnName("ساعت رفت و برگشت از کاربر دریافت گردد")]
        public bool WF_HasTimeInMisionDaily { get; set; }


		/// <summary>
		/// This checkbox shares its column name with WF_MamCntrTitle1, and the title's setter
		/// overwrites it, so whichever of the two is assigned last sets the flag.
		/// </summary>
		[ColumnName("عنوان ویژگی عددی اول از کاربر دریافت گردد")]
        public bool WF_MamCntrTitle1CheckBox { get; set; }

		[ColumnName("عنوان ویژگی عددی دوم از کاربر دریافت گردد")]
        public bool WF_MamCntrTitle2CheckBox { get; set; }

		/// <summary>
		/// Backing field for WF_MamCntrTitle1; the property needs an explicit setter because
		/// assigning it also updates the checkbox.
		/// </summary>
		private string _wfMamCntrTitle1;
		/// <summary>
		/// Assigning null or "" clears WF_MamCntrTitle1CheckBox, and any other text such as "X"
		/// sets it to true; the title is stored unchanged either way.
		/// </summary>
		[ColumnName("عنوان ویژگی عددی اول از کاربر دریافت گردد")]
		public string WF_MamCntrTitle1 { get => _wfMamCntrTitle1; set { _wfMamCntrTitle1 = value; WF_MamCntrTitle1CheckBox = string.IsNullOrEmpty(value) ? false : true; } }

		/// <summary>
		/// Backing field for WF_MamCntrTitle2, mirroring the first title.
		/// </summary>
		private string _wfMamCntrTitle2;
		/// <summary>
		/// Same rule as the first title: an empty or null value sets WF_MamCntrTitle2CheckBox to
		/// false, and any non-empty text sets it to true.
		/// </summary>
		[ColumnName("عنوان ویژگی عددی دوم از کاربر دریافت گردد")]
		public string WF_MamCntrTitle2 { get => _wfMamCntrTitle2; set { _wfMamCntrTitle2 = value; WF_MamCntrTitle2CheckBox = string.IsNullOrEmpty(value) ? false : true; } }


        public bool K_UPC { get; set; }

        public byte K_UPML { get; set; }

		/// <summary>
		/// Unlike the Ramadan dates, the companion here is a DateTime rather than an int, and
		/// neither this property nor its formatted twin has a ColumnName.
		/// </summary>
		public DateTime WF_StartDate { get; set; }

		/// <summary>
		/// PersianDateValidation cites WF_StartDate as its source; like the Ramadan dates, it is
		/// not marked as required.
		/// </summary>
		[PersianDateValidation(SourcePropertyName = "WF_StartDate")]
		public string WF_StartDateFormatted { get; set; }

    }
}
