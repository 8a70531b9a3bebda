using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: its search fills the items through an
    // item Name, a PersonFilter.Names filter value, a FillAttendanceDtos and BusinessObject's
    // GetPersonBusinessObject/CloseConnection that this version's DTOs, filters and classes do not have.
    public partial class IncludedItemComponent
    {
        /// <summary>
        /// Searches items, then attaches attendance data and matching persons to each result.
        /// </summary>
        public List<DtoIncludedItem> Search(PagingData<IncludedItemFilter, IncludedItemSortEnumeration> pagingData)
        {
            var result=_includedItemBusinessObject.Search(pagingData);

            // Null or empty results return at once, so the enrichment steps never see an empty
            // list.
            if (CollectionHelper.IsCollectionNullOrEmpty(result))
                return result;

            FillAttendanceDtos(result);

            FillPersonDtos(result);

            return result;
        }

        /// <summary>
        /// Loads persons whose names match item names and attaches one to each item, using its own
        /// connection that is always closed afterwards.
        /// </summary>
        private void FillPersonDtos(List<DtoIncludedItem> includedItems)
        {
            var conn = BusinessObject.GetOpenConnection();
            try
            {
                // Null and empty names are dropped and duplicates removed, so items sharing one
                // name cause a single lookup; for example "Ann", "ann", "" gives "Ann", "ann".
                var itemNames = includedItems.Where(x => !string.IsNullOrEmpty(x.Name)).Select(x => x.Name)
                    .Distinct().ToList();
                // With no usable names the search is skipped; items keep whatever Person they
                // already had.
                if (CollectionHelper.IsCollectionNullOrEmpty(itemNames))
                    return;

                var personBusinessObject = BusinessObject.GetPersonBusinessObject(conn);
                var personPagingData = new PagingData<PersonFilter, PersonSortEnumeration>();
                var personFilter = new PersonFilter();
                personFilter.Names.SetFilterValue(itemNames);
                personPagingData.Filter = personFilter;
                var persons = personBusinessObject.Search(personPagingData);

                includedItems.ForEach(includedItem =>
                {
                    // Matching ignores case and takes the first hit, so of several persons with
                    // one name only the first found is used; items without a match get null.
                    includedItem.Person = persons.FirstOrDefault(x =>
                        string.Equals(x.Name, includedItem.Name, StringComparison.OrdinalIgnoreCase));
                });
            }
            finally
            {
                if (conn != null)
                    BusinessObject.CloseConnection(conn);
            }
        }
    }
}
