/*
 * Looks up monthly parameter rows for one branch with two raw SQL queries. Each query runs through
 * Dapper on a new SqlConnection built from the entity context's connection string and uses the
 * context's command timeout. One query finds the latest row at or before a given year and month.
 * The other returns every row inside an inclusive range of months. Entity-based operations come
 * from the base class, which is told that "Id" is the key column.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class ParamFileMonthlyBusinessObject : BaseBusinessObject<ParamFileMonthly, int>
    {
        private const string QueryGetForYearAndMonthWithNearest = @"SELECT TOP 1 *
                                                                            FROM   ParamFileMonthly p
                                                                            WHERE  p.BranchCode = @BranchCode
                                                                                   AND (
                                                                                           (p.[Year] = @Year AND p.[Month] <= @Month)
                                                                                           OR p.[Year] < @Year
                                                                                       )
                                                                            ORDER BY
                                                                                   p.[Year] DESC,
                                                                                   p.[Month] DESC";

        /// <summary>
        /// Year and month are folded into year*100+month, so a single BETWEEN compares periods in
        /// order. For example, 1401/11 to 1402/2 becomes 140111 to 140202, which takes in 140112
        /// and 140201. Both ends are inclusive.
        /// </summary>
        private const string QueryGetBetweenTwoDate = @"SELECT *
                                                             FROM   ParamFileMonthly p
                                                             WHERE  p.BranchCode = @BranchCode
                                                                    AND ((p.[Year] * 100) + p.[Month]) BETWEEN ((@StartYear * 100) + @StartMonth) AND ((@EndYear * 100) + @EndMonth)";
        #region [ - Constructor - ]

        /// <summary> Initializes a new instance of the <see cref="ParamFileMonthlyBusinessObject"/> class. </summary>
        public ParamFileMonthlyBusinessObject(DalnoroEntities context)
            : base(context)
        {

        }

        #endregion

        /// <summary>Dynamics the name of the identifier column.</summary>
        /// <value> The name of the identifier column. </value>
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        public ParamFileMonthly SelectForYearAndMonthWithNearestReplaceWithDapper(int branchCode, int yearPersian, int monthPersian)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // FirstOrDefault yields null when the branch has no row at or before the target
                // period.
                return connection.Query<ParamFileMonthly>(QueryGetForYearAndMonthWithNearest,
                            new { BranchCode = branchCode, Year = yearPersian, Month = monthPersian },
                            commandTimeout: Context.Database.CommandTimeout).FirstOrDefault();
            }
        }

        public List<ParamFileMonthly> SelectBetweenTwoDateWithDapper(int branchCode, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // If the start period is after the end period, BETWEEN matches nothing and an
                // empty list is returned.
                return connection.Query<ParamFileMonthly>(QueryGetBetweenTwoDate,
                            new { BranchCode = branchCode, StartYear = startYearPersian, StartMonth = startMonthPersian, EndYear = endYearPersian, EndMonth = endMonthPersian },
                            commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }
    }
}
