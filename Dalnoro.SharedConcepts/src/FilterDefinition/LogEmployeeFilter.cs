using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Each of these members carries DataMember, so with the DataContract attribute all of them are
    /// serialized.
    /// </summary>
    [DataContract]
    public class LogEmployeeFilter
    {
        [DataMember]
        public List<int> Ids { get; set; } = null;

        /// <summary>
        /// YearMonthFrom and YearMonthTo are integer year-month bounds.
        /// </summary>
        [DataMember]
        public int? YearMonthFrom { get; set; } = null;
        
        [DataMember]
        public int? YearMonthTo { get; set; } = null;

        [DataMember]
        public List<long> EmployeeNumbers { get; set; } = null;
    }
}
