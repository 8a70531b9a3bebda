/*
 * Describes one condition on a field chosen from CardNumberEnumeration, with an optional integer
 * maximum and minimum, an optional boolean and an optional sort direction. Because all five
 * members are DataMembers, each one is included when the contract is serialized, and the nullable
 * ones can be left unset.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts;
using Dalnoro.Common.Predicate;

namespace Dalnoro.Business.Dalnoro.Dto
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class KarkardControlCondition
    {
        [DataMember]
        public DalnoroDefinitions.CardNumberEnumeration Field { get; set; }
        [DataMember]
        public int? IntergerMaxValue { get; set; }
        [DataMember]
        public int? IntergerMinValue { get; set; }
        [DataMember]
        public bool? BoolValue { get; set; }
        [DataMember]
        public SortDirection? Sort { get; set; }
    }
}
