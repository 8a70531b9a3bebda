/*
 * Plain property bag of employee numbers, ids and a date range, with no DataContract attribute;
 * every member starts null.
 */
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    public class EmployeeMobileDataFilter
    {
        public List<Int64> EmployeeNumbers { get; set; }
        public List<int> Ids { get; set; }

        /// <summary>
        /// Both date bounds are nullable, so either may be left unset.
        /// </summary>
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
    }
}
