/*
 * Checks whether a lock device is attached and whether it answers as a developer or production
 * key. It talks to the device through an ARMClass COM handle, and a TinyArmHelper builds the
 * requests and checks the replies. The constructor validates and stores the strings and byte data
 * the exchange needs. IsLockConnected opens authenticated communication, sends source data and
 * runs a seal check against a random challenge; when that passes, it calls MatchesExpectedResponse
 * to read protected memory for one randomly chosen query. All randomness comes from a
 * cryptographic generator that the instance owns and that Dispose releases.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using ARM;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.Lock;
using ServiceShared.Lock.Tiny;
using ServiceShared.Lock.Tiny.Protocol;
using ServiceShared.Lock.Tiny.Protocol.Wrappers;
using ServiceShared.ServiceLayerShared;

namespace ArmLockChecking
{
    sealed class ArmLockChecker : ILockChecker, IDisposable
    {
        #region Private-Variables

        /// <summary>
        /// NextRandom draws every challenge byte, retry count and query index from this generator;
        /// Dispose releases it.
        /// </summary>
        private readonly RandomNumberGenerator _cryptoRandom = RandomNumberGenerator.Create();
        /// <summary>
        /// These are the ASCII bytes of regularString, passed to the helper on every request and
        /// decode, so each exchange is built from the same data.
        /// </summary>
        private readonly byte[] _memoryToBeOperatedOn;
        private const int NumberOfBytesToBeLocked = 16;
        private readonly string _sourceString;
        private readonly string _unlockString;
        private readonly string _isAvailableString;
        /// <summary>
        /// _errorStrings and _errorStringsEngine are parallel arrays: the query stored at an index
        /// is expected to decode to the entry at the same index in the other array.
        /// </summary>
        private readonly string[] _errorStrings;
        private readonly string[] _errorStringsEngine;
        private readonly TinyArmHelper _tinyHelper = new TinyArmHelper();
        private readonly string _noLockAuthorityString;
        private readonly bool _verbose = false;
        private bool _disposed;

        #endregion

        #region Constructors

        /// <summary>
        /// class constructor which initializes instance fields.
        /// set verbose flag if verbose option is enabled in service settings
        /// in this class package data which enroll the lock key also determined
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="unlockString"></param>
        /// <param name="regularString"></param>
        /// <param name="noLockAuthorityString"></param>
        /// <param name="isAvailableString"></param>
        /// <param name="errorStrings"></param>
        /// <param name="errorStringsEngine"></param>
        /// <param name="verbose"></param>
        /// <exception cref="InputParameterValidationException"></exception>
        public ArmLockChecker(string sourceString,
            string unlockString, string regularString,
            string noLockAuthorityString, string isAvailableString,
            string[] errorStrings, string[] errorStringsEngine, bool verbose)
        {
            if (_verbose)
                BrirovoLogger.LogMessage("TinyArmLockChecker constructor called");

            // Each required string must be non-null and non-empty, and every failure raises the
            // same TinyArmNullParametersPassed status, so callers cannot tell which argument was
            // rejected.
            if (string.IsNullOrEmpty(sourceString)) throw
                new InputParameterValidationException(OperationResultStatus.TinyArmNullParametersPassed);
            if (string.IsNullOrEmpty(noLockAuthorityString)) throw
                new InputParameterValidationException(OperationResultStatus.TinyArmNullParametersPassed);
            if (string.IsNullOrEmpty(isAvailableString)) throw
                new InputParameterValidationException(OperationResultStatus.TinyArmNullParametersPassed);
            if (string.IsNullOrEmpty(unlockString)) throw
                new InputParameterValidationException(OperationResultStatus.TinyArmNullParametersPassed);

            // Both arrays must be non-empty and of equal length, because MatchesExpectedResponse
            // indexes both with the same key.
            if (errorStrings == null || (errorStrings.Length == 0) || (errorStringsEngine == null) || (errorStringsEngine.Length == 0) || errorStringsEngine.Length != errorStrings.Length)
                throw new InputParameterValidationException(OperationResultStatus.TinyArmNullParametersPassed);

            if (string.IsNullOrEmpty(unlockString)) throw
                new InputParameterValidationException(OperationResultStatus.TinyArmNullParametersPassed);

            // The arrays are stored by reference, so any later change the caller makes to them is
            // seen here.
            _errorStrings = errorStrings;
            _errorStringsEngine = errorStringsEngine;
            // _sourceString receives unlockString and _noLockAuthorityString receives
            // sourceString. IsLockConnected sends _noLockAuthorityString when opening
            // communication and _sourceString when building source data.
            _sourceString = unlockString;
            // ASCII encoding turns each non-ASCII character into '?', so such characters in
            // regularString do not reach the device as given.
            _memoryToBeOperatedOn = System.Text.ASCIIEncoding.ASCII.GetBytes(regularString);
            _unlockString = noLockAuthorityString;
            _isAvailableString = isAvailableString;
            _noLockAuthorityString = sourceString;
            _verbose = verbose;
        }

        /// <summary>
        /// determines that dongle or lock is available or not
        /// it calls api function which exists in TinyArmHelper
        /// </summary>
        /// <returns>result status for operation</returns>
        public OperationResultStatus IsLockConnected()
        {
            OperationResultStatus hasKey = OperationResultStatus.TinyArmCommandResultGeneralFailure;
            ARMClass handle = new ARMClass();
            try
            {
                // This is a 1000-byte challenge in which only every tenth byte (indexes 0, 10,
                // ..., 990) is random, each in 0..254 because NextRandom excludes its upper bound;
                // the other 900 bytes stay zero.
                var randomBytes = new byte[1000];
                for (var i = 0; i < 1000; i += 10)
                    randomBytes[i] = (byte)this.NextRandom(0, byte.MaxValue);
                object returnObject;
                byte result = 0x18;
                uint retryCount;
                // The loop retries without limit while the status is one of these four codes, and
                // each attempt uses a fresh retry count in 0..254. If the starting value matches
                // none of them, the body is skipped and the switch sees that value.
                while ((result == TinyArmCommandResults.ArmCommStatusNoPortFound) ||
                       (result == TinyArmCommandResults.ArmCommStatusNoCommunication) ||
                       (result == TinyArmCommandResults.ArmCommStatusFatalError) ||
                       (result == TinyArmCommandResults.ArmCommStatusNoMemory))
                {
                    retryCount = (uint)this.NextRandom(0, 255);
                    // The COM call's return object goes to the helper, which turns it into a
                    // one-byte status.
                    returnObject = handle.EstablishAuthenticatedComm(_noLockAuthorityString, retryCount);
                    result = _tinyHelper.EstablishAuthenticatedComm(returnObject, retryCount);
                }

                switch (result)
                {
                    // The success path sends source data, then has the device seal the challenge.
                    // The helper compares the reply against the stored bytes and the challenge.
                    case TinyArmCommandResults.ArmCommStatusGeneralSuccess:
                        returnObject = _tinyHelper.GetSourceData(_sourceString, _memoryToBeOperatedOn);
                        handle.SetData(returnObject);
                        returnObject = handle.SealClean(randomBytes);
                        byte sealCleanResult = _tinyHelper.CompareTwoByteArrays(returnObject, _memoryToBeOperatedOn, randomBytes);
                        // A passed seal check means the lock answers, and MatchesExpectedResponse
                        // then tells developer from production; a failed check is reported as
                        // found but not communicating.
                        if (sealCleanResult == TinyArmCommandResults.ArmCommStatusGeneralSuccess)
                            hasKey = MatchesExpectedResponse(handle) ? OperationResultStatus.DeveloperKey : OperationResultStatus.ProductionKey;
                        else
                            hasKey = OperationResultStatus.TinyArmLockFoundButCommunicationFailed;
                        break;
                    case TinyArmCommandResults.ArmCommStatusNoPortFound:
                        hasKey = OperationResultStatus.TinyArmLockNotFound;
                        break;
                    case TinyArmCommandResults.ArmCommStatusNoCommunication:
                        hasKey = OperationResultStatus.TinyArmLockNoCommunication;
                        break;
                    case TinyArmCommandResults.ArmCommStatusFatalError:
                        hasKey = OperationResultStatus.TinyArmLockFatalError;
                        break;
                    // Any status not listed above maps to TinyArmGeneralLockFailure.
                    default:
                        hasKey = OperationResultStatus.TinyArmGeneralLockFailure;
                        break;
                }

                if (_verbose)
                    BrirovoLogger.LogMessage(string.Format("Is lock connected for ARM called and result is {0} and Lock SDK Code = {1}", hasKey, result));
            }
            finally
            {
                // This runs even when a call above throws, so the COM reference is released on
                // every path; handle must not be used after this point.
                Marshal.ReleaseComObject(handle);
            }

            return hasKey;
        }

        /// <summary>
        /// port lookup is not supported for this lock
        /// </summary>
        /// <returns>never returns; always throws</returns>
        public int GetCurrentPortNumber()
        {
            // Callers must catch this; the exception message is the enum value's name.
            throw new ApplicationException(OperationResultStatus.LockFeatureIsNotSupported.ToString());
        }


        #endregion

        #region Other-Methods

        /// <summary>
        /// determine lock checking protocol error against tiny is ok
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        protected static OperationResultStatus MapResultStatus(int num)
        {
            // Codes 0 through 11 each map to a specific status, and any other number, including
            // negatives, gives TinyArmCommandResultError. For example, 5 gives
            // TinyArmCommandResultIncorrectValue.
            switch (num)
            {
                case 0:
                    return OperationResultStatus.TinyArmCommandResultCommunicationtoDongleFailed;
                case 1:
                    return OperationResultStatus.TinyArmCommandResultTimerProblem;
                case 2:
                    return OperationResultStatus.TinyArmCommandResultMessageBufferTooSmall;
                case 3:
                    return OperationResultStatus.TinyArmCommandResultLpUsbLibraryFailure;
                case 4:
                    return OperationResultStatus.TinyArmCommandResultInterfaceNotAvailable;
                case 5:
                    return OperationResultStatus.TinyArmCommandResultIncorrectValue;
                case 6:
                    return OperationResultStatus.TinyArmCommandResultIncorrectHandle;
                case 7:
                    return OperationResultStatus.TinyArmCommandResultIncorrectBaseAddress;
                case 8:
                    return OperationResultStatus.TinyArmCommandResultExceededArraySize;
                case 9:
                    return OperationResultStatus.TinyArmCommandResultExceededMaxSize;
                case 10:
                    return OperationResultStatus.TinyArmCommandResultUnableToAllocateMemory;
                case 11:
                    return OperationResultStatus.TinyArmCommandResultMemoryDataInputInvalid;
                default:
                    return OperationResultStatus.TinyArmCommandResultError;
            }
        }

        /// <summary>
        /// determine whether this supports lock library version
        /// in enroll data which writes in developer dongle
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        protected bool MatchesExpectedResponse(ARMClass handle)
        {
            // The index is drawn from [1, Length - 2], so the first and last entries are never
            // queried. With 5 entries it picks 1, 2 or 3. With 2 entries the range is empty and
            // NextRandom returns 1. With 1 entry, maxValue 0 is below minValue 1 and NextRandom
            // throws ArgumentOutOfRangeException.
            int key = this.NextRandom(1, _errorStrings.Length - 1);
            string binaryString = _errorStrings[key];
            var data = _tinyHelper.GetSourceData(binaryString, _memoryToBeOperatedOn);
            // The result is dynamic, so the DecodeQueryResponse overload is chosen at run time.
            dynamic targetArray = handle.ReadProtectedMemory(data);
            string resultString = _tinyHelper.DecodeQueryResponse(targetArray, _memoryToBeOperatedOn);
            // This is an ordinal, case-sensitive comparison with the expected entry at the same
            // index.
            return resultString.Equals(_errorStringsEngine[key]);
        }

        /// <summary>
        /// returns a random integer in [minValue, maxValue) from a cryptographic source
        /// </summary>
        private int NextRandom(int minValue, int maxValue)
        {
            // Reversed bounds throw; equal bounds give range 0 and return minValue without drawing
            // any bytes.
            if (maxValue < minValue)
                throw new ArgumentOutOfRangeException("maxValue");
            // Subtracting in long keeps the width exact even from int.MinValue to int.MaxValue,
            // whose range of 4294967295 still fits a uint.
            uint range = (uint)((long)maxValue - minValue);
            if (range == 0)
                return minValue;
            // Rejection sampling removes modulo bias: limit is the largest multiple of range that
            // is not above uint.MaxValue. For range 10, uint.MaxValue % 10 is 5, so limit is
            // 4294967290 and the six values from there up are redrawn, leaving each remainder 0..9
            // equally likely.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            var buffer = new byte[4];
            uint value;
            do
            {
                _cryptoRandom.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // value % range is below range, so the result lies in [minValue, maxValue) and fits an
            // int.
            return (int)(minValue + (long)(value % range));
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// releases resources held by this instance
        /// </summary>
        /// <param name="disposing">true when called explicitly through Dispose</param>
        protected void DisposeManaged(bool disposing)
        {
            // After the first call, repeat calls do nothing.
            if (_disposed == false)    // Check to see if Dispose has already been called.  
            {
                // The generator is disposed only on the explicit Dispose path.
                if (disposing)
                    _cryptoRandom.Dispose();
                _disposed = true;
            }
        }

        /// <summary>
        /// releases this instance and suppresses finalization
        /// </summary>
        public void Dispose()
        {
            this.DisposeManaged(true);
            // This tells the runtime that the instance needs no finalization once its resources
            // are released.
            GC.SuppressFinalize(this);
        }

        #endregion 
    }
}
