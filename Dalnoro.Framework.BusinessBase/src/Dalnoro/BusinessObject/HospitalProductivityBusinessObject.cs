/*
 * Loads HospitalProductivity rows for a list of ids with one Dapper query on the Entity Framework
 * context's connection. It also overrides the base class's hooks: add and update defer to the
 * base, and remove throws an EntityNotFound operation-result exception for a null entity.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public partial class HospitalProductivityBusinessObject : BaseBusinessObject<HospitalProductivity, int>
    {
        public HospitalProductivityBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        protected override void BeforeAddOrInsert(HospitalProductivity entity)
        {
            base.BeforeAddOrInsert(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(HospitalProductivity entity)
        {
            base.BeforeUpdateOrSaveChanges(entity);
        }

        protected override void BeforeRemoveOrDelete(HospitalProductivity entity)
        {
            if (entity == null)
            {
                throw UtilityMethods.CreateOperationResultException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.EntityNotFound);
            }
        }

        /// <summary>
        /// Returns the rows whose Id is in ids. Ids with no matching row are left out, so the list
        /// can be shorter than ids, and its order need not follow the order of ids. Ids 4, 9 and 12
        /// build WHERE Id IN (4,9,12). An empty list builds Id IN (), which SQL Server rejects.
        /// </summary>
        public List<HospitalProductivity> SearchInDatabaseByIdWithDapper(List<int> ids)
        {
            string idCSV;
            var con = this.Context.Database.Connection as System.Data.SqlClient.SqlConnection;
            {
                idCSV = string.Join(",", ids);
                var sql = "SELECT * FROM [HospitalProductivity] WHERE Id IN (" + idCSV + ")";
                // No parameters are sent, because the ids are already part of the query text. The
                // results are buffered, and the connection remains owned by the context.
                return con.Query<HospitalProductivity>(sql, null, null, true, this.Context.Database.CommandTimeout).ToList();
            }
        }
    }
}
