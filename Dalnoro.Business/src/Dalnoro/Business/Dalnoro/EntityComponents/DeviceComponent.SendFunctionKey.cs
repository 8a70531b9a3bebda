/*
 * Builds twelve function-key settings for one active device from its stored automatic-key types,
 * sends them through the hardware service, and reports the outcome as a ClockOperationResult. The
 * result starts as Successful and is changed only in the catch blocks. A typed service fault
 * supplies its first status and its message. Any other exception is logged and mapped to
 * CommunicationServiceException. Keys F1 to F12 sit at list indexes 0 to 11 in the order they are
 * added, and device type 101 overrides the key codes of the last three entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent: BaseComponent
    {
        public ClockOperationResult CommunicationSendFunctionKey(int deviceNumber)
        {
            ClockOperationResult operationResult = new ClockOperationResult();
            operationResult.SetDeviceNumbers(deviceNumber);
            // Success is set up front, so a hardware call that returns normally leaves it
            // unchanged. Only the catch blocks below lower it.
            operationResult.SetStatus(OperationResultStatus.Successful);

            var listDeviceNumbers = new List<int>();
            listDeviceNumbers.Add(deviceNumber);
            // This takes the first active device whose Number matches, through a one-element list,
            // and gives null when none exists. The query runs before the try, so an exception
            // raised here reaches the caller instead of being turned into a result status.
            var device = Get<Device>(r => listDeviceNumbers.Contains(r.Number) && r.IsActive == true)
                .FirstOrDefault();

            try
            {
                // Each entry pairs a key's enum value, also stored as its integer FunctionKey,
                // with one automatic-key type column of the device, cast to
                // DeviceKeyActionEnumeration. A null device makes the first such read throw
                // NullReferenceException, which the general catch reports as
                // CommunicationServiceException.
                var deviceFunctionKeyList = new List<DtoDeviceFunctionKey>();

                // DepartmentCode is left empty on every entry. Only the key and its action type
                // vary from entry to entry.
                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F1,
                    DeviceKey = DeviceKeyEnumeration.F1,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.ExitAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F2,
                    DeviceKey = DeviceKeyEnumeration.F2,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.OutMissionAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F3,
                    DeviceKey = DeviceKeyEnumeration.F3,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.ReturnMissionAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F4,
                    DeviceKey = DeviceKeyEnumeration.F4,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.OtherMissionAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F5,
                    DeviceKey = DeviceKeyEnumeration.F5,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.TrafInAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F6,
                    DeviceKey = DeviceKeyEnumeration.F6,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.TrafOutAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F7,
                    DeviceKey = DeviceKeyEnumeration.F7,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.Rec1AutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F8,
                    DeviceKey = DeviceKeyEnumeration.F8,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.Rec2AutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F9,
                    DeviceKey = DeviceKeyEnumeration.F9,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.Rce3AutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F10,
                    DeviceKey = DeviceKeyEnumeration.F10,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.Rec4AutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F11,
                    DeviceKey = DeviceKeyEnumeration.F11,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.AfternoonExitAutomaticKeysType),
                });

                deviceFunctionKeyList.Add(new DtoDeviceFunctionKey()
                {
                    DepartmentCode = "",
                    FunctionKey = (int)DeviceKeyEnumeration.F12,
                    DeviceKey = DeviceKeyEnumeration.F12,
                    DeviceAutomaticKeyProcessType = (DeviceKeyActionEnumeration)(device.PrivateExitAutomaticKeysType),
                });

                // For device type 101, the entries at indexes 9, 10 and 11 keep their DeviceKey
                // (F10, F11, F12) and their action types. Only their integer FunctionKey is
                // replaced by the device's down-arrow, up-arrow and manual-or-automatic key codes.
                if (device?.DeviceType == 101)
                {
                    // Index 9 is F10 only because of the fixed Add order above. Adding, removing
                    // or reordering an entry would move these overrides onto other keys.
                    deviceFunctionKeyList[9].FunctionKey = device.DownArrowKeyCode;
                    deviceFunctionKeyList[10].FunctionKey = device.UpArrowKeyCode;
                    deviceFunctionKeyList[11].FunctionKey = device.ManualOrAutomaticKeyCode;
                }

                // The full list of twelve goes out under the found device's Number, which equals
                // deviceNumber because of the lookup filter.
                hardwareService.CommunicationSendFunctionKey(device.Number, deviceFunctionKeyList);
            }
            catch (FaultException<OperationResultInformation> fault)
            {
                // Only the first status in the fault detail is kept. An empty StatusList would
                // make First throw inside this handler, and the general catch below does not cover
                // that throw.
                operationResult.SetStatus(fault.Detail.StatusList.First());
                operationResult.SetMessage(fault.Detail.Message);
            }
            catch (Exception e)
            {
                // The exception is logged here, but the caller receives only the generic status,
                // with no message.
                e.LogException();
                operationResult.SetStatus(OperationResultStatus.CommunicationServiceException);
            }

            // The same result object is returned on every path that reaches this line, carrying
            // the device number set at the start.
            return operationResult;
        }
    }
}
