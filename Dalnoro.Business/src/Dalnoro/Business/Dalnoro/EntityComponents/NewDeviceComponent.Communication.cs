/*
 * Runs communication operations against attendance devices: each public method validates the
 * requested device numbers with LoadDevicesAndValidate, maps each device to a DtoDeviceInfo and
 * calls the hardware service client. The four per-device methods share one pattern, a status
 * preset to success and then overwritten from any fault, so a failing device yields a result entry
 * rather than an exception. The transfer method chains steps for one employee: it checks both
 * devices' providers, fetches the employee, enrolls from the source device and only then transfers
 * to the destination.
 */
using System;
using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using ServiceShared;
using ServiceShared.DeviceConcepts;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent
    {
        #region[  ::: Device Communication Methods :::  ]

        /// <summary>
        /// The result starts as success and is overwritten at the first step that fails: a provider
        /// mismatch, an unknown employee, a failed source enrollment or the status the transfer
        /// returns.
        /// </summary>
        public NewClockEmployeeOperationResult CommunicationTransferUserBetweenDevices(long employeeNumber, int sourceDeviceNumber, int destinationDeviceNumber)
        {
            var operationResult = new NewClockEmployeeOperationResult();
            operationResult.TransferingEmployeeNumber = employeeNumber;
            operationResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.SuccessfullOperation);
            var empComponent = new NewDalnoroEmployeeComponent();

            var deviceListToCheck = new List<int>();
            deviceListToCheck.Add(sourceDeviceNumber);
            deviceListToCheck.Add(destinationDeviceNumber);
            // Both devices are validated in one call; the First lookups below throw
            // InvalidOperationException if a number is not among the loaded devices.
            var dalnoroDevices = this.LoadDevicesAndValidate(deviceListToCheck);

            var sourceDevice = dalnoroDevices.First(x => x.Number == sourceDeviceNumber);
            var destinationDevice = dalnoroDevices.First(x => x.Number == destinationDeviceNumber);
            // Different providers are allowed only when one side is Hsearch: an Hsearch source
            // with any other destination passes, while two different non-Hsearch providers end the
            // operation here.
            if (sourceDevice.ProviderType != destinationDevice.ProviderType)
            {
                if (sourceDevice.ProviderType != (int)Enums.DeviceType.Hsearch && destinationDevice.ProviderType != (int)Enums.DeviceType.Hsearch)
                {
                    operationResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.OperationCanNotBePerformedForDifferentDeviceProviders);
                    return operationResult;
                }
            }

            // The employee is fetched as a one-item list; FirstOrDefault turns an empty result
            // into null, which is handled next.
            var emps = empComponent.GetEmployees(new List<long>() { employeeNumber }, null, null, true);
            var employee = emps.FirstOrDefault();

            if (employee == null)
            {
                operationResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.CouldFindEmployee);
                // The summary carries only the requested number, so the caller can still tell
                // which employee the failed result refers to.
                var dalnoroEmployeeSummery = new NewDalnoroEmployeeSummary();
                dalnoroEmployeeSummery.EmployeeNumber = employeeNumber;
                operationResult.EmployeeSummary = dalnoroEmployeeSummery;
                return operationResult;
            }
            operationResult.EmployeeSummary = employee;

            // Source enrollment must succeed before the destination is touched; on any other
            // status its status and message are copied and the transfer never runs.
            var ClockResult = this.EnrollEmployeesOnDevice(employeeNumber, sourceDevice, true);

            if (ClockResult.OperationResultStatus == DalnoroDefinitions.OperationResultStatus.SuccessfullOperation)
            {

                // The transfer's own status and message replace the preset success, so a failure
                // here reaches the caller even though the source step succeeded.
                var result = this.TransferEmployeeToDevice(destinationDevice, employee);
                operationResult.OperationResultStatus = result.OperationResultStatus;
                operationResult.OperationResultMessage = result.OperationResultMessage;
            }
            else
            {
                operationResult.OperationResultStatus = ClockResult.OperationResultStatus;
                operationResult.OperationResultMessage = ClockResult.OperationResultMessage;
                return operationResult;
            }

            return operationResult;
        }

        public List<ClockSetDateAndTimeResult> CommunicationSetDateAndTime(List<int> deviceNumbers)
        {
            // Taken once before the loop, so every device result reports the same time;
            // SetClockTime receives only the device info, not this value.
            DateTime currentDateTime = DateTime.Now;
            var operationResult = new List<ClockSetDateAndTimeResult>();
            foreach (var device in LoadDevicesAndValidate(deviceNumbers))
            {
                DtoDeviceInfo dtoDeviceInfo = MapToDeviceInfo(device);
                ClockSetDateAndTimeResult deviceResult = new ClockSetDateAndTimeResult();
                deviceResult.DeviceNumber = device.Number;
                deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.SuccessfullOperation);
                deviceResult.CurrentDateAndTime = currentDateTime;
                try
                {
                    hardwareServiceClient.SetClockTime(dtoDeviceInfo);
                }
                catch (System.ServiceModel.FaultException<DalnoroDefinitions.OperationResultInformation> faultEx)
                {
                    // The first active fault becomes the device status and the fault text its
                    // message.
                    deviceResult.SetOperationStatus(faultEx.Detail.ActiveFaults.First());
                    deviceResult.SetOperationMessage(faultEx.Detail.FaultText);
                }
                catch (Exception communicationEx)
                {
                    // Any other exception is logged and reported as CommunicationFaults with no
                    // message, and the loop goes on to the next device.
                    WriteException(communicationEx);
                    deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.CommunicationFaults);
                }
                // Added whether or not the call failed, so the list holds one entry per device
                // that LoadDevicesAndValidate returns, in its order.
                operationResult.Add(deviceResult);
            }
            return operationResult;
        }

        /// <summary>
        /// Clears attendance data on each requested device, returning one status per device in the
        /// same preset-then-overwrite pattern.
        /// </summary>
        public List<ClockOperationResult> CommunicationClearData(List<int> deviceNumbers)
        {
            var operationResult = new List<ClockOperationResult>();
            foreach (var device in LoadDevicesAndValidate(deviceNumbers))
            {
                DtoDeviceInfo dtoDeviceInfo = MapToDeviceInfo(device);
                ClockOperationResult deviceResult = new ClockOperationResult();
                deviceResult.DeviceNumber = device.Number;
                deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.SuccessfullOperation);
                try
                {
                    hardwareServiceClient.ClearAttendanceData(dtoDeviceInfo);
                }
                catch (System.ServiceModel.FaultException<DalnoroDefinitions.OperationResultInformation> faultEx)
                {
                    deviceResult.SetOperationStatus(faultEx.Detail.ActiveFaults.First());
                    deviceResult.SetOperationMessage(faultEx.Detail.FaultText);
                }
                catch (Exception communicationEx)
                {
                    WriteException(communicationEx);
                    deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.CommunicationFaults);
                }
                operationResult.Add(deviceResult);
            }
            return operationResult;
        }

        /// <summary>
        /// Reads each device's count of attendance records; a device whose call fails keeps the
        /// preset default count, with the fault shown only in its status.
        /// </summary>
        public List<ClockAttentanceRecordsCount> CommunicationGetNumberOfRecords(List<int> deviceNumbers)
        {
            var operationResult = new List<ClockAttentanceRecordsCount>();
            foreach (var device in LoadDevicesAndValidate(deviceNumbers))
            {
                DtoDeviceInfo dtoDeviceInfo = MapToDeviceInfo(device);
                ClockAttentanceRecordsCount deviceResult = new ClockAttentanceRecordsCount();
                deviceResult.DeviceNumber = device.Number;
                deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.SuccessfullOperation);
                try
                {
                    deviceResult.ClockAttentanceRecordsCount = hardwareServiceClient.GetRecordsOfAttendanceData(dtoDeviceInfo);
                }
                catch (System.ServiceModel.FaultException<DalnoroDefinitions.OperationResultInformation> faultEx)
                {
                    deviceResult.SetOperationStatus(faultEx.Detail.ActiveFaults.First());
                    deviceResult.SetOperationMessage(faultEx.Detail.FaultText);
                }
                catch (Exception communicationEx)
                {
                    WriteException(communicationEx);
                    deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.CommunicationFaults);
                }
                operationResult.Add(deviceResult);
            }
            return operationResult;
        }

        /// <summary>
        /// Reads user records from each device, passing the enroll type filter unchanged to the
        /// hardware service.
        /// </summary>
        public List<ClockUserDataCollection> CommunicationGetUserRecords(List<int> deviceNumbers, DalnoroDefinitions.EnrollTypeEnumeration inclucdedEnrollType)
        {
            var operationResult = new List<ClockUserDataCollection>();
            foreach (var device in LoadDevicesAndValidate(deviceNumbers))
            {
                DtoDeviceInfo dtoDeviceInfo = MapToDeviceInfo(device);
                ClockUserDataCollection deviceResult = new ClockUserDataCollection();
                deviceResult.DeviceNumber = device.Number;
                deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.SuccessfullOperation);
                try
                {
                    // ClockUserData is assigned only when the call returns, so a failed device's
                    // entry has a fault status and no records set by this method.
                    deviceResult.ClockUserData = hardwareServiceClient.GetUsersRecords(dtoDeviceInfo, inclucdedEnrollType);
                }
                catch (System.ServiceModel.FaultException<DalnoroDefinitions.OperationResultInformation> faultEx)
                {
                    deviceResult.SetOperationStatus(faultEx.Detail.ActiveFaults.First()); 
                    deviceResult.SetOperationMessage(faultEx.Detail.FaultText);
                }
                catch (Exception communicationEx)
                {
                    WriteException(communicationEx);
                    deviceResult.SetOperationStatus(DalnoroDefinitions.OperationResultStatus.CommunicationFaults);
                }
                operationResult.Add(deviceResult);
            }
            return operationResult;
        }

        #endregion
    }
}
