namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject {
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using Dapper;
    using System.Data;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    // Another version's member, moved unchanged: it passes a hidden role constant (HiddenRoles)
    // and a static DalnoroConfig.DapperConnectionString, which this version does not have.
    public partial class WorkflowEmployeeSummaryInformationBusinessObject
    {
        /// <summary>
        /// Returns employee numbers from two WF_EmployeeByRole calls for the same emp_No. UNION
        /// removes any number that both calls return.
        /// </summary>
        public List<int> GetPersonnelWithManagerAndClerical(int emp_No)
        {
            var sql = string.Format(@"SELECT* FROM dbo.WF_EmployeeByRole({0}, {1}) AS webr
                         UNION
                         SELECT* FROM dbo.WF_EmployeeByRole({2}, {3}) AS webr", HiddenRoles.ekhtiarKhat, emp_No, "", emp_No);

            // Each call opens its own connection, and the using block closes it even when the
            // query throws.
            using (var connection = new SqlConnection(DalnoroConfig.DapperConnectionString))
            {
                return connection.Query<int>(sql, commandType: CommandType.Text).ToList();
            }
        }
    }
}
