/*
 * Reads Calen rows for a list of branch codes over a span of Persian months, and overrides the
 * base class's add, update and remove hooks. The add and update hooks only defer to the base. The
 * remove hook rejects a null entity with an EntityNotFound operation-result exception. The
 * interval search skips the Entity Framework query path and runs SQL through Dapper on the
 * context's own connection, using the context's command timeout.
 */
using Dapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.EntityFrameworkBase;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class CalenBusinessObject : BaseBusinessObject<Calen, int>
    {
        public CalenBusinessObject(DalnoroEntities context)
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

        protected override void BeforeAddOrInsert(Calen entity)
        {
            base.BeforeAddOrInsert(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(Calen entity)
        {
            base.BeforeUpdateOrSaveChanges(entity);
        }

        protected override void BeforeRemoveOrDelete(Calen entity)
        {
            if (entity == null)
            {
                throw UtilityMethods.CreateOperationResultException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.EntityNotFound);
            }
        }

        /// <summary>
        /// Only the year and month of each date count, so the whole start month and the whole end
        /// month are included. branchCodes needs at least one code, because an empty list leaves
        /// the IN list empty and SQL Server rejects that.
        /// </summary>
        public List<Calen> SearchInCalenInIntervalWithDapper(List<int> branchCodes, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            var con = this.Context.Database.Connection as System.Data.SqlClient.SqlConnection;
            {
                var branchCommaSeperated = string.Join(",", branchCodes);
                // Year*100+Month turns a year and month into one ordered number, so the range can
                // cross a year end. From 1402/11 to 1403/02 the bounds are 140211 and 140302, and
                // a 1403/01 row gives 140301, which falls inside the inclusive BETWEEN.
                var sql = @"SELECT c.*
										FROM   Calen c
										WHERE  (c.[Year] * 100) + c.[Month] BETWEEN (@StartYear * 100) + @StartMonth AND (@EndYear * 100) + @EndMonth
										       AND c.BranchCode IN ({0})";
                // The branch codes go into the text of the IN list, while the year and month
                // bounds are sent as Dapper parameters.
                sql = string.Format(sql, branchCommaSeperated);
                // The results are buffered before the connection is closed. The timeout follows
                // the Entity Framework context.
                return con.Query<Calen>(sql, new
                {
                    StartYear = startDatePersian.Year,
                    StartMonth = startDatePersian.Month,
                    EndYear = endDatePersian.Year,
                    EndMonth = endDatePersian.Month
                },
                null, true, this.Context.Database.CommandTimeout).ToList();
            }
        }
    }
}
