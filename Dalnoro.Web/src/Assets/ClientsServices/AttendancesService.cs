/*
 * Wraps the resource information service client's attendance operations for the web layer, with a
 * blocking and an awaitable version of each list, count, add, edit and delete call. Each method
 * passes its arguments through unchanged and catches any exception. It hands the exception to the
 * inherited TranslateFault and, if that call returns, gives back a fallback value in place of the
 * service result.
 */
using AutoMapper;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class AttendancesService : BaseService
    {

        private readonly IMapper _mapper;
        /// <summary>
        /// Every public method delegates to this client. It is only assigned in the constructor.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public AttendancesService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        #region Attendance

        public List<DtoAttendance> AttendanceGetList(AttendanceFilter filter, CurrentPageInfo pageInfo, List<SortInfo<AttendanceSortEnumeration>> sorts)
        {
            try
            {
                // No paging, filtering or sorting happens in this method. The three arguments
                // reach the client exactly as received.
                return _resourceInformationServiceClient.AttendanceGetList(filter, pageInfo, sorts);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // If TranslateFault returns without throwing, callers get an empty list, so a
                // failed call looks the same as a filter with no matches.
                return new List<DtoAttendance>();
            }
        }

        public async Task<List<DtoAttendance>> AttendanceGetListAsync(AttendanceFilter filter, CurrentPageInfo pageInfo, List<SortInfo<AttendanceSortEnumeration>> sorts)
        {
            try
            {
                // The await sits inside the try so that a faulted task throws here and is caught
                // below. Returning the task without awaiting would let the exception escape to the
                // caller.
                return await _resourceInformationServiceClient.AttendanceGetListAsync(filter, pageInfo, sorts);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoAttendance>();
            }
        }

        public int AttendanceGetCount(AttendanceFilter filter)
        {
            try
            {
                return _resourceInformationServiceClient.AttendanceGetCount(filter);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // A failure yields 0, so paging built on this count shows no pages rather than an
                // error.
                return 0;
            }
        }

        public async Task<int> AttendanceGetCountAsync(AttendanceFilter filter)
        {
            try
            {
                return await _resourceInformationServiceClient.AttendanceGetCountAsync(filter);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return 0;
            }
        }

        public DtoAttendance AttendanceAdd(DtoAttendance entity)
        {
            try
            {
                return _resourceInformationServiceClient.AttendanceAdd(entity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // On failure the caller gets a newly constructed DtoAttendance, not null, so a
                // non-null result does not prove the add succeeded.
                return new DtoAttendance();
            }
        }

        public async Task<DtoAttendance> AttendanceAddAsync(DtoAttendance entity)
        {
            try
            {
                return await _resourceInformationServiceClient.AttendanceAddAsync(entity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new DtoAttendance();
            }
        }


        public bool AttendanceEdit(DtoAttendance entity)
        {
            try
            {
                return _resourceInformationServiceClient.AttendanceEdit(entity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // This false covers a caught exception, and the client may also return false
                // itself, so the return value alone cannot tell the two apart.
                return false;
            }
        }

        public async Task<bool> AttendanceEditAsync(DtoAttendance entity)
        {
            try
            {
                return await _resourceInformationServiceClient.AttendanceEditAsync(entity);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return false;
            }
        }

        public bool AttendanceDelete(int id)
        {
            try
            {
                // The id is forwarded as given, and zero or negative values are not checked here.
                return _resourceInformationServiceClient.AttendanceDelete(id);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return false;
            }
        }

        public async Task<bool> AttendanceDeleteAsync(int id)
        {
            try
            {
                // As in the other async methods, awaiting inside the try sends service faults
                // through the same TranslateFault path as the blocking variant.
                return await _resourceInformationServiceClient.AttendanceDeleteAsync(id);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return false;
            }
        }

        #endregion
    }
}
