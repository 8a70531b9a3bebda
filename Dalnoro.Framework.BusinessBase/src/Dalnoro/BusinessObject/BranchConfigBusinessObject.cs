/*
 * Branch configuration records handled through the shared base business object, with identifiers
 * taken from the BranchCode column. Adds and updates both run the same SingletonHolder45 hook with
 * this object and the entity, while removing a null entity raises a service exception.
 */
using Dalnoro.SharedConcepts;

using System.Data.Entity.Validation;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.Data;
using System.Data.Entity;
using Dalnoro.ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared;
using Dapper;
using System.Data.SqlClient;
using App.Holders;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class BranchConfigBusinessObject : BaseBusinessObject<BranchConfig, int>
    {
        public BranchConfigBusinessObject(DalnoroEntities context)
            : base(context)
        { }

        protected override string IdentifierColumnName
        {
            get
            {
                // Column name handed to the base class as the record identifier.
                return "BranchCode";
            }
        }

        protected override void BeforeAddOrInsert(BranchConfig entity)
        {
            SingletonHolder45.BeforeBranchConfigOperationable(this, entity);
        }

        /// <summary>
        /// Calls the same hook as inserts, so added and updated entities pass one shared step.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(BranchConfig entity)
        {
            SingletonHolder45.BeforeBranchConfigOperationable(this, entity);
        }

        protected override void BeforeRemoveOrDelete(BranchConfig entity)
        {
            // A non-null entity is let through with no further work.
            if (entity == null)
                throw SelfHolder129.CreateServiceException((DalnoroDefinitions.OperationResultStatus)EmbeddedDataReader.ReadInt32(8552));
        }
    }
}
