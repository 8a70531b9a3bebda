/*
 * Packs a shift filter, sort entries typed by ShiftSortEnumeration and page info, matching the
 * card search classes, plus three booleans named for shift parts, rest parts and overtime.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class ShiftSearchParams
    {
        [DataMember]
        public ShiftFilter Filter { get; set; }

        [DataMember]
        public List<SortInfo<ShiftSortEnumeration>> Sorts { get; set; }

        [DataMember]
        public CurrentPageInfo CurrentPage { get; set; }

        [DataMember]
        public bool GetShiftPart { get; set; }

        [DataMember]
        public bool GetShiftRestPart { get; set; }

        [DataMember]
        public bool GetOverTime { get; set; }
    }
}
