using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Shift filter by staff numbers and a DateTime date range.
    /// </summary>
    [DataContract]
    public class EmpShiftFilter
    {
        public List<long> EmployeeNumbers { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
    }
}
