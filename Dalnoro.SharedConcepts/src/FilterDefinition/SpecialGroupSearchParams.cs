/*
 * Bundles a special-group filter, a list of sort entries typed by SpecialGroupSortEnumeration and
 * the current page info into one data contract. A flag also marks whether the special-group values
 * part should be filled.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class SpecialGroupSearchParams
    {
        [DataMember] public SpecialGroupFilter Filter { get; set; }
        [DataMember] public List<SortInfo<SpecialGroupSortEnumeration>> Sorts { get; set; }
        [DataMember] public CurrentPageInfo CurrentPageInfo { get; set; }
        /// <summary>
        /// مشخص کننده وجود پر کردن بخش گروه های ویژه
        /// </summary>
        [DataMember]
        public bool IncludeSpecialGroupValues { get; set; }
    }
}
