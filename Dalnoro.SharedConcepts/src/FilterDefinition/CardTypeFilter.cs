/*
 * Base data contract for CardFilter and BranchCardFilter, so its card-type codes, code value and
 * title serialize with each of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class CardTypeFilter
    {
        [DataMember]
        public List<Int16> CardTypeCodes { get; set; }
        [DataMember]
        public Int16? CardTypeCodeLike { get; set; }
        [DataMember]
        public String CardTypeTitle { get; set; }
    }
}
