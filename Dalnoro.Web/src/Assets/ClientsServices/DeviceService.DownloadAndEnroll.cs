/*
 * Wraps the attendance-clock calls of hardwareClient for the web layer: each method awaits one
 * client call and returns its result unchanged, except the single-clock attendance save, which
 * keeps only the first item of a list result. Every method catches any exception, passes it to
 * TranslateFault and then returns null, so callers must treat null as failure. The methods share
 * no state beyond hardwareClient and need no call order.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Threading.Tasks;
using System.Web;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class DeviceService : BaseService
    {
        #region Clock Service
        /// <summary>
        /// حضور و غیاب
        /// </summary>
        public async Task<DtoClockAttentanceRecordsCount> DeviceDownloadAndSaveAttendanceByWebServiceAsync()
        {
            try
            {
                return await hardwareClient.DeviceDownloadAndSaveAttendanceByWebServiceAsync();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A null here follows TranslateFault, so callers can't tell it apart from a null
                // result returned by the client itself.
                return null;
            }
        }


        /// <summary>
        /// حضور و غیاب
        /// </summary>
        public async Task<DtoClockAttentanceRecordsCount> DeviceSaveAttendanceAsync(int clolkId)
        {
            try
            {
                // The client takes a list of clock ids, so the single id goes in a one-item list;
                // clolkId 7 is sent as [7].
                var result = await hardwareClient.DeviceSaveAttendanceAsync(new List<int>() { clolkId });
                // Only the first result is kept, matching the one id sent; an empty result list
                // gives null.
                return result.FirstOrDefault();
            }    
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// دریافت کاربر دستگاه 
        /// </summary>
        public async Task<DtoClockEmployeeOperationResult> DeviceDownloadAndSaveUserAsync(int employeeId, int clockId)
        {
            try
            {
                // The client takes the clock id first, the reverse of this method's parameter
                // order.
                return await hardwareClient.DeviceDownloadAndSaveUserAsync(clockId, employeeId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// افزودن کاربر از اطلاعات پایگاه داده به دستگاه
        /// </summary>
        public async Task<DtoClockEmployeeOperationResult> DeviceEnrollUserFromDatabaseAsync(int clockId, int employeeId)
        {
            try
            {
                return await hardwareClient.DeviceEnrollUserFromDatabaseAsync(clockId, employeeId);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends one employee to several clocks and returns the client's list of per-clock results,
        /// or null on any exception.
        /// </summary>
        public async  Task<List<DtoClockEmployeeOperationResult>> DeviceSendUserToDeviceAsync( int employeeId, List<int> clockId)
        {
            try
            {
                // The third argument is always false from this method.
                return await hardwareClient.DeviceSendUserToDeviceAsync(employeeId, clockId, false);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        // DeviceDeleteUserAsync stands in DeviceService.DeviceUserOperations.cs (the same call, without a catch).

        #endregion
    }
}
