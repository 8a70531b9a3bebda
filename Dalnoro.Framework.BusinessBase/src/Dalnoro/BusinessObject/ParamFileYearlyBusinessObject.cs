/*
 * Works like the monthly lookup but by year alone. Two Dapper queries over ParamFileYearly are
 * filtered by branch and run on a new SqlConnection from the entity context's connection string,
 * with its command timeout. One returns the latest row whose year is at or before the target. The
 * other returns all rows in an inclusive year range.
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
    public class ParamFileYearlyBusinessObject : BaseBusinessObject<ParamFileYearly, int>
    {
        private const string QueryGetForYearWithNearest =
 " SELECT      TOP 1 *\t\t\t \n  FROM ParamFileYearly p\t\t \n  WHERE       p.BranchCode = @BranchCode AND p.[Year] <= @Year\t \n  ORDER BY    p.[Year] DESC\t";

        private const string QueryGetBetweenTwoDate =
 " SELECT\t\t*\t\t\t\t\t\t \n  FROM       ParamFileYearly p\t\t \n  WHERE p.BranchCode = @BranchCode\t \n  \tAND p.[Year] BETWEEN @StartYear AND @EndYear";
        #region [ - Constructor - ]

        /// <summary> Initializes a new instance of the <see cref="ParamFileYearlyBusinessObject"/> class. </summary>
        public ParamFileYearlyBusinessObject(DalnoroEntities context)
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

        public ParamFileYearly SelectForYearWithNearestReplaceWithDapper(int branchCode, int yearPersian)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Returns null when the branch has no row for the target year or any earlier year.
                return connection.Query<ParamFileYearly>(QueryGetForYearWithNearest,
                                new { BranchCode = branchCode, Year = yearPersian },
                                commandTimeout: Context.Database.CommandTimeout).FirstOrDefault();
            }
        }

        public List<ParamFileYearly> SelectBetweenTwoDateWithDapper(int branchCode, int startYearPersian, int endYearPersian)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // If the start year is greater than the end year, BETWEEN matches nothing and the
                // list is empty.
                return connection.Query<ParamFileYearly>(QueryGetBetweenTwoDate,
                            new { BranchCode = branchCode, StartYear = startYearPersian, EndYear = endYearPersian },
                            commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }
    }
}
