using System;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using ServiceShared.ServiceLayerShared;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;

namespace ServiceShared.Lock.SafeNet
{
    /// <summary>
    /// This class provides methods and properties to handle Safenet Hardware Lock connectivity
    /// </summary>
    internal class SafeNetLockChecker : ILockChecker, IDisposable
    {
        #region members

        /// <summary>
        /// Shared instance of the SuperPro native wrapper
        /// </summary>
        public static SuperPro SuperProNative = new SuperPro();

        /// <summary>
        /// Private variable to detect if the object is disposed or not
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Random Generator to decide which lock challenge must be generated
        /// </summary>
        private readonly Random _randomGenerator = new Random();

        private readonly bool _logInfo = false;

        /// <summary>
        /// Handler for accessing the lock device
        /// </summary>
        private readonly ushort _deviceId;

        /// <summary>
        /// Array of options that must be sent to lock device
        /// In the index 0 Of second [] is the request and in the index 1, response
        /// In the index 0 of first [] is simulated request and response
        /// In the index 1 of first [] is produced order request and response
        /// </summary>
        private readonly byte[,][] _safeNetQueryResponses;

        #endregion

        #region constructor

        /// <summary>
        /// Sole constructor for all initial operation in this class
        /// </summary>
        /// <param name="deviceId">The device id of the physical device mapped to safe net kernel level driver</param>
        /// <param name="safeNetQueryResponses">Array of options that must be sent to lock device</param>
        /// <param name="logInfo">
        /// This parameter determines if the log info mode is active or not.
        /// If this parameter is set to true in each operation some important activity in the service is logged.
        /// That is why the parameter is defaulted to fals
        /// </param>
        public SafeNetLockChecker(ushort deviceId, byte[,][] safeNetQueryResponses, bool logInfo)
        {
            // A null or empty table is rejected here because SendQuery picks a row from it on
            // every check, and it has nothing to pick from without rows.
            if (safeNetQueryResponses == null || safeNetQueryResponses.Length == 0)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.NotSupportedLockType_6504
                    );
            }
            // Only the arguments are stored; the device is not touched until IsLockConnected runs.
            _logInfo = logInfo;
            _deviceId = deviceId;
            _safeNetQueryResponses = safeNetQueryResponses;
        }

        #endregion

        #region interface derivations

        /// <summary>
        /// Check if the security lock is connected and is ready
        /// </summary>
        /// <returns>OperationResultStatus</returns>
        public OperationResultStatus IsLockConnected()
        {
            // A failure to format the packet, whether as a nonzero code or as an exception, is
            // recorded here and reported once, below, as a single connection error.
            bool hasSafeNetError = false;
            ushort safeNetErrorCode;
            try
            {
                if (_logInfo)
                {
                    LoggingSystem.LogInfo("Lock check called for Safenet lock");
                }
                // The packet has to be formatted before RNBOsproInitialize and the unit search,
                // since those calls work on the shared SuperProNative packet.
                safeNetErrorCode = SuperProNative.RNBOsproFormatPacket(SuperPro.SPRO_APIPACKET_SIZE);
                if (safeNetErrorCode != 0)
                {
                    hasSafeNetError = true;
                }
                if (_logInfo)
                {
                    LoggingSystem.LogInfo(string.Format("RNBOsproFormatPacket result {0}", safeNetErrorCode));
                }
            }
            catch (Exception exp)
            {
                // The exception itself is logged, but callers only see the 6505 status thrown
                // below.
                LoggingSystem.LogError(exp, "Error On Lock");
                hasSafeNetError = true;
            }
            if (hasSafeNetError)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidSafeNetLockConnectionError_6505
                    );
            }
            // Each SuperPro step must return 0 before the next one runs; any other code ends the
            // check with the same 6505 error.
            safeNetErrorCode = SuperProNative.RNBOsproInitialize();
            if (safeNetErrorCode != 0)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidSafeNetLockConnectionError_6505
                    );
            }
            if (_logInfo)
            {
                LoggingSystem.LogInfo(string.Format("RNBOsproInitialize result {0}", safeNetErrorCode));
            }
            // Only a unit that matches this developer id is searched for; finding none counts as a
            // connection failure.
            safeNetErrorCode = SuperProNative.RNBOsproFindFirstUnit(0xA8A3);
            if (safeNetErrorCode != 0)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidSafeNetLockConnectionError_6505
                    );
            }
            if (_logInfo)
            {
                LoggingSystem.LogInfo(string.Format("RNBOsproFindFirstUnit result {0}", safeNetErrorCode));
            }
            // The challenge is sent only after the packet is formatted, initialised and a unit is
            // found.
            var result = SendQuery();
            return result;
        }

        /// <summary>
        /// Send a challenge to SafeNet Hardware lock and check the result
        /// </summary>
        private OperationResultStatus SendQuery()
        {
            OperationResultStatus result = OperationResultStatus.Success_0;
            // For a byte[,][] table, Length counts both columns, so half of it is the number of
            // request and response rows; a table of 3 rows has Length 6, which gives 3.
            var randomResult = _randomGenerator.Next(0, (_safeNetQueryResponses.Length / 2) - 1);
            var wrappedArray = _safeNetQueryResponses[randomResult, 0];
            var responseArray = _safeNetQueryResponses[randomResult, 1];
            // The buffer takes the size of the expected response so that it can be compared with
            // it byte for byte.
            var safeNetResponse = new byte[responseArray.Length];
            uint claz = 0;
            var queryResult = SuperProNative.RNBOsproQuery(_deviceId, wrappedArray, safeNetResponse, ref claz, (ushort)wrappedArray.Length);
            if (_logInfo)
            {
                LoggingSystem.LogInfo(string.Format("RNBOsproQuery result {0}", queryResult));
            }
            // A nonzero query code and any differing byte both end in the same 6505 error, so a
            // mismatch never returns a failed status.
            if (queryResult != 0 || safeNetResponse.Length != responseArray.Length)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidSafeNetLockConnectionError_6505
                    );
            }
            for (int index = 0; index < responseArray.Length; ++index)
            {
                if (responseArray[index] != safeNetResponse[index])
                {
                    throw new InputParameterValidationException(
                        OperationResultStatus.InvalidSafeNetLockConnectionError_6505
                        );
                }
            }
            // This point is reached only when every byte matched, so the method either returns
            // Success_0 or throws.
            return result;
        }

        /// <summary>
        /// Return the Current port number of lock
        /// </summary>
        public int GetCurrentPortNumber()
        {
            // This lock type has no port number, so any call to this method throws.
            throw new InputParameterValidationException(OperationResultStatus.InvalidOperation_28);
        }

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
            if (!_disposed)
            {
                if (disposing)
                {
                    // this method being called by the user (API's User code)
                    // place related object disposal here
                    // this method call is being hinted by the Dispose() method
                }
                // now place None .Net library resources disposal here.

                _disposed = true;
            }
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
        ~SafeNetLockChecker()
        {
            // DON’T CALL OR DISPOSE ANY OTHER OBJECT IN DESTRUCTOR
            Dispose(false);
        }

        #endregion
    }
}
