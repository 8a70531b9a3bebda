namespace Dalnoro.Web.Assets.ClientsServices
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Dalnoro.SharedConcepts.Dto;

    // Stays out of the build: members of another version. HardwareServiceClient holds no
    // DeviceSaveAttendanceAsync without device numbers, no DeviceEnrollUserListFromDatabaseAsync and no
    // DeviceAutoConnectSingleDeviceAsync, and takes DeviceTestConnection's numbers as a list, a readout's
    // end date and the special cards' predicate in other forms than these members give.
    public partial class DeviceService
    {
        public async Task<DtoClockAttentanceRecordsCount> DeviceSaveAttendanceAsync()
        {
            var result = await hardwareClient.DeviceSaveAttendanceAsync();

            return result;
        }

        /// <summary>
        /// Returns one result per employee, so a partial failure shows up in individual entries
        /// rather than as an exception.
        /// </summary>
        public async Task<List<DtoClockEmployeeOperationResult>> DeviceEnrollUserListFromDatabaseAsync(int deviceNumber,
            List<int> empNo)
        {
            var result = await hardwareClient.DeviceEnrollUserListFromDatabaseAsync(deviceNumber, empNo);

            return result;
        }

        public async Task<DtoClockOperationResult> DeviceTestConnectionAsync(int deviceId)
        {
            return await hardwareClient.DeviceTestConnectionAsync(deviceId);
        }

        /// <summary>
        /// With no device number, the readout covers all devices in the range, unlike the overload
        /// above.
        /// </summary>
        public async Task<DtoClocknReadoutDataResult> DeviceReadoutDataAsync(DateTime starTime, DateTime endTime)
        {
            return await hardwareClient.DeviceReadoutDataAsync(starTime, endTime);
        }

        public async Task<List<DtoDeviceSpecialCard>> DeviceSpecialCardGetListAsync(
            int deviceNumber, DeviceSpecialCardsFieldEnumeration fieldEnumeration)
        {
            return await hardwareClient.DeviceSpecialCardGetListAsync(deviceNumber, fieldEnumeration);
        }

        public async Task<DtoClockAttentanceRecordsCount> DeviceAutoConnectSingleDeviceAsync(int deviceId)
        {
            try
            {
                // The call is scoped to the current UserId and returns a list; only the first
                // count is used, or null when it is empty.
                var result = await hardwareClient.DeviceAutoConnectSingleDeviceAsync(UserId, deviceId);
                return result.FirstOrDefault();
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }

            return null;
        }
    }
}
