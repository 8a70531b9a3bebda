/*
 * Drives attendance devices for user management. Each device operation has an overload taking a
 * device number. That overload looks the device up through this component's Search, converts it to
 * a DtoDeviceInfo and calls the overload taking that info. The info overloads get a device from
 * DeviceProvider, connect through ConnectToDevice and dispose it when the using block ends. When a
 * parameter file exists for the device's id number, the user ids held on the device are not
 * employee numbers, so the user-reading and valid/invalid-sending paths translate between the two
 * through each employee's UserUpdateDate value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        /// <summary>
        /// Returns Successful whenever getting the repository and saving complete without throwing;
        /// any exception is logged and reported as Error instead of reaching the caller.
        /// </summary>
        public OperationResultStatus SaveLastReadTime(DateTime lastReadTime, int deviceNumber)
        {
            try
            {
                var deviceRepository = RepositoryFactory.GetRepository<INewDeviceRepository<NewDevice>>();
                var save = deviceRepository.SaveLastReadTime(deviceNumber, lastReadTime);
                return OperationResultStatus.Successful;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return OperationResultStatus.Error;
            }
        }

        #region Communication With Device

        #region Date

        /// <summary>
        /// Sets the device clock to this server's local DateTime.Now at the moment of the call; no
        /// exception is caught here, so connection or device errors reach the caller.
        /// </summary>
        public void CommunicationSetDateAndTime(DtoDeviceInfo deviceInfo)
        {
            using (var device = DeviceProvider.GetDevice(deviceInfo))
            {
                ConnectToDevice(device, deviceInfo);
                var result = device.SetDateTime(DateTime.Now);
            }
        }

        /// <summary>
        /// Looks up the single device with this number; if Search returns nothing it throws
        /// ValidationErrorException with OperationWithErrors, so no connection is attempted. The
        /// other number-based overloads below repeat this same lookup.
        /// </summary>
        public void CommunicationSetDateAndTime(int deviceNumber)
        {
            var deviceCmp = this;
            var deviceFilter = new NewDeviceFilter();
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            deviceFilter.InDeviceNumbers = deviceNumbers;
            var devices = deviceCmp.Search(deviceFilter).FirstOrDefault();
            if (devices == null)
                throw new ValidationErrorException(OperationResultStatus.OperationWithErrors);
            var device = devices;
            CommunicationSetDateAndTime(ConvertNewDeviceToDtoDeviceInfo(device));
        }

        #endregion

        #region User

        /// <summary>
        /// The id sent to the device is the employee's long value for this device's id number, cast
        /// to int; because the using blocks nest, the employee component stays open until the
        /// device call has finished.
        /// </summary>
        public void CommunicationDeleteUserById(DtoDeviceInfo deviceInfo, int employeeNumber)
        {
            using (var employeeComponent = DeviceProvider.GetEmployeeComponent(RepositoryFactory))
            {
                var employeeUserId = (int)employeeComponent.GetFirstEmployeeLongValue(employeeNumber, deviceInfo.GetDeviceIdNumberByDeviceInfo());

                using (var device = DeviceProvider.GetDevice(deviceInfo))
                {
                    ConnectToDevice(device, deviceInfo);

                    var result = device.DeleteUserById(employeeUserId);
                }
            }
        }

        public void CommunicationDeleteUserById(int deviceNumber, int employeeNumber)
        {
            var deviceCmp = this;
            var deviceFilter = new NewDeviceFilter();
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            deviceFilter.InDeviceNumbers = deviceNumbers;
            var devices = deviceCmp.Search(deviceFilter).FirstOrDefault();
            if (devices == null)
                throw new ValidationErrorException(OperationResultStatus.OperationWithErrors);
            var device = devices;
            CommunicationDeleteUserById(ConvertNewDeviceToDtoDeviceInfo(device), employeeNumber);
        }

        /// <summary>
        /// Removes all users on the device in one call; no parameter file lookup is made because no
        /// user ids are involved.
        /// </summary>
        public void CommunicationDeleteAllUsers(DtoDeviceInfo deviceInfo)
        {
            using (var device = DeviceProvider.GetDevice(deviceInfo))
            {
                ConnectToDevice(device, deviceInfo);
                var result = device.DeleteAllUsers();
            }
        }

        /// <summary>
        /// Uses the same device-number lookup and failure as the other overloads, then delegates to
        /// the info overload.
        /// </summary>
        public void CommunicationDeleteAllUsers(int deviceNumber)
        {
            var deviceCmp = this;
            var deviceFilter = new NewDeviceFilter();
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            deviceFilter.InDeviceNumbers = deviceNumbers;
            var devices = deviceCmp.Search(deviceFilter).FirstOrDefault();
            if (devices == null)
                throw new ValidationErrorException(OperationResultStatus.OperationWithErrors);
            var device = devices;
            CommunicationDeleteAllUsers(ConvertNewDeviceToDtoDeviceInfo(device));
        }

        /// <summary>
        /// Without a parameter file the device's list is returned as read; with one, each UserId
        /// read from the device is treated as a UserUpdateDate value and replaced by the number of
        /// the employee holding it.
        /// </summary>
        public List<DtoDeviceUserInfo> CommunicationGetUsersInfo(DtoDeviceInfo deviceInfo, EnrollTypeEnumeration includedEnrollType)
        {
            using (var device = DeviceProvider.GetDevice(deviceInfo))
            {
                ConnectToDevice(device, deviceInfo);
                using (var paramFileComponent = DeviceProvider.GetParamFileComponent(RepositoryFactory))
                using (var employeeComponent = DeviceProvider.GetEmployeeComponent(RepositoryFactory))
                {
                    if (!paramFileComponent.IsExistParamFile(deviceInfo.GetDeviceIdNumberByDeviceInfo()))
                    {
                        return device.GetUsersInfo(includedEnrollType);
                    }

                    #region Change User Ids based on parameter file.

                    // Example: if the device reports UserId 1005 and employee 42 has
                    // UserUpdateDate 1005, that entry is returned with UserId 42; an entry with no
                    // matching employee keeps its device id.
                    var result = device.GetUsersInfo(includedEnrollType).ToList();

                    var employees = employeeComponent.GetEmployees(new NewEmployeeFilter
                    {
                        UserUpdateDateFileds = result.Select(x => (long)x.UserId).ToList()
                    });

                    var userInfoEmployees = employees.Select(x => new { EmployeeNumber = x.EmployeeNumber, UserUpdateDate = (long)x.UserUpdateDate }).ToList();

                    // FirstOrDefault means that when several employees share one UserUpdateDate,
                    // only the first one returned by GetEmployees is used; each user is matched by
                    // a linear scan of the employee list.
                    foreach (var userInfo in result)
                    {
                        var emp =
                            userInfoEmployees.FirstOrDefault(x => x.UserUpdateDate == userInfo.UserId);

                        if (emp != null)
                            (userInfo.UserId) = (uint)(emp.EmployeeNumber);
                    }

                    #endregion

                    return result;
                }
            }
        }

        public List<DtoDeviceUserInfo> CommunicationGetUsersInfo(int deviceNumber, EnrollTypeEnumeration includedEnrollType)
        {
            var deviceCmp = this;
            var deviceFilter = new NewDeviceFilter();
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            deviceFilter.InDeviceNumbers = deviceNumbers;
            var devices = deviceCmp.Search(deviceFilter).FirstOrDefault();
            if (devices == null)
                throw new ValidationErrorException(OperationResultStatus.OperationWithErrors);
            // IsEntranceDevice and IsTerminalDevice are compared with == true, so a null flag adds
            // Nothing; the bitwise OR keeps every flag the caller passed and can only add Entrance
            // or Terminal.
            var device = devices;

            // اگر ورودی و خروجی باشد ورودی و خروجی کاربر را نیز ارسال کند
            includedEnrollType |= device.IsEntranceDevice == true ? EnrollTypeEnumeration.Entrance : EnrollTypeEnumeration.Nothing;
            // اگر دستگاه پایانه باشد پایانه را هم ارسال کند
            includedEnrollType |= device.IsTerminalDevice == true ? EnrollTypeEnumeration.Terminal : EnrollTypeEnumeration.Nothing;

            return CommunicationGetUsersInfo(ConvertNewDeviceToDtoDeviceInfo(device), includedEnrollType);
        }

        #endregion

        #region Send Valid Or Invalid Employee

        /// <summary>
        /// With a parameter file, employee numbers are turned into their UserUpdateDate values cast
        /// to int before sending, and employees that GetEmployees does not return are left out;
        /// without one, the numbers are sent as given.
        /// </summary>
        public OperationResultStatus CommunicationSendValidInvalidEmployee(DtoDeviceInfo deviceInfo, List<int> employeeNumbers, bool isValidList)
        {
            using (var device = DeviceProvider.GetDevice(deviceInfo))
            {
                ConnectToDevice(device, deviceInfo);

                using (var paramFileComponent = DeviceProvider.GetParamFileComponent(RepositoryFactory))
                using (var employeeComponent = DeviceProvider.GetEmployeeComponent(RepositoryFactory))
                {
                    var newEmployees = new List<int>();

                    if (paramFileComponent.IsExistParamFile(deviceInfo.GetDeviceIdNumberByDeviceInfo()))
                    {
                        var employees = employeeComponent.GetEmployees(new NewEmployeeFilter
                        {
                            EmployeeNumbers = employeeNumbers
                        });

                        newEmployees.AddRange(employees.Select(x => (int)x.UserUpdateDate).ToList());
                    }
                    else
                    {
                        newEmployees.AddRange(employeeNumbers);
                    }

                    // The device's boolean reply becomes Successful or Error; exceptions from
                    // connecting or from the employee query are not converted and propagate.
                    return device.SendValidInvalidEmployeeToDevice(newEmployees, isValidList) ? OperationResultStatus.Successful : OperationResultStatus.Error;
                }
            }
        }

        /// <summary>
        /// Uses the same device-number lookup as the other overloads and returns the info
        /// overload's status unchanged.
        /// </summary>
        public OperationResultStatus CommunicationSendValidInvalidEmployee(int deviceNumber, List<int> employeeNumbers, bool isValidList)
        {
            var deviceCmp = this;
            var deviceFilter = new NewDeviceFilter();
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            deviceFilter.InDeviceNumbers = deviceNumbers;
            var devices = deviceCmp.Search(deviceFilter).FirstOrDefault();
            if (devices == null)
                throw new ValidationErrorException(OperationResultStatus.OperationWithErrors);
            var device = devices;
            return CommunicationSendValidInvalidEmployee(ConvertNewDeviceToDtoDeviceInfo(device), employeeNumbers, isValidList);
        }

        #endregion
        #endregion

    }
}
