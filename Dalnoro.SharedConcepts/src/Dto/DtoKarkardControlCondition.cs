/*
 * Describes one condition on a CardNumberEnumeration field: optional int bounds, an optional bool
 * and an optional sort direction. Each is nullable, so an unset part stays null.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoKarkardControlCondition
    {

        [DataMember]
        public CardNumberEnumeration Field { get; set; }
        /// <summary>
        /// Set independently of IntergerMinValue; the class does not compare the two.
        /// </summary>
        [DataMember]
        public Nullable<int> IntergerMaxValue { get; set; }
        [DataMember]
        public Nullable<int> IntergerMinValue { get; set; }
        [DataMember]
        public Nullable<Boolean> BoolValue { get; set; }
        [DataMember]
        public Nullable<SortDirection> Sort { get; set; }

    }
}
