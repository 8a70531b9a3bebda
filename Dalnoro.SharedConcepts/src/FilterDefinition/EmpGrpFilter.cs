using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Ids has a DataMember attribute, so it is serialized and a value set on one side is
    /// received on the other.
    /// </summary>
    [DataContract]
    public class EmpGrpFilter
    {
        [DataMember]
        public List<int> Ids { get; set; } = null;

        [DataMember]
        public List<long> EmployeeNumbers { get; set; } = null;

        [DataMember]
        public int? EmployeeNumberLike { get; set; } = null;

        [DataMember]
        public List<short> GroupNumbers { get; set; } = null;

        [DataMember]
        public short? GroupNumbersLike { get; set; } = null;

        /// <summary>
        /// DateFrom and DateTo are integer date values rather than DateTime.
        /// </summary>
        [DataMember]
        public int? DateFrom { get; set; } = null;

        [DataMember]
        public int? DateTo { get; set; } = null;
    }
}
