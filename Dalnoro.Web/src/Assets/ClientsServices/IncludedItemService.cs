/*
 * Forwards included-item list, count, add, edit and delete requests to the resource information
 * service client, with a synchronous and an asynchronous form of each. Every method wraps its
 * client call in a try block; on any exception it passes the exception to TranslateFault from
 * BaseService and, if that returns, gives back a fallback value instead of throwing. AutoMapper is
 * used only by the synchronous list method, which maps DTOs to view models, and by the synchronous
 * edit method, which maps a view model to a DTO; the other methods pass DTOs straight through.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class IncludedItemService : BaseService
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// Shared by every method; all the included-item operations go through this one proxy
        /// instance.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        public IncludedItemService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }
        public List<IncludedItemViewModel> IncludedItemGetList(IncludedItemFilter filter, CurrentPageInfo pageInfo,
            List<SortInfo<IncludedItemSortEnumeration>> sorts)
        {
            try
            {
                var result = _resourceInformationServiceClient.IncludedItemGetList(filter, pageInfo, sorts);
                // Converts the service DTOs into view models, whereas IncludedItemGetListAsync
                // returns the DTOs unmapped, so the two list methods hand back different types.
                return _mapper.Map<List<DtoIncludedItem>, List<IncludedItemViewModel>>(result);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // The empty list on failure looks the same to a caller as a filter that matched
                // nothing.
                return new List<IncludedItemViewModel>();
            }
        }
        public async Task<List<DtoIncludedItem>> IncludedItemGetListAsync(IncludedItemFilter filter,
            CurrentPageInfo pageInfo,
            List<SortInfo<IncludedItemSortEnumeration>> sorts)
        {
            try
            {
                return await _resourceInformationServiceClient
                    .IncludedItemGetListAsync(filter, pageInfo, sorts);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new List<DtoIncludedItem>();
            }
        }
        public int IncludedItemGetCount(IncludedItemFilter filter)
        {
            try
            {
                return _resourceInformationServiceClient.IncludedItemGetCount(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failed count returns 0, so paging code sees no rows rather than an error.
                return 0;
            }
        }
        public async Task<int> IncludedItemGetCountAsync(IncludedItemFilter filter)
        {
            try
            {
                return await _resourceInformationServiceClient.IncludedItemGetCountAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }
        public DtoIncludedItem IncludedItemAdd(DtoIncludedItem entity)
        {
            try
            {
                return _resourceInformationServiceClient.IncludedItemAdd(entity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A default-constructed DTO is returned instead of null, so callers must check its
                // fields to tell a failed add from a saved one.
                return new DtoIncludedItem();
            }
        }
        public async Task<DtoIncludedItem> IncludedItemAddAsync(DtoIncludedItem entity)
        {
            try
            {
                return await _resourceInformationServiceClient.IncludedItemAddAsync(entity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return new DtoIncludedItem();
            }
        }

        public bool IncludedItemEdit(IncludedItemViewModel entity)
        {
            try
            {
                // The view model is mapped to a DTO before sending; a mapping error is caught by
                // the same handler and yields false.
                var dto = _mapper.Map<DtoIncludedItem>(entity);
                return _resourceInformationServiceClient.IncludedItemEdit(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public async Task<bool> IncludedItemEditAsync(DtoIncludedItem entity)
        {
            try
            {
                return await _resourceInformationServiceClient.IncludedItemEditAsync(entity);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }
        public bool IncludedItemDelete(int id)
        {
            try
            {
                return _resourceInformationServiceClient.IncludedItemDelete(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // False covers both a thrown exception and the service reporting that nothing was
                // deleted.
                return false;
            }
        }

        public async Task<bool> IncludedItemDeleteAsync(int id)
        {
            try
            {
                return await _resourceInformationServiceClient.IncludedItemDeleteAsync(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }
    }
}
