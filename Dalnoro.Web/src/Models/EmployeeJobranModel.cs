/*
 * Extends the employee summary with two integer values, each paired with a string property whose
 * attribute names that integer as its source.
 */
using Support;

namespace Dalnoro.Web.Models
{
	public class EmployeeJobranModel : EmployeeSummaryInformationModel
	{
		/// <summary>
		/// Unlike RJobran's TimeValidation, this string uses TimeSpanValidation with DigitNumber 3.
		/// </summary>
		[TimeSpanValidation(SourcePropertyName = "MJobran", DigitNumber = 3)]
		[ColumnName("MJobran")]
		public string MJobranTimeFormatted { get; set; }

		public int MJobran { get; set; }

		[TimeValidation(SourcePropertyName = "RJobran")]
		[ColumnName("RJobran")]
		public string RJobranTimeFormatted { get; set; }

		public int RJobran { get; set; }
	}
}
