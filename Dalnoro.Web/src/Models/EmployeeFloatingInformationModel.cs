/*
 * Extends EmployeeSummaryInformationModel with four floating-time ints, each paired with a
 * formatted string, plus MaxFloatingCount and the FloatingToMor flag. Each ColumnName carries the
 * int property's name, even when it sits on the string property.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class EmployeeFloatingInformationModel : EmployeeSummaryInformationModel
    {
        public EmployeeFloatingInformationModel()
        {
        }

        [ColumnName("DelayFloatingTime")]
        [TimeSpanValidation(SourcePropertyName = "DelayFloatingTime", DigitNumber = 2)]
        public string DelayFloatingTimeFormatted { get; set; }

        public int DelayFloatingTime { set; get; }

        [ColumnName("HurryFloatingTime")]
        [TimeSpanValidation(SourcePropertyName = "HurryFloatingTime", DigitNumber = 2)]
        public string HurryFloatingTimeFormatted { get; set; }

        public int HurryFloatingTime { set; get; }

        [ColumnName("ExitFloatingTime")]
        [TimeSpanValidation(SourcePropertyName = "ExitFloatingTime", DigitNumber = 2)]
        public string ExitFloatingTimeFormatted { get; set; }

        public int ExitFloatingTime { set; get; }

        /// <summary>
        /// Uses DigitNumber 3, where the other three time strings use 2.
        /// </summary>
        [ColumnName("MaxFloatingTime")]
        [TimeSpanValidation(SourcePropertyName = "MaxFloatingTime", DigitNumber = 3)]
        public string MaxFloatingTimeFormatted { get; set; }

        public int MaxFloatingTime { set; get; }

        /// <summary>
        /// A short tagged ClientInteger instead of a time pair; its ColumnName matches its own
        /// name.
        /// </summary>
        [ColumnName("MaxFloatingCount")]
        [ClientInteger]
        public short MaxFloatingCount { get; set; }

        [ColumnName("FloatingToMor")]
        public bool FloatingToMor { set; get; }
    }
}
