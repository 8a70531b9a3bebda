namespace ServiceShared.Lock
{
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// The lock info.
    /// </summary>
    public class LockInfo
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LockInfo"/> class.
        /// </summary>
        /// <param name="lockType">
        /// The lock type.
        /// </param>
        /// <param name="lockIp">
        /// The lock ip.
        /// </param>
        /// <param name="lockTimerActive">
        /// The lock timer active.
        /// </param>
        /// <param name="lockTimerInterval">
        /// The lock timer interval.
        /// </param>
        /// <param name="safeNetApplicationId">
        /// The safe net application id.
        /// </param>
        /// <param name="setupRegistedSerialNumber">
        /// The setup registed.
        /// </param>
        /// <param name="applicationSerialNumber">
        /// The application serial number.
        /// </param>
        /// <param name="logInfo">
        /// The log info.
        /// </param>
        public LockInfo(
            LockTypeEnumeration lockType, 
            string lockIp, 
            bool lockTimerActive, 
            int lockTimerInterval, 
            ushort safeNetApplicationId, 
            long setupRegistedSerialNumber, 
            int applicationSerialNumber, 
            bool logInfo)
        {
            // All values are fixed when the object is built except LogInfo, whose setter is
            // public, so it can be switched afterwards.
            this.LockType = lockType;
            this.LockIp = lockIp;
            this.LockTimerActive = lockTimerActive;
            this.LockTimerInterval = lockTimerInterval;
            // SafeNetApplicationId is read only for SafeNet locks, SetupRegistedSerialNumber only
            // for Arm locks, and ApplicationSerialNumber only for GateKeeper locks.
            this.SafeNetApplicationId = safeNetApplicationId;
            this.SetupRegistedSerialNumber = setupRegistedSerialNumber;
            this.ApplicationSerialNumber = applicationSerialNumber;
            this.LogInfo = logInfo;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the lock type.
        /// </summary>
        public LockTypeEnumeration LockType { get; private set; }

        /// <summary>
        /// Gets or sets the lock ip.
        /// </summary>
        public string LockIp { get; private set; }

        /// <summary>
        /// Gets or sets the lock timer active.
        /// </summary>
        public bool LockTimerActive { get; private set; }

        /// <summary>
        /// Gets or sets the lock timer interval.
        /// </summary>
        public int LockTimerInterval { get; private set; }

        /// <summary>
        /// Gets or sets the safe net application id.
        /// </summary>
        public ushort SafeNetApplicationId { get; private set; }

        /// <summary>
        /// Gets or sets the setup registed serial number.
        /// </summary>
        public long SetupRegistedSerialNumber { get; private set; }

        /// <summary>
        /// Gets or sets the application serial number.
        /// </summary>
        public int ApplicationSerialNumber { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether log info.
        /// </summary>
        public bool LogInfo { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            // The text lists type, address, SafeNet id and both serial numbers regardless of lock
            // type; timer settings and LogInfo are left out.
            return string.Format("LockType: {0}--- LockIp: {1}---- AppId: {2}----", this.LockType, this.LockIp, this.SafeNetApplicationId) +
                string.Format("SetupRegistedSerialNumber:{0}----ApplicationSerialNumber:{1}",
                    this.SetupRegistedSerialNumber, 
                    this.ApplicationSerialNumber);
        }

        #endregion
    }
}
