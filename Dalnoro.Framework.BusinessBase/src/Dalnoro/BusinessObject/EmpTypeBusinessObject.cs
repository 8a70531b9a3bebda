/*
 * Manages EmpType records through the shared base business object. On add or update, the entity's
 * strings are trimmed and then validated, and removing a null entity is rejected. A separate
 * Dapper query fetches EmpTypes rows for a list of EmpType_No values.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// این کلاس کسب و کار مربوط به مدیریت طبقه شغلی می باشد
    /// </summary>
    public partial class EmpTypeBusinessObject : BaseBusinessObject<EmpType, int>
    {

        public EmpTypeBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName => "EmpType_No";

        protected override void BeforeAddOrInsert(EmpType entity)
        {
            // Trimming runs before validation, so the errors are gathered from the trimmed values.
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }
        protected override void BeforeUpdateOrSaveChanges(EmpType entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeRemoveOrDelete(EmpType entity)
        {
            if (entity == null)
            {
                // A null entity is reported as EntityNotFound instead of going on to the removal.
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }
        }
        public List<EmpType> SearchInDatabaseWithDapper(List<int> empTypes)
        {
            using (var conn = new SqlConnection(this.Context.Database.Connection.ConnectionString))
            {
                // The numbers are joined with commas into the IN list; for example 3 and 7 give IN
                // (3,7).
                var querySearchString = string.Join(",", empTypes);
                // Buffered is false, so Dapper streams the rows, and ToList has to run inside the
                // using block while the connection is still open.
                return conn.Query<EmpType>($"SELECT * FROM [EmpTypes] e WHERE e.[EmpType_No] IN ({querySearchString})", null, null, false, this.Context.Database.CommandTimeout, null).ToList();
            }
        }

    }
}
