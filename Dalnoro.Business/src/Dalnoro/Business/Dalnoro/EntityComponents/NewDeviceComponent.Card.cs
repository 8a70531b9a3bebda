/*
 * Restricts device special-card queries to the current tenant's devices and to employees visible
 * through the employee component, and checks whether a single card qualifies as a plain special
 * card. ResolvePaging always leaves a paging object whose filter has passed through ResolveFilter,
 * which narrows any caller-supplied device and employee IDs. ListSpecialCards hands its paging
 * argument straight to the data context's special-card list.
 */
using System.Linq;
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;
using FilterDefinition = Dalnoro.SharedConcepts.FilterDefinition;
using _DeviceEmployee = Dalnoro.ServiceShared.Dto.Dalnoro.NewDeviceSpecialCard;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {
        /// <summary>
        /// The paging data is used exactly as received; no filter narrowing happens here.
        /// </summary>
        internal List<_DeviceEmployee> ListSpecialCards(GeneralDefinitions.PagingData<FilterDefinition.DeviceSpecialCardFilter, FilterDefinition.DeviceSpecialCardSortEnumeration> pagingConfiguration)
        {
            return Context.DeviceSpecialCards.GetList(pagingConfiguration);
        }

        /// <summary>
        /// prepare paging configuration for DeviceEmployee
        /// </summary>
        /// <param name="pagingConfiguration"></param>
        /// <returns></returns>
        private GeneralDefinitions.PagingData<FilterDefinition.DeviceSpecialCardFilter, FilterDefinition.DeviceSpecialCardSortEnumeration> ResolvePaging(GeneralDefinitions.PagingData<FilterDefinition.DeviceSpecialCardFilter, FilterDefinition.DeviceSpecialCardSortEnumeration> pagingConfiguration)
        {
            // A supplied paging object is modified in place and returned, so the caller's filter
            // is replaced.
            if (pagingConfiguration != null)
            {
                pagingConfiguration.Filter = ResolveFilter(pagingConfiguration.Filter);
                return pagingConfiguration;
            }

            // With no paging supplied, default paging carries a filter resolved from an empty one,
            // giving every tenant device and every listed employee.
            GeneralDefinitions.PagingData<FilterDefinition.DeviceSpecialCardFilter, FilterDefinition.DeviceSpecialCardSortEnumeration> paging = new GeneralDefinitions.PagingData<FilterDefinition.DeviceSpecialCardFilter, FilterDefinition.DeviceSpecialCardSortEnumeration>();
            paging.Filter = ResolveFilter(new FilterDefinition.DeviceSpecialCardFilter());
            return paging;
        }

        private FilterDefinition.DeviceSpecialCardFilter ResolveFilter(FilterDefinition.DeviceSpecialCardFilter filter)
        {
            var selectionFilter = filter ?? new FilterDefinition.DeviceSpecialCardFilter();
            var employeeComponent = new NewDalnoroEmployeeComponent(Context, PrincipalContext, CurrentUser);
            // An empty employee filter, default sort and null third argument fetch the full
            // candidate ID list.
            var idsCandidate = employeeComponent.GetListIds(new FilterDefinition.NewEmployeeFilter(), new FilterDefinition.NewEmployeeSortEnumeration(), null);
            var deviceIds = QueryDeviceCachesByTenant(row => true).Select(row => row.DeviceId).ToList();

            // An empty or null list means all tenant devices; otherwise only the overlap is kept.
            // For example, [3, 7] against tenant devices [1, 3, 5] gives [3], and no overlap gives
            // an empty list.
            selectionFilter.deviceIds = (CollectionHelper.IsCollectionNullOrEmpty(selectionFilter.deviceIds)) ?
                                         deviceIds :
                                         selectionFilter.deviceIds.Intersect(deviceIds).ToList();

            selectionFilter.employeeIds = (CollectionHelper.IsCollectionNullOrEmpty(selectionFilter.employeeIds)) ?
                                    idsCandidate :
                                    selectionFilter.employeeIds.Intersect(idsCandidate).ToList();

            return selectionFilter;
        }

        private static bool IsValidSpecialCard(_DeviceEmployee card)
        {
            // A card is valid only if its formatted password is non-empty and it is not auxiliary,
            // Mifare, chip-flip or disabled. Failing any check returns false.
            if (UtilityProvider.FormatStringWeddingCommasWithZero(card.Password) != "")
            {
                if (!card.IsAuxilary)
                {
                    if (!card.IsMifare)
                    {
                        if (!card.IsChipFlip)
                            return !card.IsDisabled;
                    }
                }
            }

            return false;
        }
    }
}
