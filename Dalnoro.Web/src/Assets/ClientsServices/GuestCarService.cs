/*
 * Wraps the guest car operations of ResourceInformationServiceClient for the web layer: listing
 * with a filter, paging and sorts, counting, adding, editing and deleting, each in a synchronous
 * and an awaitable form. Every method passes its arguments unchanged to the matching client call
 * and returns that call's result. Any exception goes to TranslateFault from BaseService. If
 * TranslateFault returns, the method falls back to a default: null for lists and added entities, 0
 * for counts, and false for edit and delete.
 */
using AutoMapper;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class GuestCarService: BaseService
    {
        private readonly IMapper _mapper;

        /// <summary>
        /// This one client serves every method here, so all calls share its connection and
        /// configuration.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        /// <summary>
        /// Neither argument is checked for null. A null client only shows up on the first call, as
        /// a NullReferenceException inside that method's try block, which is then handed to
        /// TranslateFault.
        /// </summary>
        public GuestCarService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        #region گزارش مهمان

        public List<DtoGuestCar> GetList(GuestCarFilter filter, CurrentPageInfo pageInfo,List<SortInfo<GuestCarSortEnumeration>> sorts)
        {
            try
            {
                // The filter, page info and sorts go to the client as given; nothing is validated
                // or defaulted here.
                return _resourceInformationServiceClient.GuestCarGetList(filter, pageInfo, sorts);
            }
            catch (Exception exception)
            {
                 TranslateFault(exception);
                // Null is the failure value, so callers must check for it before iterating.
                return null;
            }
          
        }

        public async Task<List<DtoGuestCar>> GuestCarGetListAsync(GuestCarFilter filter, CurrentPageInfo pageInfo,List<SortInfo<GuestCarSortEnumeration>> sorts)
        {
            try
            {
                // The await sits inside the try so that an exception from a faulted task is caught
                // here. Returning the task without awaiting it would skip this catch.
                return await _resourceInformationServiceClient.GuestCarGetListAsync(filter, pageInfo, sorts);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }

        }

        public int GuestCarGetCount(GuestCarFilter filter)
        {
            try
            {
                return _resourceInformationServiceClient.GuestCarGetCount(filter);
            }
            catch (Exception exception)
            {
                 TranslateFault(exception);
                // On failure a count of 0 looks the same as a real empty result, so the return
                // value alone cannot tell the two apart.
                return 0;
            }
        }

        public async Task<int> GuestCarGetCountAsync(GuestCarFilter filter)
        {
            try
            {
                return await _resourceInformationServiceClient.GuestCarGetCountAsync(filter);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return 0;
            }
        }

        public DtoGuestCar GuestCarAdd(DtoGuestCar entity)
        {
            try
            {
                // The entity the client sends back is returned; the passed-in object is not
                // updated here.
                return _resourceInformationServiceClient.GuestCarAdd(entity);
            }
            catch (Exception exception)
            {
                 TranslateFault(exception);
                return null;
            }
        }

        public async Task<DtoGuestCar> GuestCarAddAsync(DtoGuestCar entity)
        {
            try
            {
                return await _resourceInformationServiceClient.GuestCarAddAsync(entity);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }
        }

        public bool GuestCarEdit(DtoGuestCar entity)
        {
            try
            {
                // The bool comes straight from the client; false is also what the failure path
                // returns.
                return _resourceInformationServiceClient.GuestCarEdit(entity);
            }
            catch (Exception exception)
            {
                 TranslateFault(exception);
                return false;
            }
        }

        public async Task<bool> GuestCarEditAsync(DtoGuestCar entity)
        {
            try
            {
                return await _resourceInformationServiceClient.GuestCarEditAsync(entity);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return false;
            }
        }

        public bool GuestCarDelete(int id)
        {
            try
            {
                // Only the id is sent, so no entity needs to be loaded first.
                return _resourceInformationServiceClient.GuestCarDelete(id);
            }
            catch (Exception exception)
            {
                 TranslateFault(exception);
                return false;
            }
        }
        public async Task<bool> GuestCarDeleteAsync(int id)
        {
            try
            {
                return await _resourceInformationServiceClient.GuestCarDeleteAsync(id);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return false;
            }
        }
        #endregion
    }
}
