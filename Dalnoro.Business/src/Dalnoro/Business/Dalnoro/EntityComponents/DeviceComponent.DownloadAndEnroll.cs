/*
 * Drives the attendance clocks through hardwareService: it downloads attendance, enrolls an
 * employee, reports each clock's enrollment state and downloads one user. Each method first
 * resolves devices through SelectAllDevice or BuildDeviceQuery, then calls the hardware service
 * once per device. The two multi-device methods catch each device's failures and record them as a
 * status in that device's own result entry, so one failing clock does not stop the rest of the
 * loop.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using Dalnoro.ExternalResouces.HardwareService;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent : BaseComponent
    {
        /// <summary>
        /// Returns one entry per device that SelectAllDevice yields, in the same order. Hardware
        /// faults become a status on that entry instead of being thrown.
        /// </summary>
        public List<ClockAttentanceRecordsCount> CommunicationDownloadAndSaveAttendance(List<int> deviceNumbers)
        {
            var result = new List<ClockAttentanceRecordsCount>();
            foreach (var device in SelectAllDevice(deviceNumbers, false))
            {
                var clockInfo = new ClockAttentanceRecordsCount();
                clockInfo.DeviceIp = device.DeviceIp;
                // Starts as Success so that a successful call only needs to copy the counts.
                clockInfo.Status = OperationResultStatus.Success;
                try
                {
                    var recordInfo = hardwareService.DownloadAndSaveAttendance(device.DeviceIp);
                    switch (recordInfo.Status)
                    {
                        case OperationResultStatus.Success:
                            clockInfo.AddedCount = recordInfo.AddedCount;
                            clockInfo.UpdatedCount = recordInfo.UpdatedCount;
                            clockInfo.DeletedCount = recordInfo.DeletedCount;
                            clockInfo.RemainingCount = recordInfo.RemainingCount;
                            break;
                        // Any non-success status from the service carries only its status and
                        // message; the counts stay unset.
                        default:
                            clockInfo.Status = recordInfo.Status;
                            clockInfo.Message = recordInfo.Message;
                            break;
                    }
                }
                catch (FaultException<OperationResultInformation> ex)
                {
                    // Only the first status in the fault detail is kept, so the method assumes
                    // Statuses has at least one entry.
                    clockInfo.Status = ex.Detail.Statuses.First();
                    clockInfo.Message = ex.Detail.Message;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    // Unexpected errors are logged and reported as a service failure, with no
                    // message.
                    clockInfo.Status = OperationResultStatus.ServiceConfailed;
                }
                result.Add(clockInfo);
            }
            return result;
        }

        /// <summary>
        /// Looks up the employee summary before touching the device, so an unknown employee number
        /// never reaches the hardware.
        /// </summary>
        public ClockEmployeeOperationResult CommunicationEnrollUser(int deviceNumber, int employeeNumber)
        {
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            {
                // The employee component is disposed when the using block ends, including on the
                // early return.
                var employee = employeeComponent.QueryEmployeeSummaries(row => row.Emp_No == employeeNumber).FirstOrDefault();
                if (employee == null)
                {
                    var result = OperationResultHelper.OperationDefault();
                    result.DeviceNumber = deviceNumber;
                    result.Status = OperationResultStatus.EmployeeNotFound;
                    // The summary holds only the employee number, so the caller can tell which
                    // employee was not found.
                    var info = new EmpYearSummaryInformation();
                    info.EmpNo = employeeNumber;
                    result.EmpYearSummary = info;
                    return result;
                }
                var deviceNumbers = new List<int>();
                deviceNumbers.Add(deviceNumber);
                // A single device is requested, and First throws if SelectAllDevice returns
                // nothing for that number.
                var device = SelectAllDevice(deviceNumbers, true).First();
                return RegisterEmployeeOnDevice(device, employee);
            }
        }

        /// <summary>
        /// A null deviceNumber means an empty criteria, so every device is queried; each result
        /// then reports whether the employee is enrolled on that clock.
        /// </summary>
        public List<ClockUserInfo> CommunicationGetClockUserInfo(int employeeNumber, int? deviceNumber)
        {
            var preicate = new ServicePredicateBuilder<Device>();
            preicate.Criteria = deviceNumber.HasValue
                ? new Criteria<Device>().And(x => x.DeviceNumber, OperatorEnum.Equal, deviceNumber.Value)
                : new Criteria<Device>();
            
            // Loads the Product and Gate relations, which ProductName below depends on.
            preicate.RelationalStringParameters = new List<string> { "Product", "Gate" };

            var items = BuildDeviceQuery(preicate).ToList();
            if (items.IsCollectionNullOrEmpty())
            {
                throw OperationResultHelper
                    .ExceptionFaultCreator(OperationResultStatus.NoDeviceFound, ResourceComp.GetMessage(OperationResultStatus.NoDeviceFound, deviceNumber));
            }
            var clockUserInfos = new List<ClockUserInfo>();
            foreach (var device in items)
            {
                var info = new ClockUserInfo();
                info.DeviceNumber = device.DeviceNumber;
                info.DeviceIp = device.DeviceIp;
                info.ProductName = device.ProductName;
                info.Status = OperationResultStatus.Success;
                try
                {
                    if (!device.IsEnable)
                    {
                        // A disabled device raises a fault here, which the catch blocks below turn
                        // into that device's status; the loop then goes on.
                        throw OperationResultHelper.ExceptionFaultCreator(OperationResultStatus.DeviceIsDisabled);
                    }
                    var result = hardwareService.GetEnrollNumberAndFingerCount(device.DeviceIp, employeeNumber, EnrollTypeEnumeration.RawFingerEnrollment);
                    info.IsEnroll = false;
                    if (result == null)
                    {
                        // The finally block still adds this entry, so a device where the employee
                        // is not enrolled is reported with IsEnroll false and status Success.
                        continue;
                    }
                    info.IsEnroll = true;
                    // The finger count and password value are narrowed to byte.
                    info.FpCount = (byte)result.FpCount;
                    info.Pwd = (byte)result.Pwd;
                }
                catch (FaultException<OperationResultInformation> ex)
                {
                    info.Status = ex.Detail.Statuses.First();
                    info.Message = ex.Detail.Message;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    info.Status = OperationResultStatus.ServiceConfailed;
                }
                finally
                {
                    // Runs on every path, including continue, so the list always has exactly one
                    // entry per queried device.
                    clockUserInfos.Add(info);
                }
            }
            return clockUserInfos;
        }

        /// <summary>
        /// Like CommunicationEnrollUser, this resolves exactly one device and lets First throw if
        /// none matches. It passes true to ClockEmployeeOnDevice.
        /// </summary>
        public ClockEmployeeOperationResult CommunicationDownloadAndSaveUser(int employeeNumber, int deviceNumber)
        {
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);
            var device = SelectAllDevice(deviceNumbers, true).First();
            return ClockEmployeeOnDevice(employeeNumber, device, true);

        }

    }
}
