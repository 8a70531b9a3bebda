namespace ServiceShared.Lock
{
    using System;

    using ArmLockChecking;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    using ServiceShared.HelperAndUtilities;
    using ServiceShared.ServiceLayerShared;

    /// <summary>
    /// The lock check wrapper.
    /// </summary>
    public class LockCheckWrapper : IDisposable
    {
        #region Fields

        /// <summary>
        ///     The dongle check.
        /// </summary>
        private readonly ILockChecker dongleCheck;

        /// <summary>
        ///     backing field for Disposed property
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     the last result of security check
        /// </summary>
        private OperationResultStatus lastDongleresult = OperationResultStatus.SafeNetCommunication;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LockCheckWrapper"/> class.
        /// </summary>
        /// <param name="lockInfo">
        /// lock info
        /// </param>
        /// <exception cref="InputParameterValidationException">
        /// throws if specified lock info is unknown
        /// </exception>
        public LockCheckWrapper(LockInfo lockInfo)
        {
            // The lock type decides which checker is built and which LockInfo fields it reads;
            // fields for the other types are ignored.
            switch (lockInfo.LockType)
            {
                case LockTypeEnumeration.SafeNet:
                    // SafeNet checking uses the application id, the shared query/response set and
                    // the lock address.
                    this.dongleCheck = new SafeNetLockChecker(
                        lockInfo.SafeNetApplicationId, 
                        ServiceConstants.SafeNetQueryResponses, 
                        lockInfo.LockIp);
                    break;
                case LockTypeEnumeration.LockArm:
                    // Arm checking uses the registered setup serial number, the fixed key material
                    // and the request/response arrays, plus the lock address.
                    this.dongleCheck = new ArmLockChecker(
                        lockInfo.SetupRegistedSerialNumber, 
                        "LOCK_ARM_KEY_PLACEHOLDER", 
                        "LOCK_ARM_IV_PLACEHOLDER", 
                        "LOCK_ARM_SECRET_1_PLACEHOLDER", 
                        "LOCK_ARM_SECRET_2_PLACEHOLDER", 
                        ServiceConstants.LockArmArrayRequest, 
                        ServiceConstants.LockArmArrayResponse, 
                        lockInfo.LockIp);
                    break;

                case LockTypeEnumeration.GateKeeper:
                    // GateKeeper checking needs only the application serial number and the lock
                    // address.
                    this.dongleCheck = new LockConnectionChecker(lockInfo.ApplicationSerialNumber, lockInfo.LockIp);
                    break;
                default:
                    // Any other value, including an undefined enum value, is rejected as invalid
                    // input, so a constructed wrapper always has a checker.
                    throw new InputParameterValidationException(new[] { OperationResultStatus.Unknown });
            }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// The is lock connected force check.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool IsLockConnectedForceCheck()
        {
            // This queries the dongle and replaces the stored result before reading it, unlike
            // IsLockConnectedWithLastStatus, which only reads the stored result.
            this.CheckSecurityKey();
            return this.IsLockConnectedWithLastStatus();
        }

        /// <summary>
        /// The is lock connected with last status.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool IsLockConnectedWithLastStatus()
        {
            // Only Successful counts as connected; before any check the stored value is
            // SafeNetCommunication, so this returns false until a check succeeds.
            return this.lastDongleresult == OperationResultStatus.Successful;
        }

        /// <summary>
        /// The get last check result.
        /// </summary>
        /// <returns>
        /// The <see cref="OperationResultStatus"/>.
        /// </returns>
        public OperationResultStatus GetLastCheckResult()
        {
            return this.lastDongleresult;
        }

        #endregion
        #region Methods

        /// <summary>
        ///     The check security key.
        /// </summary>
        private void CheckSecurityKey()
        {
            // The checker's result overwrites the previous one whatever it is, so a failed check
            // clears an earlier success.
            this.lastDongleresult = this.dongleCheck.IsLockConnected();
        }

        #endregion

        #region Implemented Interfaces

        #region IDisposable

        /// <summary>
        ///     releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // A repeated Dispose call returns here, so the body runs at most once.
            if (this.disposed)
            {
                return;
            }

            // Only the flag is set; the checker is not disposed or released here.
            this.disposed = true;
        }

        #endregion

        #endregion
    }
}
