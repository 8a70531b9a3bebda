using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    /// <summary>
    /// A search request: the filter, the page and the sort items (the sort enum names the
    /// columns). A null PageInfo or SortItems means no paging or no sort.
    /// </summary>
    [DataContract]
    public class PagingData<TFilter, TSortEnum> where TSortEnum : struct, IConvertible
    {
        [DataMember]
        public TFilter Filter { get; set; }

        [DataMember]
        public CurrentPageInfo PageInfo { get; set; }

        [DataMember]
        public List<SortInfo<TSortEnum>> SortItems { get; set; }
    }
}
