using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SyleNo.Common.NetFramework;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Reads and writes user profiles, and looks them up by LIKE patterns built from employee,
    /// application and key.
    /// </summary>
    public class UserProfileBusinessObject : BaseBusinessObject<UserProfile, int>
    {
        /// <summary>
        /// Produces a LIKE pattern with wildcards between the parts. For example "E1", "App" and
        /// "Theme" become "E1%App%Theme".
        /// </summary>
        private const string SQL_LIKE_QUERY_FORMAT = "{0}%{1}%{2}";
        private const string USER_PROFILE_BY_KEY_SP_NAME = "dalnoro_usr_SelectUserProfileByKey";
        /// <summary>
        ///     Initializes a new instance of the <see cref="UserProfileBusinessObject" /> class. Automatically will create an instance of
        ///     <see cref="DalnoroEntities" /> if is <see langword="null" />(or empty).
        /// </summary>
        /// <param name="context">(Optional) An Instance of <see cref="DalnoroEntities" />.</param>
        public UserProfileBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        /// <summary>
        ///     Gets the name of the identifier column.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        /// <summary>
        ///     Called before adding or inserting a new <see cref="UserProfile" />.
        /// </summary>
        /// <param name="entity">The user profile entity being added.</param>
        protected override void BeforeAddOrInsert(UserProfile entity)
        {
            // The profile's employee number is filled from the current session only when it is
            // null or empty, so a value already set is kept.
            entity.SetIfNullOrEmpty(UserSessionContext.EmpNo);
        }

        /// <summary>
        ///     Called before updating or saving changes to a <see cref="UserProfile" />.
        /// </summary>
        /// <param name="entity">The user profile entity being updated or saved.</param>
        protected override void BeforeUpdateOrSaveChanges(UserProfile entity)
        {
            // Updates apply the same rule, so saving never overwrites an employee number that is
            // already set.
            entity.SetIfNullOrEmpty(UserSessionContext.EmpNo);
        }

        /// <summary>
        ///     Called before deleting an instance of entity of type <typeparamref name="TEntity" /> (or <see cref="UserProfile" />).
        /// </summary>
        /// <param name="entity">The entity to remove.</param>
        /// <exception cref="OperationException">entity is null.</exception>
        protected override void BeforeRemoveOrDelete(UserProfile entity)
        {
            // A null entity is reported as ObjectNotFound rather than as an argument error.
            if (entity == null)
                throw UserExceptions.NullOrEmptyInput(OperationResultStatus.ObjectNotFound);
        }
        /// <summary>
        /// Gets the user profile by key.
        /// </summary>
        /// <param name="entities">The entities.</param>
        /// <returns></returns>
        public List<UserProfile> GetUserProfileByKey(List<UserProfile> entities)
        {
            const string sqlFields = ",";
            // Each profile becomes one pattern, and the patterns are joined with commas into a
            // single condition string. A part that contains a comma or a wildcard changes how the
            // list reads. An empty list yields an empty condition.
            var keys = string.Join(sqlFields, entities.Select(entity => string.Format(SQL_LIKE_QUERY_FORMAT, entity.Emp_No, entity.ApplicationName, entity.Key)));
            return this.GetUserProfileByKey(keys);
        }
        /// <summary>
        /// Gets the user profile by key.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        public List<UserProfile> GetUserProfileByKey(string condition)
        {
            using (var connection = this.Context.GetSqlConnection())
            {

                // The whole condition string is passed as one parameter, and the stored procedure
                // interprets it.
                return connection.Query<UserProfile>
                           (sql: USER_PROFILE_BY_KEY_SP_NAME, param: new { condition }, transaction: this.Context.Transaction, commandType: CommandType.StoredProcedure)
                           .ToList();
            }
        }
    }
}
