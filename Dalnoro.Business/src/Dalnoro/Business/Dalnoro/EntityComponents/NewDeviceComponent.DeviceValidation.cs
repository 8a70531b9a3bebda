/*
 * Checks NewDevice entities before they are saved and prepares an incoming device for an update.
 * ValidateNewDevice gathers field-level failure statuses into one list, checks the IP format,
 * confirms that the parent gate can still be loaded through a NewGateComponent, and only then
 * throws a single exception carrying every collected status. EnsureUniqueDevice rejects a device
 * whose id already loads through this component. MergeDeviceWithExclusions picks exempt fields
 * from the product's producer and the incoming connection type, then passes that list to a
 * date-time helper and a reflection helper in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Framework.BusinessBase;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The partial component for
    /// NewDevice entity type.
    /// </summary>
    public partial class NewDeviceComponent : NewBaseComponent
    {
        #region Partial Validation Behaviour Methods

        /// <summary>
        /// Runs every check before deciding whether to throw, so the caller gets all field failures
        /// together rather than only the first. A null device is the one case that throws straight
        /// away. Connection rules exist only for the Zkt, ControlID and Dalnoro producers; other
        /// producers, such as Generic, get only the id, name and IP-format checks.
        /// </summary>
        private void ValidateNewDevice(NewDevice deviceToValidate, NewProduct product)
        {
            // Used only to build the message for the final exception.
            var sb = new StringBuilder();
            // Each failed rule adds its status here. Duplicates cannot arise, because each rule
            // runs at most once per call.
            var validationResultStatusList = new List<OperationResultStatus>();

            if (deviceToValidate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.OperationAdditionalValidationFail);
            }

            // Id is Necessary
            if (deviceToValidate.Id <= 0) validationResultStatusList.Add(OperationResultStatus.Device_IdRequired);

            // Name is Necessary
            if (string.IsNullOrWhiteSpace(deviceToValidate.Name)) validationResultStatusList.Add(OperationResultStatus.Device_NameRequired);

            // Produvt Validation
            var producerEnumeration = product.Producer;

            // The producer chooses which connection types need an IP and a serial port. Any
            // connection type not listed in an inner switch, such as WiFi or Gprs, adds no
            // requirement.
            switch (producerEnumeration)
            {
                case ProducerEnumeration.Zkt:
                    {
                        switch (deviceToValidate.ConnectionTypeEnumeration)
                        {
                            case ConnectionTypeEnumeration.Network:
                            case ConnectionTypeEnumeration.NetworkPoll:
                            case ConnectionTypeEnumeration.Serial:
                                {
                                    // IP is Necessary
                                    if (string.IsNullOrWhiteSpace(deviceToValidate.DeviceIp)) validationResultStatusList.Add(OperationResultStatus.Device_IpRequired);
                                    // Serial Port is Necessary
                                    if (!deviceToValidate.ComPort.HasValue) validationResultStatusList.Add(OperationResultStatus.Device_ComportRequired);
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                case ProducerEnumeration.ControlID:
                    {
                        switch (deviceToValidate.ConnectionTypeEnumeration)
                        {
                            // ControlID is the only producer whose Network type needs an IP
                            // without a ComPort.
                            case ConnectionTypeEnumeration.Network:
                                {
                                    // Network type. IP is Necessary
                                    if (string.IsNullOrWhiteSpace(deviceToValidate.DeviceIp)) validationResultStatusList.Add(OperationResultStatus.Device_IpRequired);
                                    break;
                                }
                            // NetworkPoll and Serial on ControlID need both values, the same as
                            // the Zkt and Dalnoro rules.
                            case ConnectionTypeEnumeration.NetworkPoll:
                            case ConnectionTypeEnumeration.Serial:
                                {
                                    // Network Poll. IP is Necessary
                                    if (string.IsNullOrWhiteSpace(deviceToValidate.DeviceIp)) validationResultStatusList.Add(OperationResultStatus.Device_IpRequired);
                                    // Network Poll. Serial Port is Necessary
                                    if (!deviceToValidate.ComPort.HasValue) validationResultStatusList.Add(OperationResultStatus.Device_ComportRequired);
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                // Same rules as Zkt.
                case ProducerEnumeration.Dalnoro:
                    {
                        switch (deviceToValidate.ConnectionTypeEnumeration)
                        {
                            case ConnectionTypeEnumeration.Network:
                            case ConnectionTypeEnumeration.NetworkPoll:
                            case ConnectionTypeEnumeration.Serial:
                                {
                                    // IP is Necessary
                                    if (string.IsNullOrWhiteSpace(deviceToValidate.DeviceIp)) validationResultStatusList.Add(OperationResultStatus.Device_IpRequired);
                                    // Serial Port is Necessary
                                    if (!deviceToValidate.ComPort.HasValue) validationResultStatusList.Add(OperationResultStatus.Device_ComportRequired);
                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                // Producers without a case skip the IP and ComPort requirement checks entirely.
                default:
                    break;
            }

            // IP Format is Necessary
            if (deviceToValidate.DeviceIp != null)
            {
                if (!Regex.IsMatch(deviceToValidate.DeviceIp, @"\b(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\b")) validationResultStatusList.Add(OperationResultStatus.Device_InvalidDeviceIp);
            }

            // The gate component is built with this component and its business and transaction
            // workspaces, so the lookup runs within the same workspaces.
            var gateService = new NewGateComponent(this, BusinessWorkSpace, TransactionWorkSpace);

            var searchParentIdList = new List<int>();
            searchParentIdList.Add(deviceToValidate.ParentId);

            // The parent gate is looked up by ParentId even when field failures have already been
            // collected.
            var relatedGate = gateService.LoadEntitiesCollection(searchParentIdList).FirstOrDefault();

            // Optimistic Concurency
            if (relatedGate == null)
            {
                // A missing gate is reported as a concurrency problem. Because this throw comes
                // before the field-failure check, any collected statuses are dropped in this case.
                throw new InputParameterValidationException(OperationResultStatus.System_ConcurrencyIssue, string.Concat("The Concurrency Exeption Occured on Gate :", deviceToValidate.ParentId));
            }

            // Throw Exception If It Is Nessesary.
            if (validationResultStatusList.Count > Definitions.ZeroValue)
            {
                // The message carries the device id. The statuses travel as an array, so callers
                // can read each failure separately.
                sb.Append(string.Concat("List of Validation Failures while inserting NewDevice :", deviceToValidate.Id));
                throw new InputParameterValidationException(validationResultStatusList.ToArray(), sb.ToString());
            }
        }

        /// <summary>
        /// Looks the device up by its own Id, even though the list is named for parent ids. Any
        /// existing record is treated as a concurrency conflict rather than as a field validation
        /// failure.
        /// </summary>
        private void EnsureUniqueDevice(NewDevice newDevice)
        {
            var searchParentIdList = new List<int>();
            searchParentIdList.Add(newDevice.Id);

            if (LoadEntitiesCollection(searchParentIdList).FirstOrDefault() != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.System_ConcurrencyIssue, string.Concat("The Concurrency Exeption Occured on NewDevice :", newDevice.Id));
            }
        }

        #endregion Partial Validation Behaviour Methods

        #region Partial Before Before/After/During Functionality Methods
        /// <summary>
        /// Insert-time hook. It receives the device and changes nothing.
        /// </summary>
        private static void ConfirmDevice(NewDevice entityBeforeInsert)
        {
            // Empty By Design
        }

        /// <summary>
        /// Builds the list of property names exempt from the overwrite. The list depends on the
        /// producer and on the connection type of the incoming entity, not the stored one.
        /// </summary>
        private static void MergeDeviceWithExclusions(NewDevice oldObject, NewDevice entityBeforeUpdate, NewProduct product)
        {
            // Holds property names as strings. Every producer case below adds the same names for
            // the same connection type.
            var excludedFieldsFromOverWrite = new List<string>();
            var producerEnumeration = product.Producer;
            switch (producerEnumeration)
            {
                // Network, WiFi and Gprs exempt BaudRate and ComPort, while NetworkPoll and Serial
                // exempt TcpPort and DeviceIp. Any connection type without a case adds nothing
                // here.
                case ProducerEnumeration.ControlID:
                    switch (entityBeforeUpdate.ConnectionTypeEnumeration)
                    {
                        case ConnectionTypeEnumeration.Network:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");                            
                            break;
                        case ConnectionTypeEnumeration.NetworkPoll:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.Serial:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.WiFi:
                        case ConnectionTypeEnumeration.Gprs:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                    }
                    break;
                case ProducerEnumeration.Zkt:
                    switch (entityBeforeUpdate.ConnectionTypeEnumeration)
                    {
                        case ConnectionTypeEnumeration.Network:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                        case ConnectionTypeEnumeration.NetworkPoll:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.Serial:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.WiFi:
                        case ConnectionTypeEnumeration.Gprs:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                    }
                    break;
                // Same table as ControlID and Zkt.
                case ProducerEnumeration.Dalnoro:
                    switch (entityBeforeUpdate.ConnectionTypeEnumeration)
                    {
                        case ConnectionTypeEnumeration.Network:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                        case ConnectionTypeEnumeration.NetworkPoll:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.Serial:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.WiFi:
                        case ConnectionTypeEnumeration.Gprs:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                    }
                    break;
                // Generic has merge rules here even though ValidateNewDevice applies no connection
                // checks to it.
                case ProducerEnumeration.Generic:
                    switch (entityBeforeUpdate.ConnectionTypeEnumeration)
                    {
                        case ConnectionTypeEnumeration.Network:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                        case ConnectionTypeEnumeration.NetworkPoll:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.Serial:
                            excludedFieldsFromOverWrite.Add("TcpPort");
                            excludedFieldsFromOverWrite.Add("DeviceIp");
                            break;
                        case ConnectionTypeEnumeration.WiFi:
                        case ConnectionTypeEnumeration.Gprs:
                            excludedFieldsFromOverWrite.Add("BaudRate");
                            excludedFieldsFromOverWrite.Add("ComPort");
                            break;
                    }
                    break;
            }
             

            // Devices Password Encrypting
            excludedFieldsFromOverWrite.Add("DevicePassword");

            // Devices
            excludedFieldsFromOverWrite.Add("LastReadTime");
            // DevicePassword and LastReadTime are exempt for every producer and connection type,
            // including unmatched ones, where they are the only entries. This call receives the
            // same list as the overwrite that follows it.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entityBeforeUpdate, excludedFieldsFromOverWrite);

            // Backup The Important Fields With OverWriteValuesWithExceptionList, If its Not Exists Any Instruction
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entityBeforeUpdate, oldObject, excludedFieldsFromOverWrite);           
        }

        #endregion Partial Before Before/After/During Functionality Methods
    }
}
