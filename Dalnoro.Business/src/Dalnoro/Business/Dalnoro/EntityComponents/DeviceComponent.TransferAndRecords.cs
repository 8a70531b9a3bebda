/*
 * Drives attendance clocks through the hardware service on behalf of the device component. One
 * method moves an employee between two devices of the same type. It runs a step on the source
 * device and, only if that succeeds, registers the employee on the destination. The other methods
 * each take a list of device numbers, look the devices up and call the hardware service once per
 * device. Each per-device call becomes its own result object, so a fault on one device is recorded
 * in that result's status and message while the loop moves on to the next.
 */
using Dalnoro.Data;
using ServiceShared;
using ServiceShared.DeviceConcepts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.CustomRoutine;
using Dalnoro.Business.Dalnoro.Dto;
using System.Data.Entity;
using Dalnoro.SharedConcepts;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ExternalResouces.HardwareService;
using Dalnoro.ExternalResouces.HardwareService.Shapes;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent : BaseComponent
    {
        /// <summary>
        /// انتقال یک کاربر از یک دستگاه به دیگری
        /// </summary>
        public ClockEmployeeOperationResult CommunicationTransferUserBetweenDevices(int employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber)
        {
            // Starts optimistic: status is Success and the result is reported against the source
            // device. Each early return below overwrites only the status and, where set, the
            // message.
            var ret = new ClockEmployeeOperationResult();

            ret.DeviceNumber = sourceDeviceNumber;
            ret.Status = OperationResultStatus.Success;

            // Disposed in the finally block, so this component is released on every exit,
            // including when First throws because a requested device was not found.
            var employeeComponent = new EmployeeComponent(ContextLiveTime.AllLifeTime, Repository.ReadMode.Uncommited);

            try
            {
                var deviceNumbers = new List<int>();
                deviceNumbers.Add(sourceDeviceNumber);
                deviceNumbers.Add(destinationDeviceNumber);

                // Both devices are fetched in one lookup. First throws InvalidOperationException
                // if either number is missing from the result, and that exception is not caught
                // here. Passing the same number for source and destination resolves both to the
                // same device.
                var devices = GetDevices(deviceNumbers, ContextLiveTime.ShortTime > 0);

                var sourceDevice = devices.First(x => x.Device_Number == sourceDeviceNumber);
                var destinationDevice = devices.First(x => x.Device_Number == destinationDeviceNumber);

                // A transfer is only attempted between devices of the same type. For example, a
                // source of one type and a destination of another return NotSupported before the
                // employee is even looked up.
                if (sourceDevice.Device_Type != destinationDevice.Device_Type)
                {
                    if (sourceDevice.Device_Type != destinationDevice.Device_Type)
                    {
                        ret.Status = OperationResultStatus.NotSupported;
                        return ret;

                    }
                }

                var employee = employeeComponent.QueryEmployeeSummaries(row => row.Emp_No == employeeNumber).FirstOrDefault();

                // An unknown employee number still yields an EmployeeName holding just that
                // number, so the caller can tell which employee failed.
                if (employee == null)
                {
                    ret.Status = OperationResultStatus.EmployeeNotExist;

                    var employeeName = new EmployeeSummaryInformation();
                    employeeName.Emp_No = employeeNumber;

                    ret.EmployeeName = employeeName;

                    return ret;

                }

                ret.EmployeeName = employee;

                // The destination is touched only after this source-side step reports Success. Any
                // other status is passed through unchanged with its message, and
                // RegisterEmployeeOnDevice is never called.
                var operationResult = ClockEmployeeOnDevice(employeeNumber, sourceDevice, ContextLiveTime.ShortTime > 0);

                if (operationResult.Status != OperationResultStatus.Success)
                {

                    ret.Status = operationResult.Status;
                    ret.Message = operationResult.Message;
                    return ret;

                }
                else
                {
                    // The final status and message come entirely from the destination
                    // registration, which uses the summary loaded above.
                    var operationResult2 = RegisterEmployeeOnDevice(destinationDevice, employee);
                    ret.Status = operationResult2.Status;
                    ret.Message = operationResult2.Message;

                    return ret;

                }

            }
            finally
            {
                employeeComponent.Dispose();
            }

        }
        public List<ClockSetDateAndTimeResult> CommunicationSetDateAndTime(List<int> deviceNumbers)
        {
            var localList = new List<ClockSetDateAndTimeResult>();

            // One result is added for each device this lookup returns, in the order it returns
            // them.
            var activeDevices = GetDevices(deviceNumbers, ContextLiveTime.ShortTime > 0);

            foreach (var activeDevice in activeDevices)
            {
                var deviceInfo = ToDeviceInfoDto(activeDevice);

                var current = new ClockSetDateAndTimeResult();

                current.DeviceNumber = activeDevice.Device_Number;
                current.Status = OperationResultStatus.Success;
                // Stores the server's local time, read before the call; the time is not read back
                // from the device.
                current.Date = DateTime.Now;

                try
                {
                    // deviceInfo is the only argument, so no time value is passed from here.
                    hardwareService.SetSystemDateAndTimeByDevice(deviceInfo);
                }
                catch (FaultException<OperationResultInformation> ex)
                {
                    // The fault detail is expected to hold at least one status, and only the first
                    // is kept. On an empty list First would throw, and that exception would leave
                    // the loop and the method.
                    current.Status = ex.Detail.Result.First();
                    current.Message = ex.Detail.ErrorMessage;

                }
                catch (Exception ex)
                {

                    // Any other exception is logged and reported as SoapError with no message, and
                    // the loop continues with the next device.
                    WriteLog(ex);
                    current.Status = OperationResultStatus.SoapError;

                }

                localList.Add(current);
            }

            return localList;
        }
        public List<ClockOperationResult> CommunicationClearData(List<int> deviceNumbers)
        {
            var localList = new List<ClockOperationResult>();

            var activeDevices = GetDevices(deviceNumbers, ContextLiveTime.ShortTime > 0);

            foreach (var activeDevice in activeDevices)
            {
                var deviceInfo = ToDeviceInfoDto(activeDevice);

                var current = new ClockOperationResult();

                current.DeviceNumber = activeDevice.Device_Number;
                current.Status = OperationResultStatus.Success;

                try
                {
                    // Each device is cleared independently, so a failure on one device still lets
                    // later devices in the list be processed.
                    hardwareService.ClearData(deviceInfo);
                }
                catch (FaultException<OperationResultInformation> ex)
                {
                    current.Status = ex.Detail.Result.First();
                    current.Message = ex.Detail.ErrorMessage;

                }
                catch (Exception ex)
                {

                    WriteLog(ex);
                    current.Status = OperationResultStatus.SoapError;

                }

                localList.Add(current);
            }

            return localList;
        }
        public List<ClockAttentanceRecordsCount> CommunicationGetNumberOfRecords(List<int> deviceNumbers)
        {
            var localList = new List<ClockAttentanceRecordsCount>();

            var activeDevices = GetDevices(deviceNumbers, ContextLiveTime.ShortTime > 0);

            foreach (var activeDevice in activeDevices)
            {
                var deviceInfo = ToDeviceInfoDto(activeDevice);

                var current = new ClockAttentanceRecordsCount();

                current.DeviceNumber = activeDevice.Device_Number;
                current.Status = OperationResultStatus.Success;

                try
                {
                    // When the call fails, Count keeps whatever value the new object had, so
                    // callers should check Status before using it.
                    current.Count = hardwareService.GetNumberAbsoluteOfAttentanceRecordsByDevice(deviceInfo);
                }
                catch (FaultException<OperationResultInformation> ex)
                {
                    current.Status = ex.Detail.Result.First();
                    current.Message = ex.Detail.ErrorMessage;

                }
                catch (Exception ex)
                {

                    WriteLog(ex);
                    current.Status = OperationResultStatus.SoapError;

                }

                localList.Add(current);
            }

            return localList;
        }
        public List<ClockUserDataCollection> CommunicationGetUserRecords(List<int> deviceNumbers, EnrollTypeEnumeration inclucdedEnrollType)
        {
            var localList = new List<ClockUserDataCollection>();

            var activeDevices = GetDevices(deviceNumbers, ContextLiveTime.ShortTime > 0);

            foreach (var activeDevice in activeDevices)
            {
                var deviceInfo = ToDeviceInfoDto(activeDevice);

                var current = new ClockUserDataCollection();

                current.DeviceNumber = activeDevice.Device_Number;
                current.Status = OperationResultStatus.Success;

                try
                {
                    // When the call fails, Records is left unset. inclucdedEnrollType is passed
                    // through unchanged to the hardware service for every device.
                    current.Records = hardwareService.GetUserRecordsByDevice(deviceInfo, inclucdedEnrollType);
                }
                catch (FaultException<OperationResultInformation> ex)
                {
                    current.Status = ex.Detail.Result.First();
                    current.Message = ex.Detail.ErrorMessage;

                }
                catch (Exception ex)
                {

                    WriteLog(ex);
                    current.Status = OperationResultStatus.SoapError;
                }

                localList.Add(current);
            }

            return localList;
        }

    }
}
