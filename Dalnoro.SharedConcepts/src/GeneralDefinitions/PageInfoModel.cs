/*
 * Describes paging and sorting: a page number with its item count, and a SortTypeEnum paired with
 * a value of type T.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class CurrentPageInfo
    {
        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int ItemPerPage { get; set; }
    }

    [DataContract]
    public class SortInfo<T> where T : struct, IConvertible
    {
        [DataMember]
        public SortTypeEnum SortType { get; set; }

        [DataMember]
        public T SortItemEnum { get; set; }
    }
}
