using System;
using System.Data.SqlClient;
using Dalnoro.Business.Workflow.EntityComponents;
using ServiceShared;
using ServiceShared.CacheManagment;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Base for business components: each instance copies the database command timeouts and, when
    /// built with shared parameters, checks them against the running application.
    /// </summary>
    public class SharedBaseComponent : IDisposable
    {

        public SharedBaseComponent()
        {
            CommandTimeoutNormal = DalnoroSettingAndConfigurationManager.CommandTimeout;
            CommandTimeoutForLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForLongOperation;
            CommandTimeoutForVeryLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForVeryLongOperation;
        }
        /// <summary>
        /// Fails fast on a null argument, and throws SharedParametersViolated when an application
        /// is given that differs from the current one; a null Application skips that check.
        /// </summary>
        public SharedBaseComponent(SharedParameters currentCallSharedParameter)
        {
            CommandTimeoutNormal = DalnoroSettingAndConfigurationManager.CommandTimeout;
            CommandTimeoutForLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForLongOperation;
            CommandTimeoutForVeryLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForVeryLongOperation;

            if (currentCallSharedParameter == null)
                throw new ArgumentNullException("currentCallSharedParameter", "Shared parameter is required");

            SharedParameter = currentCallSharedParameter;

            // The value is cast to Enum so Equals compares it with the enum returned by
            // GetCurrentApplication.
            if (SharedParameter.ApplicationType.HasValue && !SharedMethods.GetCurrentApplication().Equals((Enum)SharedParameter.ApplicationType.Value))
                throw new InputParameterValidationException(OperationResultStatus.SharedParametersViolated);
        }

        #region Properties
        /// <summary>
        /// Wait time for short commands against database, you should use this wait time always
        /// </summary>
        public int CommandTimeoutNormal { get; private set; }

        /// <summary>
        /// Wait time for long commands against database, you should use this wait time sometimes
        /// </summary>
        public int CommandTimeoutForLongOperation { get; private set; }

        /// <summary>
        /// Wait time for very long commands against database, you should use this wait time very rare
        /// </summary>
        public int CommandTimeoutForVeryLongOperation { get; private set; }

        /// <summary>
        /// Shared parameters, 
        /// </summary>
        public SharedParameters SharedParameter { get; private set; }
        #endregion

        /// <summary>
        /// A new connection to the Dalnoro store (the DalnoroEntities connection string), for the
        /// business objects that work on SqlConnection; the component that asks for it owns it.
        /// </summary>
        protected SqlConnection GetConnection()
        {
            return GConnection.ConnectionString();
        }

        #region Dispose
        /// <summary>
        /// Whether derived cleanup runs is decided by the DisposeSharedObjectsEnabled setting, not
        /// by the caller.
        /// </summary>
        public void Dispose()
        {
            Dispose(DalnoroSettings.DisposeSharedObjectsEnabled);

            GC.SuppressFinalize(this);
        }
        private bool _disposed;
        /// <summary>
        /// The flag makes repeated Dispose calls return early, so overrides should check it before
        /// releasing anything.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            _disposed = true;

        }
        #endregion

    }
}
