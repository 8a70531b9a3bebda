/*
 * Wraps the reception operations of a resource-information service client for the web layer,
 * offering each one in a synchronous and an asynchronous form. Add and edit convert the incoming
 * ReceptionViewModel to a DtoReception with the injected mapper before calling the client. The
 * synchronous list call maps the returned DTOs back to view models, while the asynchronous list
 * call returns the DTOs as received. Every method catches any exception and passes it to the
 * inherited TranslateFault; if that returns, the caller gets a fallback of null, 0 or false. The
 * class holds no fields besides the two injected collaborators.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Models;
using System.Threading.Tasks;
using Dalnoro.ServiceProxy;
using Dalnoro.ServiceProxy.ResourceInformationService;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class ReceptionService : BaseService
    {
        /// <summary>
        /// Performs every remote reception operation; each method here delegates to it.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        /// <summary>
        /// Used in both directions: view model to DTO before add and edit, and DTO list to
        /// view-model list after the synchronous list call.
        /// </summary>
        private readonly IMapper _mapper;

        public ReceptionService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        #region Methods

        /// <summary>
        /// The filter, page info and sort list go to the client unchanged, and the whole returned
        /// list is mapped to view models in a single call.
        /// </summary>
        public List<ReceptionViewModel> ReceptionGetList(ReceptionFilter filter, CurrentPageInfo pageInfo, List<SortInfo<ReceptionSortEnumeration>> receptionSort)
        {
            try
            {
                var result = _resourceInformationServiceClient.ReceptionGetList(filter, pageInfo, receptionSort);
                var mappingEntity = _mapper.Map<List<DtoReception>, List<ReceptionViewModel>>(result);
                return mappingEntity;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Reached only if TranslateFault returns, so callers must check for null before
                // iterating.
                return null;
            }
        }

        /// <summary>
        /// Unlike ReceptionGetList, this does no mapping, so callers receive DtoReception objects
        /// directly.
        /// </summary>
        public async Task<List<DtoReception>> ReceptionGetListAsync(ReceptionFilter filter, CurrentPageInfo pageInfo, List<SortInfo<ReceptionSortEnumeration>> receptionSort)
        {
            try
            {
                List<DtoReception> result = await _resourceInformationServiceClient.ReceptionGetListAsync(filter, pageInfo, receptionSort);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public int ReceptionGetCount(ReceptionFilter filter)
        {
            try
            {
                int result = _resourceInformationServiceClient.ReceptionGetCount(filter);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A failed call that TranslateFault does not end by throwing returns 0, the same
                // value as a filter that matches nothing.
                return 0;
            }
        }

        public async Task<int> ReceptionGetCountAsync(ReceptionFilter filter)
        {
            try
            {
                int result = await _resourceInformationServiceClient.ReceptionGetCountAsync(filter);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }


        public DtoReception ReceptionAdd(ReceptionViewModel entity)
        {
            try
            {
                // The DTO the service returns is passed back instead of the input, so any values
                // the service fills in appear only in the result.
                DtoReception dtoEntity = _mapper.Map<ReceptionViewModel, DtoReception>(entity);
                DtoReception result = _resourceInformationServiceClient.ReceptionAdd(dtoEntity);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<DtoReception> ReceptionAddAsync(ReceptionViewModel entity)
        {
            try
            {
                DtoReception dtoEntity = _mapper.Map<ReceptionViewModel, DtoReception>(entity);
                DtoReception result = await _resourceInformationServiceClient.ReceptionAddAsync(dtoEntity);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public bool ReceptionEdit(ReceptionViewModel entity)
        {
            try
            {
                DtoReception dtoEntity = _mapper.Map<ReceptionViewModel, DtoReception>(entity);
                // The service's flag passes through unchanged, and the catch branch also returns
                // false, so false alone does not show whether the call failed or the edit was
                // refused.
                bool result = _resourceInformationServiceClient.ReceptionEdit(dtoEntity);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public async Task<bool> ReceptionEditAsync(ReceptionViewModel entity)
        {
            try
            {
                DtoReception dtoEntity = _mapper.Map<ReceptionViewModel, DtoReception>(entity);
                bool result = await _resourceInformationServiceClient.ReceptionEditAsync(dtoEntity);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }


        public bool ReceptionDelete(int id)
        {
            try
            {
                // Only the id is sent, so no mapping is needed here.
                bool result = _resourceInformationServiceClient.ReceptionDelete(id);
                return result;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public async Task<bool> ReceptionDeleteAsync(int id)
        {
            try
            {
                bool result = await _resourceInformationServiceClient.ReceptionDeleteAsync(id);
                return result;
            }
            catch (Exception ex)
            {
                // As in the synchronous version, false is returned only if TranslateFault returns.
                TranslateFault(ex);
                return false;
            }
        }




        #endregion
    }
}
