using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// None of these members carries DataMember, so with the DataContract attribute none of them is
    /// serialized.
    /// </summary>
    [DataContract]
    public class LogEmployeeFilter
    {
        public List<int> Ids { get; set; } = null;

        /// <summary>
        /// YearMonthFrom and YearMonthTo are integer year-month bounds.
        /// </summary>
        public int? YearMonthFrom { get; set; } = null;
        
        public int? YearMonthTo { get; set; } = null;

        public List<long> EmployeeNumbers { get; set; } = null;
    }
}
