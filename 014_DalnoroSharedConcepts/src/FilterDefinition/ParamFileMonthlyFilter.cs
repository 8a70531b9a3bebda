using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Only Ids carries [DataMember], so it is the only property this data contract sends over WCF.
    /// </summary>
    [DataContract]
    public class ParamFileMonthlyFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }
        /// <summary>
        /// Without [DataMember] the date, month and branch properties are left out of serialization
        /// and arrive at the default null on the receiving side.
        /// </summary>
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public Int32? YearMonthFrom { get; set; }
        public Int32? YearMonthTo { get; set; }
        public List<Int32> BranchCodes { get; set; }
    }
}
