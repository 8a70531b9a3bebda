/*
 * Gives DailyWork records, keyed on Id, the shared base business object behaviour. Adding and
 * updating first fill the shared model properties, and removing rejects a null entity. Keyed
 * lookups skip the entity context and call a stored procedure through Dapper.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class DailyWorkBusinessObject : BaseBusinessObject<DailyWork, int>
    {
        private const string DailyWorkSelectByKeyProcedureName = "dalnoro_dw_SelectByKey";

        public DailyWorkBusinessObject(DalnoroEntities context)
            : base(context)
        { }

        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        protected override void BeforeAddOrInsert(DailyWork entity)
        {
            AddSharedPropertiesForModels(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges(DailyWork entity)
        {
            AddSharedPropertiesForModels(this, entity);
        }

        /// <summary>
        /// A null entity means no record matched the key, so the removal stops with a NullParameter
        /// status.
        /// </summary>
        protected override void BeforeRemoveOrDelete(DailyWork entity)
        {
            if (entity == null)
                throw EntityNotFoundByKeyException(OperationResultStatus.NullParameter);
        }

        public List<DailyWorkSelectByKeyResult> GetDailyWorkByKey(string condition)
        {
            // Each call opens its own connection from the external service's connection string.
            // Dapper's positional arguments are: no transaction, TransactionIsInactive as the
            // buffered flag and ExecutionTime as the command timeout. The condition goes in as the
            // procedure's Condition parameter.
            using (var connection = new SqlConnection(this.ExternalService.ConnectionString))
            {
                return connection.Query<DailyWorkSelectByKeyResult>(DailyWorkSelectByKeyProcedureName,
                    new { Condition = condition }, null, this.TransactionIsInactive, this.ExecutionTime, CommandType.StoredProcedure).ToList();
            }
        }
    }
}
