using System;
using System.Text;
using Dalnoro.SharedConcepts;
using ServiceShared.HelperAndUtilities;
using ServiceShared.ServiceLayerShared;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;

namespace ServiceShared.Lock.Software
{
    /// <summary>
    /// This class provides methods and properties to handle Software Lock connectivity
    /// </summary>
    internal class SoftwareLockChecker : ILockChecker, IDisposable
    {
        #region members

        /// <summary>
        /// Registration Key
        /// </summary>
        private readonly long _setupRegisteredSerialNumber;

        /// <summary>
        /// Final Software serial
        /// </summary>
        private readonly long _applicationSerialNumber;

        /// <summary>
        /// Private variable to detect if the object is disposed or not
        /// </summary>
        private bool _disposed;

        #endregion

        #region constructor

        /// <summary>
        /// Sole constructor
        /// </summary>
        /// <param name="setupRegisteredSerialNumber">Registration Key</param>
        /// <param name="applicationSerialNumber">Final Software serial</param>
        public SoftwareLockChecker(long setupRegisteredSerialNumber, long applicationSerialNumber)
        {
            // No validation is done here; a mismatch only shows up as a failed IsLockConnected.
            _setupRegisteredSerialNumber = setupRegisteredSerialNumber;
            _applicationSerialNumber = applicationSerialNumber;
        }

        #endregion

        #region interface derivations

        /// <summary>
        /// Check if the security lock is connected and is ready
        /// </summary>
        /// <returns>OperationResultStatus</returns>
        public OperationResultStatus IsLockConnected()
        {

            // The registration key is decoded with the application serial, and the result must
            // equal the serial of the volume on drive C.
            var decodedCompanySerial = DecodeCompanySerialNumber(_setupRegisteredSerialNumber, _applicationSerialNumber);
            var deviceSerialNumber = GetDeviceSerialNumber();
            // Every mismatch returns the 6512 status and never throws.
            return decodedCompanySerial != deviceSerialNumber ? OperationResultStatus.InvalidSoftwareLockConnection_6512 : OperationResultStatus.Success_0;
        }

        private static long GetDeviceSerialNumber()
        {
            uint num;
            uint num2;
            uint num3;

            // Both buffers leave one character of their capacity for the terminating null, which
            // is why Capacity - 1 is passed.
            var namebuffer = new StringBuilder(256);
            var nameSizebuffer = new StringBuilder(256);

            // The return value of GetVolumeInformation is not checked, so when the call fails the
            // comparison uses whatever num holds.
            SharedNativeMethods.GetVolumeInformation("c:\\", namebuffer, (uint)(namebuffer.Capacity - 1), out num, out num2, out num3, nameSizebuffer, (uint)(nameSizebuffer.Capacity - 1));

            // Only the volume serial is used; the name and file system outputs are discarded.
            return num;
        }

        /// <summary>
        /// This method decode the first serial (registration key) and deceiphers it
        /// and return its original value. This method is only used for constructing
        /// a valid software lock instance
        /// </summary>
        /// <param name="companySerial">RegistrationKey</param>
        /// <param name="programSerialNumber">Final Software serial</param>
        /// <returns>Returns the original serial</returns>
        private static long DecodeCompanySerialNumber(long companySerial, long programSerialNumber)
        {
            long value2 = 131131131L;
            // In C#, subtraction binds tighter than ^, so this works as ((companySerial -
            // programSerialNumber) XOR value2) - programSerialNumber. For example, with
            // companySerial 10, programSerialNumber 3 and a value2 of 5, this gives (7 ^ 5) - 3 =
            // 2 - 3 = -1.
            return (companySerial - programSerialNumber ^ value2) - programSerialNumber;
        }

        /// <summary>
        /// The method used to convert Software error codes to  our OperationResultStatus error codes.
        /// </summary>
        /// <param name="code">Software error code</param>
        protected static OperationResultStatus TranslateToOperationResult(int code)
        {
            // Codes 1 to 12 map to specific statuses; any other code maps to Success_0.
            switch (code)
            {
                case 1:
                    return OperationResultStatus.Rns_ServerNotBroadcastingErrorMode_6505;
                case 2:
                    return OperationResultStatus.Rns_AlarmPanelUserKeyMalFunction_6517;
                case 3:
                    return OperationResultStatus.Rns_CreditNotEnough_6515;
                case 4:
                    return OperationResultStatus.Rns_ClientIdNotValid_6514;
                case 5:
                    return OperationResultStatus.Rns_ProgramIdNotValid_6513;
                case 6:
                    return OperationResultStatus.InvalidSoftwareLockConnection_6512;
                case 7:
                    return OperationResultStatus.Rns_SoftwareLockGroupIdNotValid_6511;
                case 8:
                    return OperationResultStatus.Rns_SoftwareLockCategoryIdNotValid_6510;
                case 9:
                    return OperationResultStatus.Rns_SoftwareLockUserIdNotValid_6509;
                case 10:
                    return OperationResultStatus.Rns_SoftwareLockAccessDeniedNotValid_6508;
                case 11:
                    return OperationResultStatus.Rns_SoftwareLockClientIDExistsNotValid_6507;
                case 12:
                    return OperationResultStatus.Rns_SoftwareLockProgramExistsNotValid_6506;
                default:
                    return OperationResultStatus.Success_0;
            }
        }

        /// <summary>
        /// Nonsense implementation
        /// </summary>
        public int GetCurrentPortNumber()
        {
            // This lock type has no port, so any call to this method throws.
            throw new InputParameterValidationException(OperationResultStatus.UnknownServiceError_12006);
        }

        #region dispose releated methods

        ///<summary>
        ///Internal dispose for not allowing API user to call our Desctructor
        ///and provide Deterministic disposal of resources
        /// </summary>
        /// <param name="disposing">
        /// If true, it means that the Dispose() has been called.
        /// If false, it means that the Destructor has been called
        /// </param>
        /// <remarks>
        /// The reason for sending a bool parameter is that the
        /// .NET Framework can automatically call the destructor.
        /// This is non- deterministic and leads to unreliable results,
        /// system instability, memory and resource leaks.
        /// Calling the Dispose method is a safe and reliable way to
        /// free memory and system resources without making your
        /// application unstable or unreliable.
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            // Later calls to Dispose do nothing once the object has been disposed.
            if (_disposed) return;
            if (disposing)
            {
                // this method being called by the user (API's User code)
                // place related object disposal here
                // this method call is being hinted by the Dispose() method
            }
            // now place None .Net library resources disposal here.

            _disposed = true;
        }

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            //Dispose all members
            Dispose(true);
            //Since dispose is called explicitly,
            //destructor need not be called.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Object destructor to dispose all member resources
        /// IF USER DIDN'T CALL DISPOSE.
        /// This is non- deterministic and leads to unreliable results,
        /// system instability, memory and resource leaks.
        /// Calling the Dispose method is a safe and reliable way to
        /// free memory and system resources without making your
        /// application unstable or unreliable.
        /// </summary>
        ~SoftwareLockChecker()
        {
            // DON’T CALL OR DISPOSE ANY OTHER OBJECT IN DESTRUCTOR
            Dispose(false);
        }

        #endregion

        #endregion
    }
}
