/*
 * Holds one employee's yearly figures for a single spec code, with one nullable slot per month and
 * a dictionary of further integer values keyed by integer.
 */
using System.Collections.Generic;
using Dalnoro.Data;


namespace Dalnoro.Business.Dalnoro.Dto {
    public class EmpYearSummaryInformation : EmployeeSummaryInformation {

        public int SpecCode { get; set; }
        public short Year { get; set; }
        /// <summary>
        /// The twelve months are separate nullable properties, so a null month is distinct from a
        /// month whose value is zero.
        /// </summary>
        public int? Month1 { get; set; }
        public int? Month2 { get; set; }
        public int? Month3 { get; set; }
        public int? Month4 { get; set; }
        public int? Month5 { get; set; }
        public int? Month6 { get; set; }
        public int? Month7 { get; set; }
        public int? Month8 { get; set; }
        public int? Month9 { get; set; }
        public int? Month10 { get; set; }
        public int? Month11 { get; set; }
        public int? Month12 { get; set; }


        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a dictionary.
        /// </summary>
        public Dictionary<int, int> EmpYearSpecValues { get; set; }
    }
}
