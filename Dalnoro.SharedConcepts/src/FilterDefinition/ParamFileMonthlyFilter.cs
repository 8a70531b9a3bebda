using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Every property carries [DataMember], so this data contract sends all of them over WCF.
    /// </summary>
    [DataContract]
    public class ParamFileMonthlyFilter
    {
        [DataMember]
        public List<Int32> Ids { get; set; }
        /// <summary>
        /// With [DataMember] the date, month and branch properties are serialized and arrive as
        /// set on the receiving side.
        /// </summary>
        [DataMember]
        public DateTime? DateFrom { get; set; }
        [DataMember]
        public DateTime? DateTo { get; set; }
        [DataMember]
        public Int32? YearMonthFrom { get; set; }
        [DataMember]
        public Int32? YearMonthTo { get; set; }
        [DataMember]
        public List<Int32> BranchCodes { get; set; }
    }
}
