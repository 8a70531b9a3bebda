using System;
using ARM;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using ServiceShared.ServiceLayerShared;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;

namespace ServiceShared.Lock.Tiny
{
    /// <summary>
    /// This class provides methods and properties to handle tiny Hardware Lock connectivity
    /// </summary>
    internal class TinyArmLockChecker : ILockChecker, IDisposable
    {
        #region members

        /// <summary>
        /// Private variable to detect if the object is disposed or not
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Random Generator to decide which lock challenge must be generated
        /// </summary>
        private readonly Random _randomGenerator = new Random();

        /// <summary>
        /// This is a tiny turned into object, and it is like a swiss knife for connecting and 
        /// Querying information on the ARM Lock
        /// </summary>
        private readonly TinyArmHelper _tinyArmHelper = new TinyArmHelper();

        /// <summary>
        /// This parameter determines if the log info mode is active or not.
        /// If this parameter is set to true in each operation some important activity in the service is logged.
        /// That is why the parameter is defaulted to fals
        /// </summary>
        private readonly bool _logInfo = false;
        /// <summary>
        /// The aes for encryption and decryption of the communications
        /// </summary>
        private readonly byte[] _aesKey;
        /// <summary>
        /// The length of the Target
        /// </summary>
        private const int Len = 16;
        /// <summary>
        /// string of the userKey that must be used in communication
        /// </summary>
        private readonly string _userKey;
        /// <summary>
        /// string for safe key 1 
        /// </summary>
        private readonly string _safeKey1;
        /// <summary>
        /// string for safe key 2
        /// </summary>
        private readonly string _safeKey2;
        /// <summary>
        /// Array of string as queries that should be sent to lock
        /// </summary>
        private readonly string[] _arrayQuery;
        /// <summary>
        /// Array of strings as response should be send and compare the response
        /// </summary>
        private readonly string[] _arrayResponse;
        /// <summary>
        /// IP address of the arm lock
        /// </summary>
        private readonly string _lockIp;

        #endregion

        #region constructor

        /// <summary>
        /// Sole constructor
        /// </summary>
        /// <param name="lockIp">The ip address of the arm lock</param>
        /// <param name="userKey">User key that should be used in communication</param>
        /// <param name="aesKey">Ases key for encryption/decription of the audio</param>
        /// <param name="safeKey1">Safe key 1</param>
        /// <param name="safeKey2">Safe key 2</param>
        /// <param name="arrayQuery">Array of queires as string</param>
        /// <param name="arrayResponse">Array of expected response as string</param>
        /// <param name="logInfo">
        /// This parameter determines if the log info mode is active or not.
        /// If this parameter is set to true in each operation some important activity in the service is logged.
        /// That is why the parameter is defaulted to fals
        /// </param>
        public TinyArmLockChecker(string lockIp, string userKey, string aesKey, string safeKey1, string safeKey2, string[] arrayQuery, string[] arrayResponse, bool logInfo)
        {
            // This entry is logged before validation, so it appears even when the arguments are
            // then rejected.
            if (logInfo)
                LoggingSystem.LogInfo("TinyArmLockChecker constructor called");
            if (StringMethods.IsNullOrEmpty(lockIp))
                throw new InputParameterValidationException(OperationResultStatus.Rns_InvalidParameterForLock_6500);
            if (StringMethods.IsNullOrEmpty(safeKey1))
                throw new InputParameterValidationException(OperationResultStatus.Rns_AlarmPanelSafeKey1MalFunction_6518);
            if (StringMethods.IsNullOrEmpty(safeKey2))
                throw new InputParameterValidationException(OperationResultStatus.Rns_AlarmPanelSafeKey2MalFunction_6519);
            if (StringMethods.IsNullOrEmpty(userKey))
                throw new InputParameterValidationException(OperationResultStatus.Rns_AlarmPanelUserKeyMalFunction_6517);
            // Queries and responses are paired by index, so both arrays must be non-empty and of
            // equal length.
            if (arrayQuery == null || arrayQuery.Length == 0 || arrayResponse == null || arrayResponse.Length == 0 || arrayResponse.Length != arrayQuery.Length)
                throw new InputParameterValidationException(OperationResultStatus.NotSupportedLockType_6504);
            if (StringMethods.IsNullOrEmpty(userKey))
                throw new InputParameterValidationException(OperationResultStatus.Rns_AlarmPanelUserKeyMalFunction_6517);

            _arrayQuery = arrayQuery;
            _arrayResponse = arrayResponse;
            _userKey = userKey;
            // The key bytes come from the system default code page, so the same key string can
            // produce different bytes on machines with different code pages.
            _aesKey = System.Text.Encoding.Default.GetBytes(aesKey);
            _safeKey1 = safeKey1;
            _safeKey2 = safeKey2;
            _lockIp = lockIp;
            _logInfo = logInfo;
        }

        #endregion

        #region interface derivations

        /// <summary>
        /// Check if the security lock is connected and is ready
        /// </summary>
        /// <returns>OperationResultStatus</returns>
        public OperationResultStatus IsLockConnected()
        {
            // The result starts as Failed_1 and keeps that value if the lock reports an ARM error
            // code other than 100.
            var result = OperationResultStatus.Failed_1;
            var armClass = new ARMClass();
            try
            {
                // These random bytes are passed to GetARMErrorCode and also to GenerateErrorCode,
                // which reads the reply against them, so each check uses a new value.
                byte[] arrayError = new byte[Len];
                for (var i = 0; i < Len; i++)
                    arrayError[i] = (byte)_randomGenerator.Next(255);
                byte checkAuthenticateResult = 0;
                object ipAuthentModel = new object();
                // Authentication is retried with a new random value until the result is one of 1,
                // 101, 106, 113 or 120. No retry limit exists, so any other result makes this loop
                // continue.
                while (checkAuthenticateResult != 1 &&
                    checkAuthenticateResult != 101 &&
                    checkAuthenticateResult != 106 &&
                    checkAuthenticateResult != 113 &&
                    checkAuthenticateResult != 120)
                {
                    var rand = (uint)_randomGenerator.Next();
                    ipAuthentModel = armClass.NetAuthenticate(_lockIp, rand);
                    checkAuthenticateResult = _tinyArmHelper.CheckAuthenticate(ipAuthentModel, rand);
                }

                switch (checkAuthenticateResult)
                {
                    // Only result 1 goes on to the user key, the ARM error code and the query
                    // challenge.
                    case 1:
                        {
                            ipAuthentModel = _tinyArmHelper.CreateUserKey(_userKey, _aesKey);
                            armClass.FindNetARM(ipAuthentModel);
                            ipAuthentModel = armClass.GetARMErrorCode(arrayError);
                            var armErrorCode = _tinyArmHelper.GenerateErrorCode(ipAuthentModel, _aesKey, arrayError);
                            // Code 100 is the only ARM error code that leads on to the query
                            // challenge.
                            if (armErrorCode == 100)
                            {
                                result = SendQuery(armClass) ? OperationResultStatus.Success_0 : OperationResultStatus.InvalidTinyLockConnection_6516;
                                break;
                            }
                            result = OperationResultStatus.Failed_1;
                            break;
                        }
                    // Result 120, which ends the loop, has no case of its own and falls to the
                    // default below, so it maps to the same status as 101.
                    case 101:
                        result = OperationResultStatus.Rns_ServerNotBroadcastingErrorMode_6505;
                        break;
                    case 106:
                        result = OperationResultStatus.InvalidTinyLockConnection_6521;
                        break;
                    case 113:
                        result = OperationResultStatus.InvalidTinyLockConnection_6521;
                        break;
                    default:
                        result = OperationResultStatus.Rns_ServerNotBroadcastingErrorMode_6505;
                        break;
                }
                if (_logInfo)
                    LoggingSystem.LogInfo(string.Format(@"Is lock connected for ARM called and result is {0} and Lock SDK Code = {1}", result, checkAuthenticateResult));

            }
            finally
            {
                // The COM object is released in the finally block, so it is released even when
                // authentication or the query throws.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(armClass);
            }
            return result;
        }

        /// <summary>
        /// Port number is not supported for this lock type
        /// </summary>
        public int GetCurrentPortNumber()
        {
            throw new InputParameterValidationException(OperationResultStatus.InvalidOperation_28);
        }

        /// <summary>
        /// The method used to convert Software error codes to  our OperationResultStatus error codes.
        /// </summary>
        /// <param name="code">Software error code</param>
        protected static OperationResultStatus TranslateToOperationResult(int code)
        {
            // Codes 1 to 12 map to specific statuses; any other code, 0 included, maps to
            // Success_0.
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
        /// This method send one of the query randomly to tiny
        /// </summary>
        /// <param name="armClass">The ARM lock instance</param>
        /// <returns>True if the response is as expected</returns>
        protected bool SendQuery(ARMClass armClass)
        {
            // The index chosen here is used for both arrays, which the constructor keeps at equal
            // length.
            var i = _randomGenerator.Next(0, _arrayQuery.Length - 1);
            var strPquery = _arrayQuery[i];

            var result = _tinyArmHelper.EncodeQueryRequest(strPquery, _aesKey);
            var strResponse = armClass.GetARMQuery(result);
            string decodeResponse = _tinyArmHelper.DecodeQueryResponse(strResponse, _aesKey);
            // The decoded response is compared as an exact, case-sensitive string with the
            // response stored at the same index.
            return decodeResponse == _arrayResponse[i];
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
        ~TinyArmLockChecker()
        {
            // DON’T CALL OR DISPOSE ANY OTHER OBJECT IN DESTRUCTOR
            Dispose(false);
        }

        #endregion

        #endregion
    }
}
