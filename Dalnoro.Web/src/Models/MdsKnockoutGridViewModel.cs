/*
 * Carries one page of grid rows with each row held as a dictionary, so the columns are not fixed
 * by a type. Paging state, selected ids, a DtoSumOfShiftType total, an edit flag and a result
 * message come with it.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Models
{
    public class MdsKnockoutGridViewModel
    {
        public string FoundItems { get; set; }
        public int CurrentPage { get; set; }
        public int TotalPages { get; set; }
        public int ItemsPerPage { get; set; }
        public List<MdsGridViewPagingModel> Paging { get; set; }
        /// <summary>
        /// Keys are typed object, so a lookup matches only when the key's own equality agrees with
        /// the stored key.
        /// </summary>
        public List<Dictionary<object, object>> Rows { get; set; }
        public List<int> SelectedRowsIds { get; set; }
        public DtoSumOfShiftType SumOfShiftType { get; set; }
        public bool IsEditable { get; set; }
        public string ResultMessage { get; set; }
    }
}
