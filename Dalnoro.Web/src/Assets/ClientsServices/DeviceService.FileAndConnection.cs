using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class DeviceService : BaseService
    {
        #region fileDevice

        /// <summary>
        /// خواندن محتویات یک فایل
        /// </summary>
        public async Task<DtoFileDataResult> DeviceReadFromFileAsync(byte[] uploadFile, DeviceFileTypeEnumeration fileType)
        {
            return await hardwareClient.DeviceReadFromFileAsync(uploadFile, fileType);
        }

        #endregion fileDevice

        #region DeviceConstAPIs

        // DeviceClearAllUsersAsync stands in DeviceService.DeviceUserOperations.cs (the same call).

        /// <summary>
        /// تست ارتباط با دستگاه
        /// </summary>
        public async Task<DtoClockOperationResult> DeviceTestConnectionAsync(int destinationClock)
        {
            // The service call takes a list of clock ids, so the single clock is wrapped in a
            // one-item list.
            var result = await hardwareClient.DeviceTestConnectionAsync( new List<int> { destinationClock });
            // Only the first result is returned; an empty result list gives null rather than an
            // exception.
            return result.FirstOrDefault();
        }
        #endregion DeviceConstAPIs

        #region DeviceAPIs

        /// <summary>
        /// ویرایش کلید عمل
        /// </summary>
        public async Task<DtoDevice> DeviceEditFunctionKeyAsync(DtoDevice deviceVM)
        {

            try
            {
                var result = await hardwareClient.DeviceEditFunctionKeyAsync(deviceVM);

                return result;
            }
            catch (Exception ex)
            {
                // Any failure from the service call is passed to TranslateFault; if that returns
                // without throwing, callers get null instead of a device, so they must check for
                // null.
                BaseService.TranslateFault(ex);
                return null;
            }
        }

        // DeviceReadoutDataAsync stands in DeviceService.DeviceUserOperations.cs (the same call).

        /// <summary>
        /// دریافت داده های دستگاه از طریق وب سرویس
        /// </summary>
        /// <param name="fromDateTime">تاریخ شروع</param>
        /// <param name="toDateTime">تاریخ پایان</param>
        public async Task<DtoClocknReadoutDataResult> DeviceReadoutWebServiceAsync(DateTime fromDateTime, DateTime toDateTime)
        {

            return await hardwareClient.DeviceReadoutWebServiceAsync(fromDateTime, toDateTime);
        }


        // DeviceDeactiveTimeSaveAsync stands in DeviceService.DeviceUserOperations.cs (the same call).

        #endregion DeviceAPIs
    }

}
