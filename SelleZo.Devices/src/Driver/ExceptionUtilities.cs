using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Turns an error code a terminal SDK reports into the status the drivers raise.
    /// </summary>
    public static class ExceptionUtilities
    {
        /// <summary>
        /// A zero code is no error; any other code is a failed answer from the device.
        /// </summary>
        public static OperationResultStatus CreateVeryNormalException(int errorCode, ProducerEnumeration deviceType, ProductsEnumeration deviceModel)
        {
            return errorCode == 0 ? OperationResultStatus.Success : OperationResultStatus.DeviceFailedResponse;
        }
    }
}
