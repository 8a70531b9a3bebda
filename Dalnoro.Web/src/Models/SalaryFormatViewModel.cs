/*
 * Holds salary format settings: timer and counter card lists, pay structures both as objects and
 * as a JSON string, and the format, worthless-figure and delimiter types. It also holds a special
 * delimiter string, an hour-minute delimiter, a payroll service access flag and a space flag.
 */
using Support;
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SalaryFormatViewModel
    {
        public SalaryFormatCardsData[] TimerVars { get; set; }

        public SalaryFormatCardsData[] CounterVars { get; set; }
        public Dalnoro.SharedConcepts.Dto.DtoPayStructure[] PayStructure { get; set; }
        /// <summary>
        /// A single DtoPayStructure, kept apart from the PayStructure array.
        /// </summary>
        public SharedConcepts.Dto.DtoPayStructure EmptyPayStructure { get; set; }

        [ColumnName("Type")]
        public short PayFormatType { get; set; }

        [ColumnName("FiguresWorthless")]
        public short WorthlessType { get; set; }

        [ColumnName("Delimiter")]
        public short DelimiterType { get; set; }
        public string SpecialCharacterDelimiter { get; set; }

        /// <summary>
        /// The column name is spelled HourMinuteDelimiter, while the property is spelled
        /// HourMinuteDelimeter.
        /// </summary>
        [ColumnName("HourMinuteDelimiter")]
        public string HourMinuteDelimeter { get; set; }

        public string PayStructuresInJsonFormat { get; set; }

        public bool HasAccessPayrollService { get; set; }

        public bool IsSpace { get; set; }
    }

    /// <summary>
    /// Pairs a Name with a PersianTitle; arrays of it fill TimerVars and CounterVars.
    /// </summary>
    public class SalaryFormatCardsData
    {
        public string Name { get; set; }
        public string PersianTitle { get; set; }
    }
}
