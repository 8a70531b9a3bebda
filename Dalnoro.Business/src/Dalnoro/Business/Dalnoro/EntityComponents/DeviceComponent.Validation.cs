/*
 * Checks device entities before they are saved, and copies a fixed set of editable fields from one
 * device to another. MergeDeviceFields limits an update to a named list of properties.
 * ValidateDeviceForProduct gathers status codes from several checks into one list and throws once
 * with all of them: field rules that depend on the product's producer and the connection type, an
 * address-reuse query, an optional ping, a gate lookup and custom validators.
 * EnsureDeviceNumberUnique throws when a device lookup by the given device's Id finds a match.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Text.RegularExpressions;

    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Data.CustomValidation;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    public partial class DeviceComponent : BaseComponent
    {
        #region Instance Methods

        /// <summary>
        ///     Copies the changeable fields.
        /// </summary>
        /// <param name="sourceDevice">The source device.</param>
        /// <param name="destinationDevice">The destination device.</param>
        private static void MergeDeviceFields(
            Device sourceDevice,
            Device destinationDevice)
        {
            // Only the properties named here are copied from the source device. Every other field
            // on the destination keeps its current value, so adding a field to updates means
            // adding its name here.
            var allowedAttributesForProperties =
                new List<string>
                    {
                        nameof(Device.K0),
                        nameof(Device.K1),
                        nameof(Device.K2),
                        nameof(Device.K3),
                        nameof(Device.K4),
                        nameof(Device.K5),
                        nameof(Device.K6),
                        nameof(Device.K7),
                        nameof(Device.K8),
                        nameof(Device.K9),
                        nameof(Device.F1),
                        nameof(Device.F2),
                        nameof(Device.F3),
                        nameof(Device.F4),
                        nameof(Device.Up),
                        nameof(Device.Down),
                        nameof(Device.Planning),
                        nameof(Device.Mor_Card),
                        nameof(Device.Mam_Card),
                        nameof(Device.ServiceDelay_Card)
                    };
            // Runs on the destination for the same included names before the overwrite, so it acts
            // on the destination's values as they were before the source values replace them.
            destinationDevice.WriteStandardDateTimeToOriginalFieldsWithIncluded(allowedAttributesForProperties);
            destinationDevice.OverWriteValuesWithIncludedList(sourceDevice, allowedAttributesForProperties);
        }

        /// <summary>
        ///     Checks whether device check entity validity or not.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="product">The product of the device.</param>
        private void ValidateDeviceForProduct(Device device, Product product)
        {
            // Codes are collected instead of thrown one by one, so the caller receives every
            // failed rule in a single exception.
            var resultStatus = new List<OperationResultStatus>();
            // A null device fails at once with EntityNotFound, because every later check reads its
            // fields.
            if (device == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }

            // An Id below 1, such as 0, adds IdNotValid, but validation carries on so that other
            // failures are reported too.
            if (device.Id < 1)
            {
                resultStatus.Add(OperationResultStatus.IdNotValid);
            }

            if (string.IsNullOrWhiteSpace(device.Phone))
            {
                resultStatus.Add(OperationResultStatus.PhoneNotValid);
            }

            // Whether an address and a device number are required depends on producer and
            // connection type. For example, Cimoco with MobileSingleIP needs neither, Lotus with
            // MobileSingleIP needs only the address, and Wolfine needs both for all four listed
            // types. Producers and connection types not listed here require neither.
            switch ((ProducerEnumeration)product.Producer)
            {
                case ProducerEnumeration.Cimoco:
                    switch (device.ConnectionType)
                    {
                        case ConnectionTypeEnumeration.LAN:
                        case ConnectionTypeEnumeration.MobileIP:
                        case ConnectionTypeEnumeration.WAN:
                            if (string.IsNullOrWhiteSpace(device.DeviceIp))
                            {
                                resultStatus.Add(OperationResultStatus.IpNotValid);
                            }

                            if (!device.DeviceNumber.HasValue)
                            {
                                resultStatus.Add(OperationResultStatus.NumberNotValid);
                            }

                            break;
                    }

                    break;
                case ProducerEnumeration.Lotus:
                    switch (device.ConnectionType)
                    {
                        case ConnectionTypeEnumeration.MobileSingleIP:
                            if (string.IsNullOrWhiteSpace(device.DeviceIp))
                            {
                                resultStatus.Add(OperationResultStatus.IpNotValid);
                            }

                            break;
                        case ConnectionTypeEnumeration.LAN:
                        case ConnectionTypeEnumeration.WAN:
                        case ConnectionTypeEnumeration.MobileIP:
                            if (string.IsNullOrWhiteSpace(device.DeviceIp))
                            {
                                resultStatus.Add(OperationResultStatus.IpNotValid);
                            }

                            if (!device.DeviceNumber.HasValue)
                            {
                                resultStatus.Add(OperationResultStatus.NumberNotValid);
                            }

                            break;
                    }

                    break;
                case ProducerEnumeration.Wolfine:
                    switch (device.ConnectionType)
                    {
                        case ConnectionTypeEnumeration.MobileSingleIP:
                        case ConnectionTypeEnumeration.LAN:
                        case ConnectionTypeEnumeration.WAN:
                        case ConnectionTypeEnumeration.MobileIP:
                            if (string.IsNullOrWhiteSpace(device.DeviceIp))
                            {
                                resultStatus.Add(OperationResultStatus.IpNotValid);
                            }

                            if (!device.DeviceNumber.HasValue)
                            {
                                resultStatus.Add(OperationResultStatus.NumberNotValid);
                            }

                            break;
                    }

                    break;
            }

            if (!string.IsNullOrWhiteSpace(device.DeviceIp))
            {
                if (!Regex.IsMatch(device.DeviceIp, @"\b(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\b", RegexOptions.IgnoreCase))
                {
                    // A malformed address only gets IpNotValid. The reuse query and the ping in
                    // the else branch run only for addresses that pass the format check.
                    resultStatus.Add(OperationResultStatus.IpNotValid);
                }
                else
                {
                    // Counts as reuse only when another device matches both the number and the
                    // address, so the device's own row and the same address with a different device
                    // number pass.
                    Expression<Func<Device, bool>> filter =
                        x => x.Id != device.Id && x.DeviceNumber == device.DeviceNumber && x.DeviceIp.Equals(device.DeviceIp);
                    // Any row matching the filter marks the address as taken. The device being
                    // validated is excluded through its Id.
                    if (this.ExecuteDeviceQuery(filter, null).IsCollectionNotNullOrEmpty())
                    {
                        resultStatus.Add(OperationResultStatus.IpAddressIsUsed);
                    }

                    // The reachability check runs only when self-service is enabled. If the
                    // address cannot be pinged, IPCannotBePinged is added while the other checks
                    // continue.
                    if (this.IsSelfServiceEnabled)
                    {
                        if (!this.selfApiService.PingAddress(device.DeviceIp))
                        {
                            resultStatus.Add(OperationResultStatus.IPCannotBePinged);
                        }
                    }
                }
            }

            // The gate component shares this component's context and descriptor. It is disposed in
            // the finally block whether validation returns or throws.
            GateComponent toGet =
                new GateComponent(this.NecessaryContext, this.ServiceDescriptor);
            try
            {
                // A missing gate throws at once with only ParentEntityForeignKeyNotFound, so any
                // codes already collected are not reported in that case.
                if (toGet.GetGateById(device.GateId, null) == null)
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus.ParentEntityForeignKeyNotFound,
                        $"{nameof(Gate.Id)}:{device.GateId}");
                }

                StringBuilder builder = new StringBuilder();
                // Each custom validator result adds its status code and a localized line built
                // from that status and its description. The message text therefore describes only
                // these results, not the codes added earlier.
                foreach (var customValidationResult in CustomValidatorChecker.CheckValidity(device, null))
                {
                    resultStatus.Add(customValidationResult.Status);
                    builder.AppendLine(
                        string.Format(
                            LocalizationStringManager.GetAValue(
                                DalnoroResourceEnumeration.OperationResultStatus),
                            customValidationResult.Status,
                            customValidationResult.ValidationErrorDescription));
                }

                // With no collected codes the device is valid and the method returns without
                // throwing.
                if (resultStatus.IsCollectionNullOrEmpty())
                {
                    return;
                }

                // All collected codes go out together, with the custom-validation text as the
                // message.
                throw new InputParameterValidationException(resultStatus.ToArray(), builder.ToString());
            }
            finally
            {
                toGet?.Dispose();
            }
        }

        /// <summary>
        ///     Checks the validation.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <exception cref="OperationException">
        ///     Throws an Exception when something wrong happens.
        /// </exception>
        private void EnsureDeviceNumberUnique(Device device)
        {
            // A non-null result means the lookup found a device. The method then throws
            // DuplicateEntry carrying the device's Id; otherwise it returns silently.
            if (this.FindDeviceByNumberFiltered(device.Id, null) != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DuplicateEntry, $"{nameof(device.Id)}:{device.Id}");
            }
        }

        #endregion
    }
}
