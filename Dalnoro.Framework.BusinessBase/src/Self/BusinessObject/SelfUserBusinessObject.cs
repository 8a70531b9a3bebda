/*
 * Business object for users keyed by UserId. It validates a user before insert and before update,
 * and it rejects a null user before delete. It can also add one application flag to many users in
 * a single statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Helpers;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    public partial class SelfUserBusinessObject : BaseBusinessObject<SelfUser, int>
    {
        /// <summary>
        /// The |= is a bitwise OR assignment, so the application bit is added to UAA and the bits
        /// already set are kept. Running it again for the same users changes nothing more.
        /// </summary>
        const string SetApplicationForUserSql = @"
 UPDATE [dbo].[Users] SET			
		[UAA] |= @ApplicationId	
 WHERE UserId IN ({0}) ;		";

        public SelfUserBusinessObject(SelfEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return @"UserId"; }
        }

        protected override void BeforeAddOrInsert(SelfUser entity)
        {
            // Inserts run the same validation call as updates, so both paths apply one set of
            // checks.
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges(SelfUser entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeRemoveOrDelete(SelfUser entity)
        {
            // Only a null entity is rejected before removal, with an exception that carries the
            // Undefined status.
            if (entity == null)
            {
                throw UtilityMethods.CreateOperationResultException(OperationResultStatus.Undefined);
            }
        }


        public void SetApplicationForUser(List<Guid> userIds, ApplicationEnum applicationId)
        {
            // The ids are quoted and joined into the IN list of the statement text, for example "'a', 'b'". An
            // empty list gives "IN ()", which SQL Server rejects.
            var userIdList = string.Join(", ", userIds.Select(t => "'" + t.ToString() + "'"));

            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The ids go into the text through string.Format, while the application id travels
                // as a Dapper parameter. The cast gives the enum's integer value for the OR.
                connection.Execute(string.Format(SetApplicationForUserSql, userIdList),
                                   new
                                       {
                                           ApplicationId = (int) applicationId
                                       }, commandType: CommandType.Text, commandTimeout: Context.Database.CommandTimeout);
            }
        }
    }
}
