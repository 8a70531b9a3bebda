/*
 * Holds the two Entity Framework contexts a Self component works on, together with the shared
 * parameters. Each context is handed out through properties that first set its command timeout to
 * one of three levels, read from configuration at construction. Because every getter writes the
 * timeout onto the same context object, the latest getter call decides the timeout for each later
 * query on that context, whatever reference the caller already holds. Derived components pass
 * these same contexts to other components they create. Disposal only marks the component as done
 * and leaves the contexts open for their owner.
 */
using System;
using ServiceShared;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfBaseComponent : IDisposable
    {
        protected SelfEntities _selfDatabaseEntities;
        protected DalnoroEntities _dalnoroDatabaseEntities;

        public int CommandTimeoutNormal { get; private set; }
        public int CommandTimeoutForLongOperation { get; private set; }
        public int CommandTimeoutForVeryLongOperation { get; private set; }
        public SharedParameters SharedParameter { get; private set; }

        /// <summary>
        /// Leaves both context fields null and the timeout properties at zero, and those properties
        /// have private setters. A derived class using this constructor must assign the protected
        /// fields itself before any context property is read; otherwise the getters throw a
        /// NullReferenceException.
        /// </summary>
        protected SelfBaseComponent()
        {
        }

        public SelfBaseComponent(SelfEntities selfEntities, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
        {
            _selfDatabaseEntities = selfEntities;
            _dalnoroDatabaseEntities = dalnoroEntities;
            SharedParameter = sharedParameter;
            SetCommandTimeout();
        }

        /// <summary>
        /// Copies the three timeouts from DalnoroSettingAndConfigurationManager once; later configuration changes
        /// do not reach an existing component.
        /// </summary>
        private void SetCommandTimeout()
        {
            CommandTimeoutNormal = DalnoroSettingAndConfigurationManager.CommandTimeout;
            CommandTimeoutForLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForLongOperation;
            CommandTimeoutForVeryLongOperation = DalnoroSettingAndConfigurationManager.CommandTimeoutForVeryLongOperation;
        }

        public SelfEntities SelfDatabaseEntities
        {
            get
            {                
                // The timeout is set on every read because an earlier long or very long getter may
                // have left the shared context at a longer timeout.
                _selfDatabaseEntities.Database.CommandTimeout = CommandTimeoutNormal;
                return _selfDatabaseEntities;
            }
        }

        public SelfEntities SelfDatabaseEntitiesForLongOperation
        {
            get
            {
                _selfDatabaseEntities.Database.CommandTimeout = CommandTimeoutForLongOperation;
                return _selfDatabaseEntities;
            }
        }

        public SelfEntities SelfDatabaseEntitiesForVeryLongOperation
        {
            get
            {
                _selfDatabaseEntities.Database.CommandTimeout = CommandTimeoutForVeryLongOperation;
                return _selfDatabaseEntities;
            }
        }

        public DalnoroEntities DalnoroDatabaseEntities
        {
            get
            {                
                _dalnoroDatabaseEntities.Database.CommandTimeout = CommandTimeoutNormal;
                return _dalnoroDatabaseEntities;
            }
        }

        public DalnoroEntities DalnoroDatabaseEntitiesForLongOperation
        {
            get
            {
                _dalnoroDatabaseEntities.Database.CommandTimeout = CommandTimeoutForLongOperation;
                return _dalnoroDatabaseEntities;
            }
        }

        public DalnoroEntities DalnoroDatabaseEntitiesForVeryLongOperation
        {
            get
            {
                _dalnoroDatabaseEntities.Database.CommandTimeout = CommandTimeoutForVeryLongOperation;
                return _dalnoroDatabaseEntities;
            }
        }

        public ObjectStateManager SelfStateManager
        {
            get
            {
                // Goes through SelfDatabaseEntities, so reading this state manager also resets the
                // Self context to the normal timeout.
                return ((IObjectContextAdapter)SelfDatabaseEntities).ObjectContext.ObjectStateManager;
            }
        }

        public ObjectStateManager DalnoroStateManager
        {
            get
            {
                // Reading this also resets the Dalnoro context timeout to the normal value.
                return ((IObjectContextAdapter)DalnoroDatabaseEntities).ObjectContext.ObjectStateManager;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed = false;
        /// <summary>
        /// Only sets the flag and disposes neither context. A nested component built on the same
        /// contexts can therefore be disposed in a using block without closing them for the
        /// component that created it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
    }
}
