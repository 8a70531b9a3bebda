using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    ///     Represents a business object for managing user access groups in the Dalnoro system.
    ///     <para>Inherits from <see cref="BaseBusinessObject{TEntity, TIdentifier}" /> with <see cref="global::Dalnoro.Data.UserAccessGroup" /> entity type and int identifier.</para>
    /// </summary>
    public class UserAccessGroupBusinessObject : BaseBusinessObject<UserAccessGroup, int>
    {
        private const string MERGE_USER_ACCESS_GROUP_SP_NAME = "dalnoro_usr_MergeUserAccessGroup";

        /// <summary>
        ///     Initializes a new instance of the <see cref="UserAccessGroupBusinessObject" /> class. Automatically will create an instance of
        ///     <see cref="DalnoroEntities" /> if is <see langword="null" />(or empty).
        /// </summary>
        /// <param name="context">(Optional) An Instance of <see cref="DalnoroEntities" />.</param>
        public UserAccessGroupBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        /// <summary>
        ///     Gets the name of the identifier column.
        /// </summary>
        protected override string IdentifierColumnName => "Id";

        /// <summary>
        ///     Called before adding or inserting a new <see cref="UserAccessGroup" />.
        /// </summary>
        /// <param name="entity">The user access group entity being added.</param>
        protected override void BeforeAddOrInsert(UserAccessGroup entity)
        {
            // Adds run the same preparation as updates, so any rule added to the update hook also
            // applies to new groups.
            BeforeUpdateOrSaveChanges(entity);
        }

        /// <summary>
        ///     Called before updating or saving changes to a <see cref="UserAccessGroup" />.
        /// </summary>
        /// <param name="entity">The user access group entity being updated or saved.</param>
        protected override void BeforeUpdateOrSaveChanges(UserAccessGroup entity)
        {
            // No group-specific preparation happens here; only the base class rules are applied.
            base.BeforeUpdateOrSaveChanges(entity);
        }

        /// <summary>
        ///     Called before deleting an instance of entity of type <typeparamref name="TEntity" /> (or <see cref="UserAccessGroup" />).
        /// </summary>
        /// <param name="entity">The entity to remove.</param>
        /// <exception cref="OperationException">entity is null.</exception>
        protected override void BeforeRemoveOrDelete(UserAccessGroup entity)
        {
            // A null entity is reported as ObjectNotFound rather than as an argument error,
            // matching the other business objects.
            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.ObjectNotFound);
        }

        /// <summary>
        ///     Merges the user access group.
        /// </summary>
        /// <param name="sourceAccessGroupId">The source access group identifier.</param>
        /// <param name="destinationAccessGroupId">The destination access group identifier.</param>
        public void MergeUserAccessGroup(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            // The connection and the ambient transaction both come from the context, so the merge
            // commits or rolls back together with pending work on that context.
            var connection = this.ExternalService;
            {
                // Parameter names are taken from the anonymous object's property names, so
                // renaming these locals changes the names the stored procedure receives.
                connection.Execute(MERGE_USER_ACCESS_GROUP_SP_NAME,
                    (new {sourceAccessGroupId, destinationAccessGroupId }),
                    commandType: CommandType.StoredProcedure,
                    transaction: Context.Database.CurrentTransaction?.UnderlyingTransaction);
            }
        }
    }
}
