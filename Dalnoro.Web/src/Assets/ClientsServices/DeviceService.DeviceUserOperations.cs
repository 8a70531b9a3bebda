/*
 * Forwards device user, card, readout and special-card operations from the web layer to the
 * hardware service proxy in hardwareClient, handing back its results unchanged. The async methods
 * await the proxy call and let any fault reach the caller. The two synchronous card-number methods
 * instead catch exceptions, pass them to TranslateFault and return a default value. Private
 * helpers build a cache key, clear the shared device list and unwrap employee summaries.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class DeviceService : BaseService
    {
        public async Task<DtoClockOperationResult> DeviceDeleteUserAsync(int deviceNumber, int empno)
        {
            return await hardwareClient.DeviceDeleteUserAsync(deviceNumber, empno);
        }

        /// <summary>
        /// The proxy returns a list of results rather than one, so callers should check each entry.
        /// </summary>
        public async Task<List<DtoClockOperationResult>> DeviceClearAllUsersAsync(List<int> deviceNumbers)
        {
            return await hardwareClient.DeviceClearAllUsersAsync(deviceNumbers);
        }

        /// <summary>
        /// This awaits the proxy's async file read even though its name lacks the Async suffix, and
        /// it passes the bytes and file type through untouched.
        /// </summary>
        public async Task<DtoFileDataResult> DeviceReadFromFile(byte[] bytes, DeviceFileTypeEnumeration fileType)
        {
            return await hardwareClient.DeviceReadFromFileAsync(bytes, fileType);
        }
        

        public async Task<List<DtoDeviceDeactiveTime>> DeviceDeactiveTimeSaveAsync(List<DtoDeviceDeactiveTime> dtoDeviceDeactiveTimes)
        {
            return await hardwareClient.DeviceDeactiveTimeSaveAsync(dtoDeviceDeactiveTimes);
        }

        /// <summary>
        /// The time window is passed on as given, and this method does not compare starTime with
        /// endTime.
        /// </summary>
        public async Task<DtoClocknReadoutDataResult> DeviceReadoutDataAsync(int deviceNumber, DateTime starTime,
            DateTime endTime)
        {
            return await hardwareClient.DeviceReadoutDataAsync(deviceNumber, starTime, endTime);
        }


        // DeviceEditFunctionKeyAsync stands in DeviceService.FileAndConnection.cs (the same call, with its faults translated).

        public async Task<DtoClockOperationResult> DeviceSendFunctionKeyAsync(int deviceNumber)
        {
            return await hardwareClient.DeviceSendFunctionKeyAsync(deviceNumber);
        }

        /// <summary>
        /// The key joins the prefix, device number and field with underscores, and the enum is
        /// written by its member name. For example, device 7 gives the prefix, then _7_, then that
        /// name.
        /// </summary>
        private string BuildCacheKey(int deviceNumber, DeviceSpecialCardsFieldEnumeration fieldType)
        {
            return string.Format("{0}_{1}_{2}", cacheKeyPrefix, deviceNumber, fieldType);
        }


        /// <summary>
        /// This returns no result, so a caller learns of a failure only through a thrown exception.
        /// </summary>
        public async Task DeviceSaveSpecialCardAsync(int deviceNumber,
            List<DtoDeviceSpecialCard> dtoDeviceSpecialCards, DeviceSpecialCardsFieldEnumeration fieldEnumeration)
        {
            await hardwareClient.DeviceSaveSpecialCardAsync(deviceNumber, dtoDeviceSpecialCards,
                fieldEnumeration);
        }

        public async Task<DtoClockOperationResult> DeviceSendValidInValidEmployeesAsync(int deviceNumber,
            bool isValidList)
        {
            return await hardwareClient.DeviceSendValidInValidEmployeesAsync(deviceNumber, isValidList);
        }

        public async Task<DtoClockOperationResult> DeviceSendWithoutFingerAsync(int deviceNumber)
        {
            return await hardwareClient.DeviceSendWithoutFingerAsync(deviceNumber);
        }

        public async Task<DtoClockOperationResult> DeviceTransferUserBetweenDevicesAsync(int empno,
            int sourceDeviceNumber, int destinationDeviceNumber)
        {
            return
                await hardwareClient.DeviceTransferUserBetweenDevicesAsync(empno, sourceDeviceNumber,
                    destinationDeviceNumber);
        }

        /// <summary>
        /// The method is static, so clearing CachedParams.AllDevices is not tied to any one
        /// DeviceService instance, and the next reader must reload the list.
        /// </summary>
        private static void InitializeCachedParams()
        {
            CachedParams.AllDevices = null;
        }

        public DtoClockEmployeeSummaryInfo GetEmployeesCardNumberFromDevice(int deviceNumber)
        {
            try { return hardwareClient.GetEmployeesCardNumberFromDevice(deviceNumber); }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // If TranslateFault returns without throwing, the caller gets null, so results
                // must be null-checked.
                return null;
            }
        }

        /// <summary>
        /// Unlike the synchronous version, faults here are not translated and reach the caller as
        /// thrown.
        /// </summary>
        public async Task<DtoClockEmployeeSummaryInfo> GetEmployeesCardNumberFromDeviceAsync(int deviceNumber)
        {
            return await hardwareClient.GetEmployeesCardNumberFromDeviceAsync(deviceNumber);
        }

        public int EmployeeSaveDeviceCardId(List<DtoEmployeeSummaryInformation> summaryInformation)
        {
            try { return hardwareClient.EmployeeSaveDeviceCardId(summaryInformation); }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // When TranslateFault returns after a caught exception, 0 is the fallback result.
                return 0;
            }
        }

        public async Task<int> EmployeeSaveDeviceCardIdAsync(List<DtoEmployeeSummaryInformation> summaryInformation)
        {
            return await hardwareClient.EmployeeSaveDeviceCardIdAsync(summaryInformation);
        }

        /// <summary>
        /// summaryInfo must not be null, which matters because GetEmployeesCardNumberFromDevice
        /// returns null after a translated fault.
        /// </summary>
        private static IEnumerable<DtoEmployeeSummaryInformation> SelectEmployeeSummary(DtoClockEmployeeSummaryInfo summaryInfo)
        {
            return summaryInfo.EmployeeSummaryInfo;
        }
    }
}
