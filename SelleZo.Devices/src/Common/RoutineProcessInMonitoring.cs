/*
 * Sends device attendance records down one of two paths. One path passes the record to the shared
 * Publisher instance for real-time subscribers. The other wraps it in a one-item list and sends it
 * through SelfApiCaller for validation and saving.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Devices.RealTime_Driver;
using SelleZo.ServiceShared.WebApiHelper;
using ServiceShared.DeviceConcepts;

namespace SelleZo.Devices.Common
{
    class RoutineProcessInMonitoring
    {
        /// <summary>
        /// پردازش اشتراک در خواندن دستگاه
        /// </summary>
        public static void ProcessAttendanceRecord(DtoDeviceAttendanceRecord record)
        {
            // The record goes to Publisher unchanged, and nothing is validated or saved here.
            Publisher.Instance.OnRealTimeDataReceived(record);
        }

        /// <summary>
        /// پردازش و ذخیره برای خودکارها
        /// </summary>
        public static List<DtoResultOfValidationSelf> ProcessValidateAndSaveSelfRecord(DtoDeviceAttendanceRecord record)
        {
            // The record is the only list item, so the returned results cover that one entry.
            return SelfApiCaller.ValidateAndSaveSelfDataFile(new List<DtoDataFileForSelf>()
            {
                new DtoDataFileForSelf
                {
                    // TermCode is left null, and only the time, user, date and device fields are
                    // carried across.
                    TermCode = null,
                    Time = record.Time,
                    EmpNo = record.UserId,
                    Date = record.StandardDateTime,
                    DeviceNumber = record.DeviceNumber
                }
            });
        }
    }
}
