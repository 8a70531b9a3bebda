/*
 * Describes one page of sorted results and turns its sort list into an SQL ORDER BY clause.
 * PagingInfo holds a page size, a page index and an ordered list of SortInfo items. Each item
 * pairs a sort direction with a value of the enum type parameter. One GetNormalSortString overload
 * maps each enum value to a column name through a dictionary. The other uses the enum value's own
 * name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DtoMobile.Paging
{
    [DataContract]
    [Serializable]
    public class PagingInfo<TSortEnum>
        where TSortEnum : struct, IConvertible
    {
        /// <summary>
        /// Page size defaults to 20 and page index to 0. sortItems defaults to null, which both
        /// sort methods check before using the list.
        /// </summary>
        public PagingInfo(List<SortInfo<TSortEnum>> sortItems = default(List<SortInfo<TSortEnum>>), int pageSize = 20, int pageIndex = 0)
        {
            SortItems = sortItems;
            PageSize = pageSize;
            PageIndex = pageIndex;
        }
        [DataMember]
        public int PageSize { get; set; }
        [DataMember]
        public int PageIndex { get; set; }
        [DataMember]
        public List<SortInfo<TSortEnum>> SortItems { get; set; }

        public string GetNormalSortString(Dictionary<TSortEnum, string> map, string tableAccPrefix = "")
        {
            // With no sort items the result is an empty string, so a caller can always append it
            // to a query.
            if (SortItems.IsCollectionNullOrEmpty()) return string.Empty;
            var contents = new List<string>();
            // A non-empty prefix gets a trailing dot, so prefix "t" with column Name gives t.Name.
            // An empty prefix leaves columns unqualified.
            tableAccPrefix = tableAccPrefix.IsNotNullOrEmpty() ? $"{tableAccPrefix}." : "";
            foreach (var item in SortItems)
                contents.Add($"{tableAccPrefix}{map[item.SortItemEnum]} {item.SortType.ToString()}");
            // The leading space lets the clause be appended straight after a query. Two items give
            // " ORDER BY t.A <type>, t.B <type>".
            return $" ORDER BY {contents.JoinToStringList(", ")}";
        }
        public string GetNormalSortString(string tableAccPrefix = "")
        {
            if (SortItems.IsCollectionNullOrEmpty()) return string.Empty;
            var contents =new List<string>();
            tableAccPrefix=tableAccPrefix.IsNotNullOrEmpty() ? $"{tableAccPrefix}." : "";
            foreach (var item in SortItems)
                contents.Add($"{tableAccPrefix}{item.SortItemEnum} {item.SortType}");
            return $" ORDER BY {contents.JoinToStringList(", ")}" ;

        }
    }
    [DataContract]
    [Serializable]
    public class SortInfo<T> where T : struct, IConvertible
    {
        public SortInfo()
        {
        }
        [DataMember]
        public GeneralDefinitions.SortTypeEnum SortType { get; set; }
        [DataMember]
        public T SortItemEnum { get; set; }
    }
}
