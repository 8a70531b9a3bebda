using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// تعاریف قابل جست و جو در کارکنان تعیین شیفت سالیانه
    /// </summary>
    [DataContract]
    public class EmpYearSpecFilter
    {
        /// <summary>
        /// رکورد های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> Ids { get; set; }
        /// <summary>
        /// شماره های همکاران مورد جست و جو
        /// </summary>
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        /// <summary>
        /// سال های گرفته شده از
        /// </summary>
        [DataMember]
        public int? YearFrom { get; set; }
        /// <summary>
        /// سال های گرفته شده تا
        /// </summary>
        [DataMember]
        public int? YearTo { get; set; }
        /// <summary>
        /// شماره تعیین وضعیت های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> SpecCodes { get; set; }
    }
}
