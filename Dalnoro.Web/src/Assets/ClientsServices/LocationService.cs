/*
 * Wraps the resource-information service client so that web code works with LocationViewModel
 * objects instead of DtoLocation. List reads map the returned DTOs to view models, and adds and
 * edits map a view model to a DTO before sending it. Every operation comes as a sync and async
 * pair that calls the matching client method. Each call runs inside a try block that passes any
 * exception to TranslateFault, inherited from BaseService. If that returns, the method gives a
 * fallback: null for lists and added DTOs, false for edits and deletes, 0 for counts, and nothing
 * for the inserts.
 */
using AutoMapper;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class LocationService : BaseService
    {
        /// <summary>
        /// Needs AutoMapper maps in both directions between DtoLocation and LocationViewModel; a
        /// missing map throws inside the try blocks below and so reaches TranslateFault like a
        /// service error.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// The only other state; both fields are injected once and shared by every method, so this
        /// class adds no caching or per-call data.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public LocationService(
            IMapper mapper,
            ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        /// <summary>
        /// Filter, page and sort lists are forwarded unchanged; mapping to view models happens only
        /// after the awaited call completes.
        /// </summary>
        public async Task<List<LocationViewModel>> LocationGetListAsync(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts)
        {
            try
            {
                List<DtoLocation> response = await _resourceInformationServiceClient.LocationGetListAsync(filter, pageInfo, sorts);

                return _mapper.Map<List<LocationViewModel>>(response);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                // Callers get null, not an empty list, when TranslateFault returns, so they must
                // check for null before iterating.
                return null;
            }
        }

        public List<LocationViewModel> LocationGetList(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts)
        {
            try
            {
                var response = _resourceInformationServiceClient.LocationGetList(filter, pageInfo, sorts);
                return _mapper.Map<List<LocationViewModel>>(response);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        /// <summary>
        /// Unlike the list methods, this returns the service's DTO as-is, not a view model. A
        /// mapping failure on the way in is caught here as well.
        /// </summary>
        public DtoLocation LocationAdd(LocationViewModel locationViewModel)
        {
            try
            {
                var dto = _mapper.Map<DtoLocation>(locationViewModel);
                return _resourceInformationServiceClient.LocationAdd(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        public async Task<DtoLocation> LocationAddAsync(LocationViewModel locationViewModel)
        {
            try
            {
                var dto = _mapper.Map<DtoLocation>(locationViewModel);
                return await _resourceInformationServiceClient.LocationAddAsync(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        /// <summary>
        /// The service's bool is passed straight through. A false result can mean the service
        /// refused the edit or that an exception reached TranslateFault; callers cannot tell which.
        /// </summary>
        public bool LocationEdit(LocationViewModel locationViewModel)
        {
            try
            {
                var dto = _mapper.Map<DtoLocation>(locationViewModel);
                return _resourceInformationServiceClient.LocationEdit(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return false;
            }
        }

        public async Task<bool> LocationEditAsync(LocationViewModel locationViewModel)
        {
            try
            {
                var dto = _mapper.Map<DtoLocation>(locationViewModel);
                return await _resourceInformationServiceClient.LocationEditAsync(dto);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return false;
            }
        }

        /// <summary>
        /// The id goes to the service without any local check, so a zero or negative id is decided
        /// by the service.
        /// </summary>
        public bool LocationDelete(int id)
        {
            try
            {
                return _resourceInformationServiceClient.LocationDelete(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return false;
            }
        }

        public async Task<bool> LocationDeleteAsync(int id)
        {
            try
            {
                return await _resourceInformationServiceClient.LocationDeleteAsync(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return false;
            }
        }

        /// <summary>
        /// Returns nothing, so a failed insert leaves no trace for the caller except whatever
        /// TranslateFault does with the exception.
        /// </summary>
        public void InsertLocationAuthorizedEmployee(List<DtoEmpLoc> dtoEmpLoc)
        {
            try
            {
                _resourceInformationServiceClient.InsertEmpLoc(dtoEmpLoc);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        public async Task InsertLocationAuthorizedEmployeeAsync(List<DtoEmpLoc> dtoEmpLoc)
        {
            try
            {
                await _resourceInformationServiceClient.InsertEmpLocAsync(dtoEmpLoc);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Returns the service's DtoEmpLoc list directly with no mapping, so callers work with DTOs
        /// here.
        /// </summary>
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids)
        {
            try
            {
                return _resourceInformationServiceClient.GetLocationAuthorizedEmployee(ids);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        public async Task<List<DtoEmpLoc>> GetLocationAuthorizedEmployeeAsync(List<int> ids)
        {
            try
            {
                return await _resourceInformationServiceClient.GetLocationAuthorizedEmployeeAsync(ids);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return null;
            }
        }

        /// <summary>
        /// A 0 after a fault looks the same as a filter that matched no locations. For example, a
        /// pager would show no pages in either case.
        /// </summary>
        public int LocationGetCount(LocationFilter filter)
        {
            try
            {
                return _resourceInformationServiceClient.LocationGetCount(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return 0;
            }
        }

        /// <summary>
        /// Async counterpart with the same fallback of 0 when TranslateFault returns.
        /// </summary>
        public async Task<int> LocationGetCountAsync(LocationFilter filter)
        {
            try
            {
                return await _resourceInformationServiceClient.LocationGetCountAsync(filter);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);

                return 0;
            }
        }
    }
}
