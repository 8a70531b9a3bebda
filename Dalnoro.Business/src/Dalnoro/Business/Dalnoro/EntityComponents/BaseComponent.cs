/*
 * Wraps a caller-supplied DalnoroEntities context together with the caller's SharedParameters, so
 * derived components can reach the database and the user serial. Three command timeouts are copied
 * from DalnoroSettingAndConfigurationManager once, in the constructor. Each context accessor
 * writes one of those timeouts onto the same shared context before returning it. The value last
 * set stays in force for every later query until another accessor is read.
 */
using System;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared;
using System.Data.Entity.Core.Objects;
using System.Transactions;
using System.Data.Entity.Validation;
using System.Data.Entity.Core;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Security.Principal;



namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class BaseComponent : IDisposable
    {

        #region CommandTimeOut
        private int commandTimeout;
        public int CommandTimeoutNormal
        {
            get { return commandTimeout; }
            private set { this.commandTimeout = value; }
        }

        private int commandTimeoutForLongOperation;
        public int CommandTimeoutForLongOperation
        {
            get { return commandTimeoutForLongOperation; }
            private set { this.commandTimeoutForLongOperation = value; }
        }

        private int commandTimeoutForVeryLongOperation;
        public int CommandTimeoutForVeryLongOperation
        {
            get { return commandTimeoutForVeryLongOperation; }
            private set { this.commandTimeoutForVeryLongOperation = value; }
        }


        #endregion



        private SharedParameters sharedParameter;
        public SharedParameters SharedParameter
        {
            get { return sharedParameter; }
            private set { this.sharedParameter = value; }
        }

       

        /// <summary>
        /// Copies the configured values into the private setters, so later configuration changes do
        /// not reach an existing component.
        /// </summary>
        private void SetCommandTimeOut()
        {
            this.CommandTimeoutForLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForLongOperation;
            this.CommandTimeoutForVeryLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForVeryLongOperation;
            this.CommandTimeoutNormal = DalnoroSettingAndConfigurationManager.CommandTimeout;
        }

        /// <summary>
        /// Keeps the caller's context and shared parameters; the timeouts are read once here.
        /// </summary>
        public BaseComponent(DalnoroEntities database, SharedParameters sharedParameter)
        {
            _databaseEntities = database;
            SharedParameter = sharedParameter;
            SetCommandTimeOut();
        }

        /// <summary>
        /// The context handed on to the components a component creates; read with the normal timeout.
        /// </summary>
        public DalnoroEntities Database
        {
            get { return DatabaseEntities; }
        }

        /// <summary>
        /// The calling user's serial from the shared parameters; null when no user is known.
        /// </summary>
        public Guid? UserId
        {
            get { return SharedParameter == null ? null : SharedParameter.UserSerial; }
        }

        /// <summary>
        /// The one context every accessor returns; it is not created here, and a null passed to the
        /// constructor surfaces as a NullReferenceException when any accessor sets its timeout.
        /// </summary>
        protected DalnoroEntities _databaseEntities;

        public DalnoroEntities DatabaseEntities
        {
            get
            {
                // Set on every read, so taking this property after
                // DatabaseEntitiesForLongOperation drops the context back to the normal timeout.
                _databaseEntities.Database.CommandTimeout = CommandTimeoutNormal;//timeout for standard operation
                return _databaseEntities;
            }
        }
        public DalnoroEntities DatabaseEntitiesForLongOperation
        {
            get
            {
                // The long value stays on the shared context, so queries made afterwards through
                // _databaseEntities directly keep it until another accessor resets it.
                _databaseEntities.Database.CommandTimeout = CommandTimeoutForLongOperation;
                return _databaseEntities;
            }
        }

        public DalnoroEntities DatabaseEntitiesForVeryLongOperation
        {
            get
            {
                _databaseEntities.Database.CommandTimeout = CommandTimeoutForVeryLongOperation;
                return _databaseEntities;
            }
        }

        public ObjectStateManager StateManager
        {
            get
            {
                // Goes through DatabaseEntities, so reading the state manager also resets the
                // command timeout to the normal value.
                return ((IObjectContextAdapter)DatabaseEntities).ObjectContext.ObjectStateManager;
            }
        }

        #region Object Creation and Disposing

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        bool _disposed = false;
        /// <summary>
        /// Only records the first call in _disposed; the context passed to the constructor is not
        /// disposed here, so its lifetime stays with the caller.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion
    }
}
