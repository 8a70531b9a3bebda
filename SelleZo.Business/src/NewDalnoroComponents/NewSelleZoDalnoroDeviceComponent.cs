/*
 * Looks up devices by number in the repository and runs one operation on the physical device per
 * call. Each Communication method gets a driver from DriverController for the device's network
 * info, connects, runs one driver call and disposes the driver in a finally block. Several
 * operations come in pairs: the device-number overload loads the record and forwards to the
 * overload that takes a DtoDeviceInfo. The user methods use an employee component to turn employee
 * numbers into per-model device values and back again. An unknown device number raises
 * DalnoroRuleException with RecordNotFoundException.
 */
using System.Collections.Generic;
using System.Linq;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.DalnoroRepository;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        private bool disposed;

        public NewSelleZoDalnoroDeviceComponent(IRepositoryFactory repositoryFactory) : base(repositoryFactory) {}

        /// <summary>
        /// Returns every device that matches the filter. The callers below pass a filter with a
        /// single device number and keep only the first match.
        /// </summary>
        public List<NewDevice> SearchInDevices(NewDeviceFilter deviceFilter)
        {
            return RepositoryFactory.GetRepository<NewDevice,NewDeviceFilter>().GetEntries(deviceFilter);
        }

        public void CommunicationSetForwardAndBackwardClock(int deviceNumber, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
        {
            NewDeviceFilter deviceFilter = new NewDeviceFilter();
            var deviceNumberList = new List<int>();
            deviceNumberList.Add(deviceNumber);
            deviceFilter.DeviceNumberList = deviceNumberList;
            // The throw expression stops the call before any driver is created when no record
            // exists. If several records match, only the first is used.
            var device = SearchInDevices(deviceFilter).FirstOrDefault() ?? throw new DalnoroRuleException(OperationResultStatus.RecordNotFoundException);

            // Forwards to the DtoDeviceInfo overload, so both entry points share the same connect
            // and dispose steps.
            CommunicationSetForwardAndBackwardClock(device.ToNetWorkInfo(), monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
        }

        public void CommunicationSetForwardAndBackwardClock(global::ServiceShared.DeviceConcepts.DtoDeviceInfo deviceInfo, byte monthToIncrease, byte dayToIncrease, byte monthToDecrease, byte dayToDecrease)
        {
            // The driver is obtained outside the try, so a failure in GetDriver leaves nothing to
            // dispose. Once it exists, the finally disposes it even if Connect or the clock call
            // throws.
            var deviceDriver = DriverController.GetDriver(deviceInfo);
            try
            {
                NetworkController.Connect(deviceDriver, deviceInfo);
                // The month and day bytes reach the driver unchanged and are not range-checked
                // here.
                deviceDriver.SetForwardAndBackwardClock(monthToIncrease, dayToIncrease, monthToDecrease, dayToDecrease);
            }
            finally
            {
                deviceDriver?.Dispose();
            }
        }

        public void CommunicationSendFunctionKey(int deviceNumber, List<global::ServiceShared.DeviceConcepts.DtoDeviceFunctionKey> allFunctionKeyToSend)
        {
            NewDeviceFilter deviceFilter = new NewDeviceFilter();
            var deviceNumberList = new List<int>();
            deviceNumberList.Add(deviceNumber);
            deviceFilter.DeviceNumberList = deviceNumberList;
            var device = SearchInDevices(deviceFilter).FirstOrDefault() ?? throw new DalnoroRuleException(OperationResultStatus.RecordNotFoundException);
            var deviceDriver = DriverController.GetDriver(device.ToNetWorkInfo());
            try
            {
                // This method connects through the driver's own ConnectToDevice instead of
                // NetworkController.Connect.
                var connectResult = deviceDriver.ConnectToDevice();
                deviceDriver.FunctionKeySet(allFunctionKeyToSend);
            }
            finally
            {
                deviceDriver?.Dispose();
            }
        }

        public global::ServiceShared.DeviceConcepts.DtoDeviceUserInfo CommunicationGetUserById(int deviceNumber, int employeeNumber, EnrollTypeEnumeration includedEnrollType)
        {
            var deviceFilter = new NewDeviceFilter();
            var deviceNumberList = new List<int>();
            deviceNumberList.Add(deviceNumber);
            deviceFilter.DeviceNumberList = deviceNumberList;
            var device = SearchInDevices(deviceFilter).FirstOrDefault() ?? throw new DalnoroRuleException(OperationResultStatus.RecordNotFoundException);
            // The enrollment set is built from the device record, not taken from the argument. It
            // always holds EnrollByEmployeeNumber plus one flag from each pair. For example,
            // Finger15 true and Not15 false gives EnrollByEmployeeNumber |
            // EnrollByEmployeeAndMonthDayFinger15 | EnrollByEmployeeAndMonthDayNot10.
            includedEnrollType = EnrollTypeEnumeration.EnrollByEmployeeNumber;
            includedEnrollType |= device.EnrollByEmployeeAndMonthDayFinger15 ? EnrollTypeEnumeration.EnrollByEmployeeAndMonthDayFinger15 : EnrollTypeEnumeration.EnrollByEmployeeAndMonthDayFinger10;
            includedEnrollType |= device.EnrollByEmployeeAndMonthDayNot15 ? EnrollTypeEnumeration.EnrollByEmployeeAndMonthDayNot15 : EnrollTypeEnumeration.EnrollByEmployeeAndMonthDayNot10;

            return CommunicationGetUserById(device.ToNetWorkInfo(), employeeNumber, includedEnrollType);
        }

        public global::ServiceShared.DeviceConcepts.DtoDeviceUserInfo CommunicationGetUserById(global::ServiceShared.DeviceConcepts.DtoDeviceInfo deviceInfo, int employeeNumber, EnrollTypeEnumeration includedEnrollType)
        {
            // The employee component lives for the whole call, because it is needed both before
            // connecting and after the device answers. It is disposed after the driver.
            using (var employeeComponent = new NewSelleZoDalnoroEmployeeComponent(RepositoryFactory))
            {
                // Turns the employee number into the value this device model stores, cast to uint
                // for the driver.
                var userId = (uint)employeeComponent.GetFirstEmployeeLongValue(employeeNumber, deviceInfo.ToModelEnum());
                var deviceDriver = DriverController.GetDriver(deviceInfo);
                try
                {
                    NetworkController.Connect(deviceDriver, deviceInfo);
                    var result = deviceDriver.GetUserInfoById(userId, includedEnrollType);
                    // Turns the device-side id in the reply back into an employee number, so the
                    // caller gets the number it passed in rather than the device value.
                    result.UserID = (uint)employeeComponent.GetFirstEmployeeIntValue((int)result.UserID, deviceInfo.ToModelEnum());
                    return result;
                }
                finally
                {
                    deviceDriver?.Dispose();
                }
            }
        }

        public List<global::ServiceShared.DeviceConcepts.DtoDeviceEmployeeOperationResult> CommunicationAddUsers(int deviceNumber, List<int> employeeNumber, bool overWrite)
        {
            using (var employeeComponent = new NewSelleZoDalnoroEmployeeComponent(RepositoryFactory))
            {
                var deviceFilter = new NewDeviceFilter();
                var deviceNumberList = new List<int>();
                deviceNumberList.Add(deviceNumber);
                deviceFilter.DeviceNumberList = deviceNumberList;
                var device = SearchInDevices(deviceFilter).FirstOrDefault() ?? throw new DalnoroRuleException(OperationResultStatus.RecordNotFoundException);
                var employeeExtendedInfoList = new List<NewEmployee>();
                // Employees are queried group by group as DivideList splits the input numbers with
                // a size of 1000, and the groups' results are joined into one list.
                foreach (var employeeNumberGroup in CollectionHelper.DivideList(employeeNumber, 1000))
                {
                    var employeeFilter = new NewEmployeeFilter();
                    employeeFilter.EmployeeNumberList = employeeNumberGroup;
                    employeeExtendedInfoList.AddRange(employeeComponent.GetEntries(employeeFilter));
                }

                // Throws only when no requested employee exists at all. If some numbers are
                // unknown, the method carries on and silently skips them.
                if (employeeExtendedInfoList.IsCollectionNullOrEmpty())
                {
                    throw new DalnoroRuleException(OperationResultStatus.RecordNotFoundException);
                }

                var networkInfo = device.ToNetWorkInfo();
                var listToSend = new List<global::ServiceShared.DeviceConcepts.DtoDeviceUserInfo>();
                var employeeExtendedInfoFilter = new NewEmployeeExtendedInfoFilter();
                // The extended-info query takes the full number list in one filter, without the
                // grouping used above.
                employeeExtendedInfoFilter.EmployeeNumberList = employeeNumber;
                var result = employeeComponent.GetExtendedInfoEntries(employeeExtendedInfoFilter);
                foreach (var employeeExtendedInfo in employeeExtendedInfoList)
                {
                    // The device user id comes from the employee's per-model value. The same value
                    // goes to ComputeEmployeeUid, while EnrollNumber keeps the plain Employee_Id.
                    var mkaraMachineValue = (uint)employeeComponent.GetFirstEmployeeLongValue(employeeExtendedInfo.Employee_Id, networkInfo.ToModelEnum());
                    // Looks up the employee's picture. An employee with no extended-info row or no
                    // picture gets an empty byte array, so PicturePath is never null.
                    var extendedInfoEntry = result.FirstOrDefault(x => x.Employee_Id == employeeExtendedInfo.Employee_Id);
                    var userInfo = new global::ServiceShared.DeviceConcepts.DtoDeviceUserInfo
                    {
                        UserID = mkaraMachineValue,
                        EnrollNumber = employeeExtendedInfo.Employee_Id,
                        Name = $"{employeeExtendedInfo.Name} {employeeExtendedInfo.SurName}",
                        ClockPrivilege = ClockPrivilegeEnumeration.EmployeeUser,
                        EnrollType = ComputeEmployeeUid(employeeExtendedInfo, device, mkaraMachineValue),
                        UserID8Char = employeeExtendedInfo.UniqueIdentity_Id,
                        PicturePath = extendedInfoEntry?.EmployeePicture?.ToByteArray() ?? new byte[]{}
                    };
                    listToSend.Add(userInfo);
                }

                var deviceDriver = DriverController.GetDriver(networkInfo);
                try
                {
                    // The device is contacted only after every user record is built, so lookup
                    // failures never leave a connection open.
                    NetworkController.Connect(deviceDriver, networkInfo);
                    var result2 = deviceDriver.SetUsers(listToSend, overWrite);
                    foreach (var deviceEmployeeOperationResult in result2)
                    {
                        // Each result comes back keyed by the device-side value. It is mapped back
                        // to the employee number in place before the list is returned.
                        deviceEmployeeOperationResult.EmployeeNumber = (uint)employeeComponent.GetFirstEmployeeIntValue((int)deviceEmployeeOperationResult.EmployeeNumber, networkInfo.ToModelEnum());
                    }
                    return result2;
                }
                finally
                {
                    deviceDriver?.Dispose();
                }
            }
        }

        public OperationResultStatus CommunicationSendWithoutFinger(int deviceNumber, List<global::ServiceShared.DeviceConcepts.DtoDeviceEmployeeAndPassword> employee)
        {
            NewDeviceFilter deviceFilter = new NewDeviceFilter();
            var deviceNumberList = new List<int>();
            deviceNumberList.Add(deviceNumber);
            deviceFilter.DeviceNumberList = deviceNumberList;
            var device = SearchInDevices(deviceFilter).FirstOrDefault() ?? throw new DalnoroRuleException(OperationResultStatus.RecordNotFoundException);
            var deviceInfo = device.ToNetWorkInfo();
            // Forwards to the DtoDeviceInfo overload, which sends users with their passwords and
            // no fingerprint data.
            return CommunicationSendWithoutFinger(deviceInfo, employee);
        }

        public OperationResultStatus CommunicationSendWithoutFinger(global::ServiceShared.DeviceConcepts.DtoDeviceInfo deviceInfo, List<global::ServiceShared.DeviceConcepts.DtoDeviceEmployeeAndPassword> employee)
        {
            var deviceDriver = DriverController.GetDriver(deviceInfo);
            try
            {
                NetworkController.Connect(deviceDriver, deviceInfo);
                // The driver's status is returned as it is. The finally disposes the driver after
                // that value has been produced.
                return deviceDriver.SendUsersWithoutFinger(employee);
            }
            finally
            {
                deviceDriver?.Dispose();
            }
        }
    }
}
