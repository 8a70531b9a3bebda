/*
 * Extends the employee summary with seven limits. Each limit has a string, an integer that the
 * string's validation attribute names as its source, and a bool Changed flag. Each string and its
 * flag carry the same ColumnName. SettingMetadata gives each string a default text.
 */
using Support;

namespace Dalnoro.Web.Models
{
	public class EmployeeOversLimitationModel : EmployeeSummaryInformationModel
	{
		/// <summary>
		/// The Prev, After, Bain and Holiday integers are non-nullable, so they start at 0, and
		/// their strings default to 00:00.
		/// </summary>
		[TimeValidation(SourcePropertyName = "Prev_BNOver")]
		[ColumnName("BeforeShift")]
		[SettingMetadata(DefaultValue = "00:00")]
		public string PrevBnOverTimeFormatted { get; set; }

		public int Prev_BNOver { get; set; }

		/// <summary>
		/// Uses BeforeShift as its column name, which differs from the Prev_BNOver property name.
		/// </summary>
		[ColumnName("BeforeShift")]
		public bool PrevBnOverChanged { get; set; }

		[TimeValidation(SourcePropertyName = "After_BNOver")]
		[ColumnName("AfterShift")]
		[SettingMetadata(DefaultValue = "00:00")]
		public string AfterBnOverTimeFormatted { get; set; }

		public int After_BNOver { get; set; }

		[ColumnName("AfterShift")]
		public bool AfterBnOverChanged { get; set; }

		[TimeValidation(SourcePropertyName = "Bain_BNOver")]
		[ColumnName("BetweenShift")]
		[SettingMetadata(DefaultValue = "00:00")]
		public string BainBnOverTimeFormatted { get; set; }

		public int Bain_BNOver { get; set; }

		[ColumnName("BetweenShift")]
		public bool BainBnOverChanged { get; set; }

		[TimeValidation(SourcePropertyName = "Holiday_BNOver")]
		[SettingMetadata(DefaultValue = "00:00")]
		[ColumnName("Holiday")]
		public string HolidayBnOverTimeFormatted { get; set; }

		public int Holiday_BNOver { get; set; }

		[ColumnName("Holiday")]
		public bool HolidayBnOverChanged { get; set; }

		[TimeValidation(SourcePropertyName = "MinHolidOver")]
		[ColumnName("MinHolidOver")]
		[SettingMetadata(DefaultValue = "00:00")]
		public string MinHolidOverTimeFormatted { get; set; }

		/// <summary>
		/// Nullable, unlike the four integers above, so an absent value stays distinct from zero.
		/// </summary>
		public int? MinHolidOver { get; set; }

		[ColumnName("MinHolidOver")]
		public bool MinHolidOverChanged { get; set; }

		/// <summary>
		/// Defaults to 24:00 rather than 00:00, as MaxDayOverTimeFormatted does.
		/// </summary>
		[TimeValidation(SourcePropertyName = "MaxHolidOver")]
		[ColumnName("MaxHolidOver")]
		[SettingMetadata(DefaultValue = "24:00")]
		public string MaxHolidOverTimeFormatted { get; set; }

		public int? MaxHolidOver { get; set; }

		[ColumnName("MaxHolidOver")]
		public bool MaxHolidOverChanged { get; set; }


		/// <summary>
		/// Unlike the other flags, this one is declared before its string and integer.
		/// </summary>
		[ColumnName("MaxDayOver")]
		public bool MaxDayOverChanged { get; set; }

		[TimeValidation(SourcePropertyName = "MaxDayOver")]
		[SettingMetadata(DefaultValue = "24:00")]
		[ColumnName("MaxDayOver")]
		public string MaxDayOverTimeFormatted { get; set; }

		public int? MaxDayOver { get; set; }
	}
}
