/*
 * Builds the function-key layout for one device, sends it to the hardware service and reports the
 * outcome as a NewClockOperationResult. The device is loaded through LoadDevicesAndValidate.
 * Seventeen DtoDeviceFunctionKey entries are then built: Value and Key come from embedded data,
 * and Action comes from the matching FunctionKeyNAction property of the device. For one device
 * type, three entries get their Value replaced by the device's FunctionKeyValue1 to 3. The list
 * goes to hardwareServiceClient.SendFunctionKeys, and failures inside the try become status fields
 * on the result instead of being thrown.
 */
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : Shared.Components.NewBaseComponent
    {
        /// <summary>
        /// DeviceNumber always echoes the argument. Status keeps its starting value when the send
        /// succeeds and is replaced only in the catch blocks. Exceptions from
        /// LoadDevicesAndValidate are not caught here, because that call comes before the try.
        /// </summary>
        public NewClockOperationResult CommunicationSendFunctionKey(int deviceNumber)
        {
            var @do = new NewClockOperationResult();
            @do.DeviceNumber = deviceNumber;
            // The starting status is read from embedded data at offset 30588 and cast to
            // OperationResultStatus. It is the status returned when nothing fails.
            @do.Status = (OperationResultStatus)EmbeddedDataReader.ReadInt32(30588);

            // result and @do refer to the same object, so the later writes to result.Status and
            // result.Message land on the instance that already holds DeviceNumber.
            var result = @do;
            var toGetDevice = new List<int>();
            toGetDevice.Add(deviceNumber);
            // The one-element list passes the single number to the list-based loader.
            // FirstOrDefault yields null if the loader returns nothing; the first use of device
            // inside the try then throws, and the general catch handles it.
            var device = LoadDevicesAndValidate(toGetDevice).FirstOrDefault();
            try
            {
                var functionList = new List<DtoDeviceFunctionKey>();
                // functionKeyArray is the same list as functionList, not a copy, so every entry
                // added below goes into the list that is sent.
                var functionKeyArray = functionList;
                // Entries are added in key order, so list index n-1 holds key n, and the index
                // lookups further down depend on this order. Each entry reads its Value at one
                // offset and its Key four bytes higher, and consecutive entries move up by eight:
                // entry 1 uses 30592 and 30596, entry 2 uses 30600 and 30604, and entry 17 uses
                // 30720 and 30724.
                var functionKeyArrayOption1 = new DtoDeviceFunctionKey();
                // Title is the empty string for every entry; only Value, Key and Action differ
                // between entries.
                functionKeyArrayOption1.Title = "";
                functionKeyArrayOption1.Value = EmbeddedDataReader.ReadInt32(30592);
                functionKeyArrayOption1.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30596);
                // Action is a plain cast of the device's FunctionKey1Action. The cast does not
                // check that the number is a defined DeviceKeyActionEnumeration member, so any
                // number passes through unchanged.
                functionKeyArrayOption1.Action = (DeviceKeyActionEnumeration)device.FunctionKey1Action;
                functionKeyArray.Add(functionKeyArrayOption1);
                var functionKeyArrayOption2 = new DtoDeviceFunctionKey();
                functionKeyArrayOption2.Title = "";
                functionKeyArrayOption2.Value = EmbeddedDataReader.ReadInt32(30600);
                functionKeyArrayOption2.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30604);
                functionKeyArrayOption2.Action = (DeviceKeyActionEnumeration)device.FunctionKey2Action;
                functionKeyArray.Add(functionKeyArrayOption2);
                var functionKeyArrayOption3 = new DtoDeviceFunctionKey();
                functionKeyArrayOption3.Title = "";
                functionKeyArrayOption3.Value = EmbeddedDataReader.ReadInt32(30608);
                functionKeyArrayOption3.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30612);
                functionKeyArrayOption3.Action = (DeviceKeyActionEnumeration)device.FunctionKey3Action;
                functionKeyArray.Add(functionKeyArrayOption3);
                var functionKeyArrayOption4 = new DtoDeviceFunctionKey();
                functionKeyArrayOption4.Title = "";
                functionKeyArrayOption4.Value = EmbeddedDataReader.ReadInt32(30616);
                functionKeyArrayOption4.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30620);
                functionKeyArrayOption4.Action = (DeviceKeyActionEnumeration)device.FunctionKey4Action;
                functionKeyArray.Add(functionKeyArrayOption4);
                var functionKeyArrayOption5 = new DtoDeviceFunctionKey();
                functionKeyArrayOption5.Title = "";
                functionKeyArrayOption5.Value = EmbeddedDataReader.ReadInt32(30624);
                functionKeyArrayOption5.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30628);
                functionKeyArrayOption5.Action = (DeviceKeyActionEnumeration)device.FunctionKey5Action;
                functionKeyArray.Add(functionKeyArrayOption5);
                var functionKeyArrayOption6 = new DtoDeviceFunctionKey();
                functionKeyArrayOption6.Title = "";
                functionKeyArrayOption6.Value = EmbeddedDataReader.ReadInt32(30632);
                functionKeyArrayOption6.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30636);
                functionKeyArrayOption6.Action = (DeviceKeyActionEnumeration)device.FunctionKey6Action;
                functionKeyArray.Add(functionKeyArrayOption6);
                var functionKeyArrayOption7 = new DtoDeviceFunctionKey();
                functionKeyArrayOption7.Title = "";
                functionKeyArrayOption7.Value = EmbeddedDataReader.ReadInt32(30640);
                functionKeyArrayOption7.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30644);
                functionKeyArrayOption7.Action = (DeviceKeyActionEnumeration)device.FunctionKey7Action;
                functionKeyArray.Add(functionKeyArrayOption7);
                var functionKeyArrayOption8 = new DtoDeviceFunctionKey();
                functionKeyArrayOption8.Title = "";
                functionKeyArrayOption8.Value = EmbeddedDataReader.ReadInt32(30648);
                functionKeyArrayOption8.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30652);
                functionKeyArrayOption8.Action = (DeviceKeyActionEnumeration)device.FunctionKey8Action;
                functionKeyArray.Add(functionKeyArrayOption8);
                var functionKeyArrayOption9 = new DtoDeviceFunctionKey();
                functionKeyArrayOption9.Title = "";
                functionKeyArrayOption9.Value = EmbeddedDataReader.ReadInt32(30656);
                functionKeyArrayOption9.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30660);
                functionKeyArrayOption9.Action = (DeviceKeyActionEnumeration)device.FunctionKey9Action;
                functionKeyArray.Add(functionKeyArrayOption9);
                var functionKeyArrayOption10 = new DtoDeviceFunctionKey();
                functionKeyArrayOption10.Title = "";
                functionKeyArrayOption10.Value = EmbeddedDataReader.ReadInt32(30664);
                functionKeyArrayOption10.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30668);
                functionKeyArrayOption10.Action = (DeviceKeyActionEnumeration)device.FunctionKey10Action;
                functionKeyArray.Add(functionKeyArrayOption10);
                var functionKeyArrayOption11 = new DtoDeviceFunctionKey();
                functionKeyArrayOption11.Title = "";
                functionKeyArrayOption11.Value = EmbeddedDataReader.ReadInt32(30672);
                functionKeyArrayOption11.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30676);
                functionKeyArrayOption11.Action = (DeviceKeyActionEnumeration)device.FunctionKey11Action;
                functionKeyArray.Add(functionKeyArrayOption11);
                var functionKeyArrayOption12 = new DtoDeviceFunctionKey();
                functionKeyArrayOption12.Title = "";
                functionKeyArrayOption12.Value = EmbeddedDataReader.ReadInt32(30680);
                functionKeyArrayOption12.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30684);
                functionKeyArrayOption12.Action = (DeviceKeyActionEnumeration)device.FunctionKey12Action;
                functionKeyArray.Add(functionKeyArrayOption12);
                var functionKeyArrayOption13 = new DtoDeviceFunctionKey();
                functionKeyArrayOption13.Title = "";
                functionKeyArrayOption13.Value = EmbeddedDataReader.ReadInt32(30688);
                functionKeyArrayOption13.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30692);
                functionKeyArrayOption13.Action = (DeviceKeyActionEnumeration)device.FunctionKey13Action;
                functionKeyArray.Add(functionKeyArrayOption13);
                var functionKeyArrayOption14 = new DtoDeviceFunctionKey();
                functionKeyArrayOption14.Title = "";
                functionKeyArrayOption14.Value = EmbeddedDataReader.ReadInt32(30696);
                functionKeyArrayOption14.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30700);
                functionKeyArrayOption14.Action = (DeviceKeyActionEnumeration)device.FunctionKey14Action;
                functionKeyArray.Add(functionKeyArrayOption14);
                var functionKeyArrayOption15 = new DtoDeviceFunctionKey();
                functionKeyArrayOption15.Title = "";
                functionKeyArrayOption15.Value = EmbeddedDataReader.ReadInt32(30704);
                functionKeyArrayOption15.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30708);
                functionKeyArrayOption15.Action = (DeviceKeyActionEnumeration)device.FunctionKey15Action;
                functionKeyArray.Add(functionKeyArrayOption15);
                var functionKeyArrayOption16 = new DtoDeviceFunctionKey();
                functionKeyArrayOption16.Title = "";
                functionKeyArrayOption16.Value = EmbeddedDataReader.ReadInt32(30712);
                functionKeyArrayOption16.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30716);
                functionKeyArrayOption16.Action = (DeviceKeyActionEnumeration)device.FunctionKey16Action;
                functionKeyArray.Add(functionKeyArrayOption16);
                var functionKeyArrayOption17 = new DtoDeviceFunctionKey();
                functionKeyArrayOption17.Title = "";
                functionKeyArrayOption17.Value = EmbeddedDataReader.ReadInt32(30720);
                functionKeyArrayOption17.Key = (DeviceKeyEnumeration)EmbeddedDataReader.ReadInt32(30724);
                functionKeyArrayOption17.Action = (DeviceKeyActionEnumeration)device.FunctionKey17Action;
                functionKeyArray.Add(functionKeyArrayOption17);
                // The device type is compared as an integer with a value from embedded data. Only
                // on a match are device-specific values written over three of the embedded Values.
                if ((int)device.DeviceModel.DeviceType == EmbeddedDataReader.ReadInt32(30728))
                {
                    // Each target index comes from embedded data and selects one of the seventeen
                    // entries already added. An index outside 0 to 16 throws
                    // ArgumentOutOfRangeException, which the general catch handles, and nothing is
                    // sent.
                    functionKeyArray[EmbeddedDataReader.ReadInt32(30732)].Value = device.FunctionKeyValue1;
                    functionKeyArray[EmbeddedDataReader.ReadInt32(30736)].Value = device.FunctionKeyValue2;
                    functionKeyArray[EmbeddedDataReader.ReadInt32(30740)].Value = device.FunctionKeyValue3;
                }

                // The send comes only after every entry is built and patched, so any exception
                // above skips it.
                hardwareServiceClient.SendFunctionKeys(device.Id, functionKeyArray);
            }
            catch (System.ServiceModel.FaultException<OperationResultInformation> ex)
            {
                // A typed service fault carries its own statuses: the first one becomes the result
                // status, and the fault message is copied with it. If Statuses were empty, First
                // would throw from inside this handler and leave the method, since the catch below
                // does not cover exceptions raised in a sibling handler.
                result.Status = ex.Detail.Statuses.First();
                result.Message = ex.Detail.Message;
            }
            catch (Exception ex)
            {
                // Any other exception, such as one from a missing device or an out-of-range index,
                // is logged first.
                WriteLog(ex);
                // The status on this path is read from offset 30744, and Message is not set here.
                result.Status = (OperationResultStatus)EmbeddedDataReader.ReadInt32(30744);
            }

            // The same object is returned on success and on failure, so callers can tell the two
            // apart only through Status and Message.
            return result;
        }
    }
}
