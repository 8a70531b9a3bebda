/*
 * Picks the driver implementation for a device record. GetDevice reads the record's TreatCode as a
 * producer value and returns a new driver of the matching family, passing the same record to it.
 * Some producers share one driver type, and the Eos producer is further split by its enroll
 * standard. Any value without a match ends in a StatusException.
 */
using SelleZo.Core;
using SelleZo.Devices.Discovery;
using SelleZo.Devices.RealTime_Driver;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using Dalnoro.SharedConcepts;
using Singletons;

namespace SelleZo.Devices.Driver
{
    public sealed class DeviceFactory
    {
        /// <summary>
        /// Holds no state; the factory is used only through its static method.
        /// </summary>
        public DeviceFactory()
        {
        }

        /// <summary>
        /// Returns a fresh driver on every call and caches nothing, so two calls for one record
        /// give two separate drivers. Example: a TreatCode equal to Hamkaran selects the same
        /// UcSharpDevice type as UCS.
        /// </summary>
        public static IDeviceDriver GetDevice(DtoDeviceInfo deviceInfo)
        {
            switch ((DalnoroDefinitions.ProducerEnumeration)deviceInfo.TreatCode)
            {
                case DalnoroDefinitions.ProducerEnumeration.Elm:
                case DalnoroDefinitions.ProducerEnumeration.Palizgostar:
                    return new ElmProtocol.ElmDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.UCS:
                case DalnoroDefinitions.ProducerEnumeration.Hamkaran:
                    return new UcSharpHelper.UcSharpDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.Fanap:
                case DalnoroDefinitions.ProducerEnumeration.FanapUsbLock:
                    return new FanapHelper.FanapDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.Hoopad:
                    return new HoopadHelper.HoopadDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.Eos:
                    // For Eos, only the enroll standard decides the driver: EosUcsharp gets the
                    // UcSharp-based driver and EosZk the SDK-based one. Any other standard throws
                    // instead of falling back to a default.
                    switch ((DalnoroDefinitions.EnrollStandardEnumeration)deviceInfo.EnrollTypeStandardID)
                    {
                        case DalnoroDefinitions.EnrollStandardEnumeration.EosUcsharp:
                            return new EosClockNg.EosUcsharpDevice(deviceInfo);

                        case DalnoroDefinitions.EnrollStandardEnumeration.EosZk:
                            return new EosClockNg.EosSdkDevice(deviceInfo);
                        default:
                            throw new Common.StatusException(DalnoroDefinitions.OperationResultStatus.InternalError, "");
                    }

                case DalnoroDefinitions.ProducerEnumeration.Hikvision:
                    return new HikvisionHelper.HikvisionDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.ZK:
                    return new ZKSystem.ZkSdkDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.ZKTime:
                    return new ZKTime.ZkTimeDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.FkAttend:
                    return new FkAttendDevice(deviceInfo);

                case DalnoroDefinitions.ProducerEnumeration.Virtual:
                    return new VirtualDevice.DeviceHelper(deviceInfo);

                // Any TreatCode that is not a listed producer reaches here and throws
                // InternalError with an empty message. This includes integers that have no enum
                // member at all.
                default:
                    throw new Common.StatusException(DalnoroDefinitions.OperationResultStatus.InternalError, "");
            }
        }
    }
}
