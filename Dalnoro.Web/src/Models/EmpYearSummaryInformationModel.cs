/*
 * Holds one employee's yearly summary for a given code and year, extending the shared employee
 * summary model with twelve month columns labelled Farvardin through Esfand. Each month has a
 * nullable integer property Mn and a string property MnTimeFormatted. Both carry the same
 * ColumnName, and the string is tied to its integer through the validation attribute's source
 * property name. Range and integer checks come from the attributes rather than from any code in
 * the class.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class EmpYearSummaryInformationModel : EmployeeSummaryInformationModel
    {
        /// <summary>
        /// Accepted values run from 1 to int.MaxValue, so zero and negative codes fail the range
        /// check.
        /// </summary>
        [ClientInteger]
        [ClientRange(1, int.MaxValue)]
        public int SpecCode { get; set; }

        /// <summary>
        /// The upper bound is short.MaxValue (32767), matching the property's type, so any positive
        /// short passes.
        /// </summary>
        [ClientRange(1, short.MaxValue)]
        [ClientInteger]
        public short Year { get; set; }

        /// <summary>
        /// The month value is nullable, so a month can be left empty rather than forced to zero.
        /// </summary>
        [ColumnName("Farvardin")]
        [ClientInteger]
        public int? M1 { get; set; }
        /// <summary>
        /// SourcePropertyName is a plain string, so renaming M1 without updating "M1" here breaks
        /// the link between the two properties.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "M1", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Farvardin")]
        public string M1TimeFormatted { get; set; }

        [ColumnName("Ordibehesht")]
        [ClientInteger]
        public int? M2 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M2", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Ordibehesht")]
        public string M2TimeFormatted { get; set; }

        [ColumnName("Khordad")]
        [ClientInteger]
        public int? M3 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M3", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Khordad")]
        public string M3TimeFormatted { get; set; }

        [ColumnName("Tir")]
        [ClientInteger]
        public int? M4 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M4", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Tir")]
        public string M4TimeFormatted { get; set; }

        [ColumnName("Mordad")]
        [ClientInteger]
        public int? M5 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M5", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Mordad")]
        public string M5TimeFormatted { get; set; }

        [ColumnName("Shahrivar")]
        [ClientInteger]
        public int? M6 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M6", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Shahrivar")]
        public string M6TimeFormatted { get; set; }

        [ColumnName("Mehr")]
        [ClientInteger]
        public int? M7 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M7", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Mehr")]
        public string M7TimeFormatted { get; set; }

        [ColumnName("Aban")]
        [ClientInteger]
        public int? M8 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M8", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Aban")]
        public string M8TimeFormatted { get; set; }

        [ColumnName("Azar")]
        [ClientInteger]
        public int? M9 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M9", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Azar")]
        public string M9TimeFormatted { get; set; }

        [ColumnName("Dey")]
        [ClientInteger]
        public int? M10 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M10", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Dey")]
        public string M10TimeFormatted { get; set; }

        [ColumnName("Bahman")]
        [ClientInteger]
        public int? M11 { get; set; }
        [TimeSpanValidation(SourcePropertyName = "M11", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Bahman")]
        public string M11TimeFormatted { get; set; }

        [ColumnName("Esfand")]
        [ClientInteger]
        public int? M12 { get; set; }
        /// <summary>
        /// This pair uses the same validation settings as the other eleven, with negatives allowed
        /// and DigitNumber 3.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "M12", NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("Esfand")]
        public string M12TimeFormatted { get; set; }
    }
}
