using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// سرویس ارتباط با سرویس دستگاه
    /// </summary>
    public partial class DeviceService : BaseService
    {
        /// <summary>
        /// فراخوانی عملیات دستگاه مورد نظر
        /// </summary>
        /// <param name="id">شماره شناسایی دستگاه</param>
        /// <returns></returns>
        public async Task<DtoClockOperationResult> DeviceSendFunctionKeyAsync(int id)
        {
            // No try/catch here, unlike the card and summary methods, so hardware faults propagate
            // unchanged to the caller.
            return await hardwareClient.DeviceSendFunctionKeyAsync(id);
        }

        /// <summary>
        /// ارسال اطلاعات کارمندان برای نمایش روی ساعت
        /// </summary>
        /// <param name="id">شماره شناسایی دستگاه</param>
        /// <param name="sendAllEmployees">ارسال اطلاعات همه کارمندان یا فقط کسانی که از دستگاه غیر فعال شده اند</param>
        /// <returns></returns>
        public async Task<DtoClockOperationResult> DeviceSendValidInValidEmployeesAsync(int id, bool sendAllEmployees)
        {
            return await hardwareClient.DeviceSendValidInValidEmployeesAsync(id, sendAllEmployees);
        }

        /// <summary>
        /// ارسال کارت ویژه به دستگاه
        /// </summary>
        /// <param name="id">شماره شناسایی دستگاه</param>
        /// <param name="specialCards">اطلاعاتی که قصد ارسال آنها به دستگاه را داریم</param>
        /// <param name="updateSettings">شماره فیلد کارت ویژه</param>
        /// <returns></returns>
        public async Task DeviceSaveSpecialCardAsync(int id, List<DtoDeviceSpecialCard> specialCards, DeviceSpecialCardsFieldEnumeration updateSettings)
        {
            try
            {
                await hardwareClient.DeviceSaveSpecialCardAsync(id, specialCards, updateSettings);
            }
            catch (Exception er)
            {
                // This method returns no value, so a handled failure just completes the task and
                // the caller gets no signal beyond what TranslateFault does.
                TranslateFault(er);
            }
        }

        /// <summary>
        /// دسترسی به اطلاعات خلاصه دستگاه
        /// </summary>
        /// <param name="id">شماره شناسایی دستگاه</param>
        /// <returns></returns>
        public async Task<DtoClockEmployeeSummaryInfo> GetEmployeesCardNumberFromDeviceAsync(int id)
        {
            try
            {
                return await hardwareClient.GetEmployeesCardNumberFromDeviceAsync(id);
            }
            catch (Exception er)
            {
                // Any failure from the hardware call is handed to TranslateFault; execution only
                // continues to the fallback return if TranslateFault returns without rethrowing.
                TranslateFault(er);
                // The fallback is the shared Support.ClockEmployeeSummaryHolder.Value, not a fresh
                // object, so callers cannot tell a failed read from a real summary by identity
                // alone.
                return Support.ClockEmployeeSummaryHolder.Value;
            }
        }

        /// <summary>
        /// جابجایی کارمندان بین ساعتها
        /// </summary>
        /// <param name="sourceDeviceId">دستگاه مبدا برای دسترسی به اطلاعات کارمند</param>
        /// <param name="destinationDeviceId">دستگاه مقصد</param>
        /// <param name="employeeId">شماره شناسایی کارمند</param>
        /// <returns></returns>
        public async Task<DtoClockOperationResult> DeviceTransferUserBetweenDevicesAsync(int sourceDeviceId, int destinationDeviceId, int employeeId)
        {
            // Faults propagate uncaught; whether the user is removed from the source device is
            // decided by the hardware service.
            return await hardwareClient.DeviceTransferUserBetweenDevicesAsync(sourceDeviceId, destinationDeviceId, employeeId);
        }

        /// <summary>
        /// ذخیره شماره کارت دستگاه برای کارمندان
        /// </summary>
        /// <param name="employeesToAddCardId">کارمندانی که شماره کارت آنها ذخیره می شود</param>
        /// <returns></returns>
        public async Task<int> EmployeeSaveDeviceCardIdAsync(List<DtoEmployeeSummaryInformation> employeesToAddCardId)
        {
            try
            {
                return await hardwareClient.EmployeeSaveDeviceCardIdAsync(employeesToAddCardId);
            }
            catch (Exception er)
            {
                // Zero is the result reported when saving card numbers fails, provided
                // TranslateFault does not rethrow.
                TranslateFault(er);
                // Callers receive zero on failure, the same value as a call that saved nothing,
                // for example an empty employee list.
                return 0;
            }
        }

        /// <summary>
        /// ارسال عملیات حضور و غیاب بدون اثر انگشت به ساعت
        /// </summary>
        /// <param name="id">شماره شناسایی دستگاه</param>
        /// <returns></returns>
        public async Task<DtoClockOperationResult> DeviceSendWithoutFingerAsync(int id)
        {
            // Faults from this call propagate uncaught, as with the other operation-result
            // methods.
            return await hardwareClient.DeviceSendWithoutFingerAsync(id);
        }
    }
}
