/*
 * Checks that a SafeNet SuperPro hardware key is present and answers correctly. It formats the
 * packet, initializes, finds the first local unit, then sends a randomly chosen stored query and
 * compares part of the reply to the stored expected response. All instances share one static
 * SuperPro handle, and these calls must run on it in that order. Every failure throws the result
 * of ReportOperationStatus with VeldemexLockNotFound, and success returns OperationSuccessfull.
 * Step statuses are logged only when logging was enabled at construction, but a caught exception
 * during formatting is always logged as an error.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.Lock;
using ServiceShared.Lock.SafeNet;
using ServiceShared.ServiceLayerShared;

namespace ArmLockChecking
{
    internal sealed class SafeNetLockChecker : ILockChecker, IDisposable
    {
        readonly ushort _portNumber;
        /// <summary>
        /// Each row holds a query in column 0 and its expected response in column 1; only these two
        /// columns are read.
        /// </summary>
        readonly byte[,][] _clientKeys;
        readonly Random _random = new Random();
        readonly bool _isLogEnabled;
        bool _initialized;

        /// <summary>
        /// A null or empty key table is rejected with MandatoryInputNotFound. The port number is
        /// passed to every RNBOsproQuery call.
        /// </summary>
        public SafeNetLockChecker(ushort portNumber, byte[,][] clientKeys, bool logEnabled)
        {
            if (clientKeys == null || clientKeys.Length == 0)
                throw new InputParameterValidationException(OperationResultStatus.MandatoryInputNotFound);
            _isLogEnabled = logEnabled;
            _portNumber = portNumber;
            _clientKeys = clientKeys;
        }

        /// <summary>
        /// Static, so every checker instance drives the same SuperPro handle and its packet state.
        /// </summary>
        public static SuperPro lockHandle = new SuperPro();

        #region Implementation of ILockChecker

        public OperationResultStatus IsLockConnected()
        {
            bool mustRetry = false;
            ushort lockResult;
            try
            {
                if (_isLogEnabled)
                {
                    Dc.C.Logger.OperationResultLogger.Info("Lock check called for Safenet lock");
                }
                // The packet must be formatted before RNBOsproInitialize and RNBOsproFindFirstUnit
                // use it. Any nonzero status, or an exception, ends the check with
                // VeldemexLockNotFound.
                lockResult = lockHandle.RNBOsproFormatPacket(SuperPro.SPRO_APIPACKET_SIZE);
                if (lockResult > 0)
                {
                    mustRetry = true;
                }
                if (_isLogEnabled)
                {
                    Dc.C.Logger.OperationResultLogger.Info(string.Format("RNBOsproFormatPacket result {0}", lockResult));
                }
            }
            catch (Exception exception)
            {
                Dc.C.Logger.OperationResultLogger.Error(exception, "Error On Lock");
                mustRetry = true;
            }
            if (mustRetry)
            {
                throw this.ReportOperationStatus(OperationResultStatus.VeldemexLockNotFound);
            }
            // Unlike the formatting step, exceptions from here on are not caught or logged by this
            // method. Only nonzero status codes are mapped to VeldemexLockNotFound.
            lockResult = lockHandle.RNBOsproInitialize();
            if (lockResult > 0)
            {
                throw this.ReportOperationStatus(OperationResultStatus.VeldemexLockNotFound);
            }
            if (_isLogEnabled)
            {
                Dc.C.Logger.OperationResultLogger.Info(string.Format("RNBOsproInitialize result {0}", lockResult));
            }
            lockResult = lockHandle.RNBOsproFindFirstUnit(SuperPro.LOCAL_DONGLE);
            if (lockResult > 0)
            {
                throw this.ReportOperationStatus(OperationResultStatus.VeldemexLockNotFound);
            }
            if (_isLogEnabled)
            {
                Dc.C.Logger.OperationResultLogger.Info(string.Format("RNBOsproFindFirstUnit result {0}", lockResult));
            }
            return ExecuteSafeNetQuery();
        }
        /// <summary>
        /// Precondition: IsLockConnected has already formatted the packet, initialized and found a
        /// unit on lockHandle.
        /// </summary>
        OperationResultStatus ExecuteSafeNetQuery()
        {
            var statusResult = OperationResultStatus.OperationSuccessfull;
            // With four rows of two columns, Length is 8, so Next(0, 3) picks row 0, 1 or 2. With
            // one row, Next(0, 0) returns 0.
            int indexNo = _random.Next(0, _clientKeys.Length / 2 - 1);
            byte[] clientKeyQuery = _clientKeys[indexNo, 0];
            byte[] clientKeyResponse = _clientKeys[indexNo, 1];
            // The reply buffer is sized from the expected response, so the query can fill at most
            // that many bytes.
            var outBuffer = new byte[clientKeyResponse.Length];
            byte verify;
            uint returnStatus = 0;
            ushort result = lockHandle.RNBOsproQuery(_portNumber, clientKeyQuery, outBuffer, ref returnStatus, (ushort)clientKeyQuery.Length);
            if (_isLogEnabled)
            {
                Dc.C.Logger.OperationResultLogger.Info(string.Format("RNBOsproQuery result {0}", result));
            }
            // Verify is 1 only when the query returned status zero; any other status fails the
            // check before bytes are compared.
            verify = (byte)(result == 0 && outBuffer.Length == clientKeyResponse.Length ? 1 : 0);
            if (verify == 0)
            {
                throw this.ReportOperationStatus(OperationResultStatus.VeldemexLockNotFound);
            }
            // Only every fourth byte is compared, at indexes 0, 4, 8 and so on; an 8-byte response
            // checks bytes 0 and 4.
            for (int i = 0; i < clientKeyResponse.Length; i = i + 4)
            {
                if (clientKeyResponse[i] != outBuffer[i])
                {
                    throw this.ReportOperationStatus(OperationResultStatus.VeldemexLockNotFound);
                }
            }
            return statusResult;
        }

        /// <summary>
        /// Always throws VeldemexLockNotFound and never returns a port number.
        /// </summary>
        public int GetCurrentPortNumber()
        {
            throw this.ReportOperationStatus(OperationResultStatus.VeldemexLockNotFound);
        }
        #endregion

        #region IDisposable impelementation

        /// <summary>
        /// Only clears the _initialized flag; the handle on lockHandle is left as it is.
        /// </summary>
        void ReleaseResources(bool disposing)
        {
            if (_initialized)
            {
                _initialized = false;
            }
        }
        public void Dispose()
        {
            ReleaseResources(true);
            // Tells the garbage collector that no finalizer needs to run for this object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
