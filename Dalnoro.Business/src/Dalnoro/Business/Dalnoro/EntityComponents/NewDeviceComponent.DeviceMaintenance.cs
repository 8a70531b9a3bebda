/*
 * Runs maintenance operations on clock devices through the shared hardwareServiceClient: deleting
 * one user or all users, testing connections, reading device statistics and updating employee
 * validity. Each method loads device records with LoadDevicesAndValidate, turns each into a
 * hardware DTO with MapToDeviceInfo, calls the hardware service and packs the outcome into a
 * result object instead of throwing. A FaultException<OperationResultInformation> supplies the
 * status and exception from the first entry of its detail list. Any other exception is logged and
 * reported as ConnectionFailError. The list methods build one result per loaded device, so a
 * failure on one device does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.Entity;
using System.Transactions;
using IsolationLevel = System.Data.IsolationLevel;
using System.ServiceModel;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {
        /// <summary>
        /// Device loading happens before the try block, so a load or validation failure reaches the
        /// caller as an exception instead of becoming a result status.
        /// </summary>
        public NewClockEmployeeOperationResult CommunicationDeleteUserById(int deviceNumber, int employeeNumber)
        {
            // The result starts as Fail and is set to Success once the delete completes without a fault.
            var operationResult = new NewClockEmployeeOperationResult { DeviceNumber = deviceNumber, Status = OperationResultStatus.Fail };

            var deviceNumberList = new List<int> { deviceNumber };
            // First takes the single device loaded for the one number passed in.
            var device = LoadDevicesAndValidate(deviceNumberList).First();

            NewDalnoroEmployeeSummary employeeSummary = null;
            try
            {
                // The employee component is built with all five constructor arguments null and is
                // used only for the summary lookup below.
                var newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(null, null, null, null, null);
                List<long> employeeNumberList = new List<long> { employeeNumber };
                bool? onlyClockAccess=null;
                // Only the first summary returned for the number is used; when none is found,
                // FirstOrDefault leaves null for the fallback below.
                employeeSummary = newDalnoroEmployeeComponent.ListSummaryByEmployeeNumbers(employeeNumberList, onlyClockAccess, false)
                    .FirstOrDefault();


                // An employee without a stored summary gets a placeholder named with the device's
                // name for unregistered employees, so the result always carries a summary once
                // this point is reached. For example, employee 1234 with no record gets
                // DalnoroEmployeeId 1234 and PersonnelCodeFirstPart 1234.
                employeeSummary = employeeSummary ?? new NewDalnoroEmployeeSummary()
                {
                    FirstName = device.CommunicationUsernameForUnRegisteredEmployee,
                    DalnoroEmployeeId = (int)employeeNumber,
                    PersonnelCodeFirstPart = (int)employeeNumber
                };

                // The summary is attached before the hardware call, so it is still reported when
                // the delete faults.
                operationResult.DalnoroEmployeeSummary = employeeSummary;
                // The user is removed by the employee number passed in, not by any value read from
                // the summary.
                hardwareServiceClient.DeleteUserFromDeviceById(MapToDeviceInfo(device), employeeNumber);
                operationResult.Status = OperationResultStatus.Success;
            }
            catch (FaultException<OperationResultInformation> faultException)
            {
                // First requires a non-empty detail list; an empty one throws out of the method,
                // because the following catch does not cover exceptions raised inside this
                // handler.
                operationResult.Status = faultException.Detail.OperationResultInformationList.Select(item => item.OperationResultStatus).First();
                operationResult.Exception = faultException.Detail.OperationResultInformationList.FirstOrDefault().Exception;
            }
            catch (Exception exception)
            {
                // Errors other than service faults are logged and reported as ConnectionFailError.
                ExceptionManager.LogException(exception);
                operationResult.Status = OperationResultStatus.ConnectionFailError;
            }
            return operationResult;
        }

        /// <summary>
        /// Results come back in the order LoadDevicesAndValidate returns the devices, one per
        /// device.
        /// </summary>
        public List<NewClockOperationResult> CommunicationDeleteAllUsers(List<int> deviceNumbers)
        {
            var clockOperationResultList = new List<NewClockOperationResult>();

            foreach (var item in LoadDevicesAndValidate(deviceNumbers))
            {
                var dtoDevice = MapToDeviceInfo(item);
                // Each device gets its own result keyed by its device number, starting as Fail.
                var clockOperationResult = new NewClockOperationResult
                    {
                        DeviceNumber = item.DeviceNumber,
                        Status = OperationResultStatus.Fail
                    };
                try
                {
                    hardwareServiceClient.DeleteAllUsersFromDevice(dtoDevice);
                }
                catch (FaultException<OperationResultInformation> faultException)
                {
                    clockOperationResult.Status = faultException.Detail.OperationResultInformationList.Select(ri => ri.OperationResultStatus).First();
                    clockOperationResult.Exception = faultException.Detail.OperationResultInformationList.FirstOrDefault().Exception;
                }
                catch (Exception exception)
                {
                    ExceptionManager.LogException(exception);
                    clockOperationResult.Status = OperationResultStatus.ConnectionFailError;
                }
                // The result is added after the try/catch, so each device is reported whether or
                // not its call threw.
                clockOperationResultList.Add(clockOperationResult);
            }
            return clockOperationResultList;
        }

        /// <summary>
        /// Tests each device in turn and records its mode and whether the test succeeded.
        /// </summary>
        public List<NewClockOperationResult> CommunicationTestConnection(List<int> deviceNumbers)
        {
            var clockOperationResultList = new List<NewClockOperationResult>();

            foreach (var item in LoadDevicesAndValidate(deviceNumbers))
            {
                var dtoDevice = MapToDeviceInfo(item);
                var clockOperationResult = new NewClockOperationResult
                    {
                        DeviceNumber = item.DeviceNumber,
                        Status = OperationResultStatus.Fail
                    };
                try
                {
                    var dtoDeviceInfoTestLink = hardwareServiceClient.CommunicationTestConnection(dtoDevice);
                    // The device mode is copied and Status follows the test result.
                    clockOperationResult.DeviceState = dtoDeviceInfoTestLink.DeviceMode;
                    // A test that returns without throwing but with IsSuccess false stays Fail,
                    // which separates a device that answered unsuccessfully from one whose call
                    // threw and gets ConnectionFailError.
                    clockOperationResult.Status = dtoDeviceInfoTestLink.IsSuccess ? OperationResultStatus.Success : OperationResultStatus.Fail;
                }
                catch (FaultException<OperationResultInformation> faultException)
                {
                    clockOperationResult.Status = faultException.Detail.OperationResultInformationList.Select(ri => ri.OperationResultStatus).First();
                    clockOperationResult.Exception = faultException.Detail.OperationResultInformationList.FirstOrDefault().Exception;
                }
                catch (Exception exception)
                {
                    ExceptionManager.LogException(exception);
                    clockOperationResult.Status = OperationResultStatus.ConnectionFailError;
                }
                clockOperationResultList.Add(clockOperationResult);
            }
            return clockOperationResultList;
        }

        /// <summary>
        /// Failures here go to OperationResultStatus rather than Status, while IsReadSuccessfully
        /// reports whether the statistics were read.
        /// </summary>
        public List<NewClockDeviceStatisticsResult> CommunicationGetDeviceStatistics(List<int> deviceNumbers)
        {
            var clockDeviceStatisticsResultList = new List<NewClockDeviceStatisticsResult>();

            foreach (var item in LoadDevicesAndValidate(deviceNumbers))
            {
                var clockDeviceStatisticsResult = new NewClockDeviceStatisticsResult
                    {
                        DeviceNumber = item.DeviceNumber,
                        IsReadSuccessfully = false
                    };
                // The result is added before the hardware calls, so every loaded device appears in
                // the list even when a call throws; it starts as not read successfully and only the
                // test result changes that.
                clockDeviceStatisticsResultList.Add(clockDeviceStatisticsResult);
                try
                {
                    var dtoDevice = MapToDeviceInfo(item);
                    // The statistics calls run only after a successful connection test; an
                    // unreachable device is returned with its count fields left at their defaults.
                    var dtoDeviceInfoTestLink = hardwareServiceClient.CommunicationTestConnection(dtoDevice);
                    clockDeviceStatisticsResult.IsReadSuccessfully = dtoDeviceInfoTestLink.IsSuccess;
                    if (dtoDeviceInfoTestLink.IsSuccess)
                    {
                        // The five reads run in sequence. If one throws, IsReadSuccessfully is
                        // already true from the test, the values read before it are kept, and the
                        // catch fills OperationResultStatus.
                        clockDeviceStatisticsResult.NumberOfRegisteredEmployees = hardwareServiceClient.GetNumberOfRegisteredEmployees(dtoDevice);
                        clockDeviceStatisticsResult.MaximumEmployeeCapacity = hardwareServiceClient.GetMaximumEmployeeCapacity(dtoDevice);
                        clockDeviceStatisticsResult.MaximumCapacityForEachEmployee = hardwareServiceClient.GetMaximumCapacityForEachEmployee(dtoDevice);
                        clockDeviceStatisticsResult.TotalNumberOfLogs = hardwareServiceClient.GetTotalNumberOfLogs(dtoDevice);
                        clockDeviceStatisticsResult.MaximumLogCapacity = hardwareServiceClient.GetMaximumLogCapacity(dtoDevice);
                        clockDeviceStatisticsResult.IsReadSuccessfully = true;
                    }
                }
                catch (FaultException<OperationResultInformation> faultException)
                {
                    // The status comes from the first entry of the fault detail list, like the
                    // other fault handlers.
                    clockDeviceStatisticsResult.OperationResultStatus = faultException.Detail.OperationResultInformationList.Select(ri => ri.OperationResultStatus).First();
                    clockDeviceStatisticsResult.Exception = faultException.Detail.OperationResultInformationList.FirstOrDefault().Exception;
                }
                catch (Exception exception)
                {
                    ExceptionManager.LogException(exception);
                    clockDeviceStatisticsResult.OperationResultStatus = OperationResultStatus.ConnectionFailError;
                }
            }
            return clockDeviceStatisticsResultList;
        }

        /// <summary>
        /// Sends the employees that have special card records on this device to the hardware
        /// service together with the isValidList flag, and returns the status the service gives.
        /// Device loading is inside the try block here, so a load failure is logged and reported as
        /// ConnectionFailError.
        /// </summary>
        public NewClockOperationResult CommunicationEmployeeValidity(int deviceNumber, bool isValidList)
        {
            var operationResult = new NewClockOperationResult { DeviceNumber = deviceNumber, Status = OperationResultStatus.Fail };
            try
            {
                var deviceNumberList = new List<int> { deviceNumber };
                var device = LoadDevicesAndValidate(deviceNumberList).First();
                // The filter limits the card records to employee entries on this one device.
                var filter = new PagingData<DeviceSpecialCardFilter, DeviceSpecialCardSortEnumeration>
                    {
                        FilterParameter = new DeviceSpecialCardFilter { IsEmployee = true, DeviceNumberList = new List<int> { deviceNumber } }
                    };
                var myList = ListBy(filter);
                // Distinct removes repeats when one employee has several card records; ids 5, 5
                // and 7 become 5 and 7.
                var dalnoroEmployeeNumberList = myList.Select(item => item.DalnoroEmployeeId).Distinct().ToList();

                // Both the raw device number and the mapped device info are passed, and the
                // returned status replaces the initial Fail directly.
                operationResult.Status = hardwareServiceClient.UpdateExpireDateList(deviceNumber, MapToDeviceInfo(device), dalnoroEmployeeNumberList, isValidList);
            }
            catch (FaultException<OperationResultInformation> faultException)
            {
                operationResult.Status = faultException.Detail.OperationResultInformationList.Select(item => item.OperationResultStatus).First();
                operationResult.Exception = faultException.Detail.OperationResultInformationList.FirstOrDefault().Exception;
            }
            catch (Exception exception)
            {
                // A failure while loading the device or listing the card records also ends up
                // here.
                ExceptionManager.LogException(exception);
                operationResult.Status = OperationResultStatus.ConnectionFailError;
            }
            return operationResult;
        }
    }
}
