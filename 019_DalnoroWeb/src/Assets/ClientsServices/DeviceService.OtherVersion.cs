namespace Dalnoro.Web.Assets.ClientsServices
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Dalnoro.SharedConcepts.Dto;

    // Stays out of the build: HardwareServiceClient holds no DeviceSaveAttendanceAsync without device numbers and no DeviceEnrollUserListFromDatabaseAsync (another version's operations).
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
    }
}
