/*
 * Wraps each operation on a self-service device, such as enrolling users, reading attendance,
 * setting the clock and passwords, and sending terms, meals and pre-sells, in one short-lived
 * driver session. Every public method follows the same path. It maps the stored SelfViewDevice to
 * a DtoDeviceInfo through AutoMapperHandler, asks the inherited GetDriver for an IDeviceDriver,
 * opens communication, makes one or a few driver calls, and closes communication in a finally
 * block. No connection state is kept between calls, so callers need no call order; each method
 * opens and closes its own session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using SelleZo.Data.Self;
using SelleZo.ServiceShared;
using MD.PersianDateTime;
using  ServiceShared.DeviceConcepts;

namespace SelleZo.Business.SelfComponent
{
    /// <summary>
    /// Stateless facade over device drivers. Every method builds its own driver instance, so calls
    /// are independent of each other.
    /// </summary>
    public class SelleZoSelfDeviceComponent : SelleZoSelfBaseComponent
    {

        #region Communication Device

        public SelleZoSelfDeviceComponent()
        {
        }

        /// <summary>
        /// Pushes the whole function-key list to the device in one SetAllFunctionKey call. It uses
        /// the parameterless OpenCommunication overload, unlike the other methods, which pass the
        /// mapped DtoDeviceInfo.
        /// </summary>
        public void CommunicationSendFunctionKey(SelfViewDevice deviceInDatabase, List<DtoDeviceFunctionKey> allFunctionKeyToSend)
        {
            var deviceWrapper = GetDriver(AutoMapperHandler.GetInstance().Map(deviceInDatabase));
            try
            {
                deviceWrapper.OpenCommunication();
                deviceWrapper.SetAllFunctionKey(allFunctionKeyToSend);
            }
            finally
            {
                // The null-conditional keeps the finally block from raising a second exception
                // when GetDriver yielded null. In that case the try body has already thrown.
                deviceWrapper?.CloseCommunication();
            }
        }

        /// <summary>
        /// Forwards the four byte values unchanged and in the same order (increase month, increase
        /// day, decrease month, decrease day) to SetMonthBackWardForward.
        /// </summary>
        public void CommunicationSetForwardAndBackwardClock(SelfViewDevice deviceInDatabase, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                deviceWrapper.SetMonthBackWardForward(monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public DtoDeviceInfoTestLink CommunicationTestConnection(SelfViewDevice deviceInDatabase)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            if (LoggingSystem.IsTestingLogActive())
                LoggingSystem.LogData("In test connection for self devices", deviceInDatabase);
            // Capability check on a driver looked up by DriverUniqueKey alone, before the
            // device-specific driver is built. Drivers without ping fail fast with
            // TestConnectionNotSupport, and no session is touched.
            if (!GetDriver(deviceInfo.DriverUniqueKey).DoesHavePingFunctionality())
                throw OperationResultSystem.Error(OperationResultStatus.TestConnectionNotSupport,"Doesn't have ping");

            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                // PingDevice is called here without a preceding OpenCommunication.
                // CloseCommunication still runs in finally whether the ping succeeds, reports
                // inactive, or throws.
                var response = deviceWrapper.PingDevice();
                // A ping that returns but reports the device inactive is turned into a
                // TestConnectionFailDevice error, so callers only ever receive a response whose
                // DeviceIsActive is true.
                if(!response.DeviceIsActive)
                    throw OperationResultSystem.Error(OperationResultStatus.TestConnectionFailDevice);
                return response;
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        /// <summary>
        /// Sends the current local time as a PersianDateTime, so the device receives the Persian
        /// calendar date rather than a Gregorian DateTime. The boolean the driver returns is not
        /// passed back to the caller.
        /// </summary>
        public void CommunicationSetDateAndTime(SelfViewDevice deviceInDatabase)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                bool responseFromClearLog = deviceWrapper.SetDateAndTimeToDevice(PersianDateTime.Now);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        /// <summary>
        /// Changes the device's communication password from currentPassword to the password stored
        /// on deviceInDatabase. The session itself authenticates with currentPassword, because it
        /// overwrites the mapped password before connecting.
        /// </summary>
        public void CommunicationChangeCommunicationPassword(SelfViewDevice deviceInDatabase, string currentPassword)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            // For ZKSot devices, an empty or null current password is replaced by a fixed default
            // string. The session can then still log in to a device whose password was never set.
            if (deviceInDatabase.DeviceManufacturer == (int)DeviceManufacturerEnumeration.ZKSot)
            {
                if (string.IsNullOrEmpty(currentPassword))
                    currentPassword = "@ABCDEFGHIJKLMNO";
            }

            // For SinBasPoyesh devices, an empty stored password is replaced by the same fixed
            // default. This mutates the caller's deviceInDatabase object, which then becomes the
            // new password sent below. Mapping already happened above, so deviceInfo is not
            // affected by this change.
            if (deviceInDatabase.DeviceManufacturer == (int)DeviceManufacturerEnumeration.SinBasPoyesh)
            {
                if (string.IsNullOrEmpty(deviceInDatabase.DevicePassword))
                {
                    deviceInDatabase.DevicePassword = "@ABCDEFGHIJKLMNO";
                }
            }
            // Must run after mapping and before GetDriver and OpenCommunication. Otherwise the
            // session would authenticate with the stored (new) password instead of the current
            // one.
            deviceInfo.DevicePassword = currentPassword;
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                deviceWrapper.SetCommunicationPassword(currentPassword, deviceInDatabase.DevicePassword);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public bool CommunicationAddPersonnel(SelfViewDevice deviceInDatabase, DtoDeviceUserInfo employee)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                // Builds the display name on the caller's object before sending. Null parts
                // concatenate as empty strings, so a null first name and last name "B" give " B".
                employee.ResourceName = (employee.ResourceFirstName + " " + employee.ResourceLastName);
                return deviceWrapper.AddUserEnroll(employee);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        /// <summary>
        /// Attempts removal of each user number in turn. The returned list holds only the numbers
        /// whose RemoveUserEnroll threw. Numbers removed without an exception, including those for
        /// which the driver returned false, are not listed. An empty input returns an empty list.
        /// </summary>
        public List<int> CommunicationDeleteUserById(SelfViewDevice deviceInDatabase, List<int> employeeNumber)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                List<int> removedIndex = new List<int>();
                    foreach (int number in employeeNumber)
                    {
                            // Each removal has its own try, so one failing user does not abort the
                            // rest of the batch or skip the session close.
                            try
                            {
                                bool responseFromSetEnroll = deviceWrapper.RemoveUserEnroll(number);
                            }
                            catch (Exception)
                            {
                                removedIndex.Add(number);
                            }
                    }
                        return removedIndex;

            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public List<DtoSelfDeviceAttendanceRecord> CommunicationReadoutData(SelfViewDevice deviceInDatabase, DateTime startDate, DateTime endDate)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                // Always requests every record type by passing the All download type as a byte.
                // Records are limited only by the startDate and endDate range.
                return deviceWrapper.ReadoutPeriodAttendanceData(startDate, endDate, (byte)DeviceAttendanceDownloadTypeEnumeration.All);
            }
            catch (Exception e)
            {
                // Any failure, including one from OpenCommunication, is rethrown as
                // AttendanceDownloadListIsNull. The original message and stack trace are embedded
                // as text in the error detail.
                throw OperationResultSystem.Error(OperationResultStatus.AttendanceDownloadListIsNull,$"Message: {e.Message}, StackTrace: {e.StackTrace}");               
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public void CommunicationDeleteAllUsers(SelfViewDevice deviceInDatabase)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                // The driver's boolean result is not returned, so a false response is
                // indistinguishable from success for the caller. Only exceptions propagate.
                bool removeAllUsersResponse = deviceWrapper.RemoveAllUsers();
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public List<DtoSelfDeviceAttendanceRecord> CommunicationDownloadAttendance(SelfViewDevice device)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(device);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                // The manufacturer is read back from the connected driver rather than from
                // deviceInfo, and compared as integers. Only SinBasPoyesh devices are disabled
                // before the attendance report is read.
                if ((int)deviceWrapper.GetDeviceInfo().DeviceManufacturer == (int)DeviceManufacturerEnumeration.SinBasPoyesh)
                {
                    deviceWrapper.DisableDevice();
                }
                if (LoggingSystem.IsTestingLogActive())
                    LoggingSystem.LogData("LogInfo: In CommunicationDownloadAttendance for self devices", deviceInfo);

                return deviceWrapper.GetAttendanceReport();
            }
            catch (Exception e)
            {
                // The device key in the log also comes from the driver's GetDeviceInfo. The caller
                // then gets a generic AttendanceDownloaded error rather than the original
                // exception.
                LoggingSystem.LogEntry(e, $"Error on save data file On device number: {deviceWrapper.GetDeviceInfo().DeviceUniqueKey}");
                throw OperationResultSystem.Error(OperationResultStatus.AttendanceDownloaded);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public List<DtoDeviceEmployeeOperationResult> CommunicationEnrollPersonnel(SelfViewDevice device, List<DtoDeviceUserInfo> employee, bool isOverride)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(device);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                // Normalizes each user in place before the batch is sent, so the caller's list is
                // modified. A null CardNumber throws NullReferenceException here, before any user
                // is sent, and the session is still closed.
                employee.ForEach(x =>
                {
                    // Strips leading zeros only: "000123" becomes "123", and an all-zero card
                    // number such as "0000" becomes an empty string.
                    x.CardNumber = x.CardNumber.TrimStart('0');
                    x.ResourceName = x.ResourceFirstName + " " + x.ResourceLastName;
                });
                // Returns the driver's per-user results for the whole list. isOverride is passed
                // through unchanged.
                return deviceWrapper.SetUserWithEnrolling(employee, isOverride);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }

        }

        public List<DtoDeviceEmployeeOperationResult> CommunicationEnrollGuestPersonnel(SelfViewDevice device, List<DtoDeviceGuestInfo> guestsInfo)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(device);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // Guest entries are forwarded as given, with none of the card-number or name
                // normalization applied to regular personnel.
                return deviceWrapper.SetGuestUserWithEnrolling(guestsInfo);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }

        }

        /// <summary>
        /// Sends user records without enrollment data. The oper byte is forwarded unchanged to
        /// SetUserWithoutEnrolling and is 3 when the caller omits it.
        /// </summary>
        public List<DtoDeviceEmployeeOperationResult> CommunicationEnrollUser(SelfViewDevice device, List<DtoDeviceUserInfo> employee, byte oper = 3)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(device);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                return deviceWrapper.SetUserWithoutEnrolling(employee, oper);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }

        }

        public List<DtoDeviceEmployeeOperationResult> CommunicationSetPersonnelPhoto(SelfViewDevice deviceInDatabase, List<DtoBaseTemplate> employee)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);
                // Returns the driver's per-employee results for the photo templates, with no
                // filtering or normalization of the list.
                return deviceWrapper.SetPhotoToEmployees(employee);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public List<DtoDeviceUserInfo> CommunicationGetUsersInfo(SelfViewDevice deviceInDatabase, EnrollTypeEnumeration includedEnrollType)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // includedEnrollType is passed to the driver, which decides which enrollment data
                // accompanies each returned user.
                return deviceWrapper.GetUsersInfo(includedEnrollType);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public List<DtoDeviceUserLiteInfo> CommunicationGetLiteUserInfo(SelfViewDevice deviceInDatabase, EnrollTypeEnumeration includedEnrollType)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // GetLiteUsersInfo takes no arguments, so the result does not vary with
                // includedEnrollType.
                return deviceWrapper.GetLiteUsersInfo();
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public DtoDeviceUserInfo CommunicationGetUserById(SelfViewDevice deviceInDataBase, int employeeNumber, EnrollTypeEnumeration includedEnrollType)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDataBase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // The int is cast to uint in the default unchecked context. A negative number such
                // as -1 wraps to 4294967295 instead of throwing.
                return deviceWrapper.GetUserById((uint)employeeNumber, includedEnrollType);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public bool CommunicationSetSettings(SelfViewDevice deviceInDatabase, DtoDeviceSettings settings)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // Returns the driver's boolean directly. A false result is not converted to an
                // error here, unlike in the send methods below.
                return deviceWrapper.SetDeviceSettings(settings);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public void CommunicationSendMessage(SelfViewDevice deviceInDatabase, DtoDeviceSendMessage messageInfo)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // The mapped deviceInfo is passed again alongside the message, in addition to
                // being used to open the session.
                deviceWrapper.SendMessage(deviceInfo, messageInfo);
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public OperationResultStatus CommunicationSendTerms(SelfViewDevice deviceInDatabase, List<DtoDeviceSelfTerm> term, byte id)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // Translates the driver's boolean into a status: false gives SendingFailed and
                // true gives Successful. Exceptions from the driver are not caught and reach the
                // caller unchanged. The same pattern is used for meals, meal orders and pre-sells
                // below.
                if (!deviceWrapper.SendTermsToDevice(deviceInfo, term, id))
                    return OperationResultStatus.SendingFailed;

                return OperationResultStatus.Successful;
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public OperationResultStatus CommunicationSendMeals(SelfViewDevice deviceInDatabase, List<DtoDeviceSelfMeal> meals, byte id)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // The id byte is forwarded unchanged. Only a false return maps to SendingFailed.
                if (!deviceWrapper.SendMealsToDevice(deviceInfo, meals, id))
                    return OperationResultStatus.SendingFailed;

                return OperationResultStatus.Successful;
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public OperationResultStatus CommunicationSendMealsOrder(SelfViewDevice deviceInDatabase, List<DtoDeviceSelfMealOrder> mealOrders, byte id)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // Same boolean-to-status translation as for terms and meals, applied to the
                // meal-order list.
                if (!deviceWrapper.SendMealOrdersToDevice(deviceInfo, mealOrders, id))
                    return OperationResultStatus.SendingFailed;

                return OperationResultStatus.Successful;
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        public OperationResultStatus CommunicationSendPreSells(SelfViewDevice deviceInDatabase, List<DtoDeviceSelfPreSell> preSells, byte id, byte vadeNo)
        {
            DtoDeviceInfo deviceInfo = AutoMapperHandler.GetInstance().Map(deviceInDatabase);
            IDeviceDriver deviceWrapper = GetDriver(deviceInfo);
            try
            {
                deviceWrapper.OpenCommunication(deviceInfo);

                // Both id and vadeNo are forwarded unchanged to the driver. Only a false return
                // maps to SendingFailed, and exceptions propagate after the session is closed.
                if (!deviceWrapper.SendPreSellsToDevice(deviceInfo, preSells, id, vadeNo))
                    return OperationResultStatus.SendingFailed;

                return OperationResultStatus.Successful;
            }
            finally
            {
                deviceWrapper?.CloseCommunication();
            }
        }

        #endregion
    }
}
