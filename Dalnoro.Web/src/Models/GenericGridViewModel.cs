/*
 * Carries one page of grid rows of type T with paging state, the ids of the selected rows and
 * whether the grid may be edited.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class GenericGridViewModel<T>
    {
        public string FoundItems { get; set; }
        public int CurrentPage { get; set; }
        public int TotalPages { get; set; }
        public int ItemsPerPage { get; set; }
        public List<MdsGridViewPagingModel> Paging { get; set; }
        public List<T> Rows { get; set; }
        public List<int> SelectedRowsIds { get; set; }
        public bool IsEditable { get; set; }
    }
}
