/*
 * Runs communication operations against devices: removing one user, removing all users, testing
 * connections and gathering device statistics. Each method loads device rows with Query(..., temp:
 * true), converts each row with ToDeviceInfoDto and calls hardwareService. Exceptions thrown
 * inside each try block become part of the returned result instead of propagating. A
 * FaultException carrying OperationResultInformation supplies the status and message from its
 * detail, and any other exception is logged and reported as InternelException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent : BaseComponent
    {
        #region Communication

        /// <summary>
        /// deletes user from list device
        /// </summary>
        /// <param name="deviceNumber">Number of the device.</param>
        /// <returns>the operation result of the device</returns>
        public ClockEmployeeOperationResult CommunicationDeleteUserById(int deviceNumber, int employeeNumber)
        {
            // The result starts as Success, and only the catch blocks below change that status.
            var returnValue = new ClockEmployeeOperationResult { DeviceNumber = deviceNumber, OperationResult = DalnoroDefinitions.OperationResultStatus.Success };
            var deviceNumbers = new List<int> { deviceNumber };
            // This lookup and its First() sit outside the try, so if Query returns no row the
            // InvalidOperationException reaches the caller rather than becoming a result.
            var deviceData = Query(deviceNumbers: deviceNumbers, temp: true).First();
            try
            {
                // The child component uses the same channel and the ambient Transaction.Current,
                // so its employee query runs in the caller's transaction. It is disposed before
                // the hardware call.
                using (var employeeComponent = CreateComponent<EmployeeComponent>(CurrentChannel, null, Transaction.Current))
                {
                    // The employee lookup only fills the result's Employee and does not decide
                    // whether the delete happens.
                    var employee = employeeComponent.QueryEmployeeSummaries(row => row.Emp_No == employeeNumber).FirstOrDefault();
                    // When no summary matches, a placeholder takes the device's branch and reuses
                    // the number as card number. For example, employee 42 gives Emp_No 42 and
                    // Card_No 42.
                    returnValue.Employee = employee ?? new EmployeeSummaryInformation
                    {
                        Branch_Code = deviceData.Branch.Branch_Code,
                        Emp_No = employeeNumber,
                        Card_No = employeeNumber
                    };
                }
                // The delete comes after the employee summary is built, so an exception in that
                // lookup skips the hardware delete and lands in the catch blocks.
                hardwareService.DeleteUser(ToDeviceInfoDto(deviceData), employeeNumber);
            }
            catch (FaultException<DalnoroDefinitions.OperationResultInformation> fe)
            {
                // Only the first status in the fault detail's Result list is reported.
                returnValue.OperationResult = fe.Detail.Result.First();
                returnValue.OperationMessage = fe.Detail.ExceptionInformation;
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(ex);
                returnValue.OperationResult = DalnoroDefinitions.OperationResultStatus.InternelException;
            }
            return returnValue;
        }

        /// <summary>
        /// Communications the delete all users.
        /// </summary>
        /// <param name="deviceNumbers">The device numbers.</param>
        public List<ClockOperationResult> CommunicationDeleteAllUsers(List<int> deviceNumbers)
        {
            var returnValue = new List<ClockOperationResult>();
            // One result is produced per row Query returns, so the output follows the rows found
            // rather than the list of numbers passed in.
            foreach (var deviceData in Query(deviceNumbers: deviceNumbers, temp: true))
            {
                var deviceInfo = ToDeviceInfoDto(deviceData);
                var result = new ClockOperationResult { DeviceNumber = deviceData.Dev_No, OperationResult = DalnoroDefinitions.OperationResultStatus.Success };
                try
                {
                    // Each device has its own try, so a failure on one device is recorded and the
                    // loop continues with the next.
                    hardwareService.DeleteAllUsers(deviceInfo);
                }
                catch (FaultException<DalnoroDefinitions.OperationResultInformation> fe)
                {
                    result.OperationResult = fe.Detail.Result.First();
                    result.OperationMessage = fe.Detail.ExceptionInformation;
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log(ex);
                    result.OperationResult = DalnoroDefinitions.OperationResultStatus.InternelException;
                }
                returnValue.Add(result);
            }
            return returnValue;
        }

        /// <summary>
        /// tests the device connection
        /// </summary>
        /// <param name="deviceNumbers">list of devices number to check</param>
        /// <returns>the operation result of each device</returns>
        public List<ClockOperationResult> CommunicationTestConnection(List<int> deviceNumbers)
        {
            var returnValue = new List<ClockOperationResult>();
            foreach (var deviceData in Query(deviceNumbers: deviceNumbers, temp: true))
            {
                var deviceInfo = ToDeviceInfoDto(deviceData);
                var result = new ClockOperationResult { DeviceNumber = deviceData.Dev_No, OperationResult = DalnoroDefinitions.OperationResultStatus.Success };
                try
                {
                    var deviceTestLinkInfo = hardwareService.TestLink(deviceInfo);
                    // On success the status stays Success and the message is built from the link
                    // test information by DeviceIo.GetOperationMessage.
                    result.OperationMessage = DeviceIo.GetOperationMessage(deviceTestLinkInfo);
                }
                catch (FaultException<DalnoroDefinitions.OperationResultInformation> fe)
                {
                    result.OperationResult = fe.Detail.Result.First();
                    result.OperationMessage = fe.Detail.ExceptionInformation;
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log(ex);
                    result.OperationResult = DalnoroDefinitions.OperationResultStatus.InternelException;
                }
                returnValue.Add(result);
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the device statistics.
        /// </summary>
        /// <param name="deviceNumbers">The device numbers.</param>
        public List<ClockDeviceStatisticsResult> CommunicationGetDeviceStatistics(List<int> deviceNumbers)
        {
            var returnValue = new List<ClockDeviceStatisticsResult>();
            foreach (var deviceData in Query(deviceNumbers: deviceNumbers, temp: true))
            {
                // IsAlive starts false and becomes true only once TestLink returns without
                // throwing.
                var result = new ClockDeviceStatisticsResult { DeviceNumber = deviceData.Dev_No, IsAlive = false };
                try
                {
                    var deviceInfo = ToDeviceInfoDto(deviceData);
                    // TestLink serves as a liveness probe and its return value is discarded. If it
                    // throws, all counters are skipped and the outer catches record the failure.
                    hardwareService.TestLink(deviceInfo);
                    result.IsAlive = true;
                    try
                    {
                        // Each counter is read in its own try, so a failed read or a
                        // Convert.ToInt32 overflow leaves only that counter at its default. It
                        // neither stops the other reads nor marks the device as not alive.
                        result.NumberOfFingersTemplate = Convert.ToInt32(hardwareService.GetFingerTotalCount(deviceInfo));
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The attendance log count follows the same pattern: a failure here is
                        // swallowed and the counter keeps its default.
                        result.NumberOfAttendance = Convert.ToInt32(hardwareService.GetAttLogCount(deviceInfo));
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The face template count is read the same way, independent of the finger
                        // and attendance reads.
                        result.NumberOfFaceTemplate = Convert.ToInt32(hardwareService.GetFaceTotalCount(deviceInfo));
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Free flash size is the last read and is also converted to int, with
                        // failures ignored.
                        result.FreeSpace = Convert.ToInt32(hardwareService.GetFreeFlashSize(deviceInfo));
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                    result.IsAlive = true;
                }
                catch (FaultException<DalnoroDefinitions.OperationResultInformation> fe)
                {
                    // These outer catches are reached only by failures in ToDeviceInfoDto or
                    // TestLink, because the inner catches swallow every counter failure.
                    result.OperationResult = fe.Detail.Result.First();
                    result.OperationMessage = fe.Detail.ExceptionInformation;
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log(ex);
                    result.OperationResult = DalnoroDefinitions.OperationResultStatus.InternelException;
                }
                // Every device row gets an entry, whether it is alive or not, and a dead device
                // keeps IsAlive false.
                returnValue.Add(result);
            }
            return returnValue;
        }

        #endregion
    }
}
