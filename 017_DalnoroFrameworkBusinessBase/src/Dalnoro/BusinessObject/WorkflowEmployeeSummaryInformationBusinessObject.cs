namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject {
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using Dapper;
    using System.Data;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    /// <summary>
    /// Reads the employees linked to workflow roles. The insert, update and remove hooks below are
    /// empty, so saves go to the base class unchanged.
    /// </summary>
    public class WorkflowEmployeeSummaryInformationBusinessObject : BaseBusinessObject<WorkflowEmployeeSummaryInformation, int>
    {
        public WorkflowEmployeeSummaryInformationBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }

        protected override void BeforeAddOrInsert(WorkflowEmployeeSummaryInformation entity)
        {
        }

        protected override void BeforeUpdateOrSaveChanges(WorkflowEmployeeSummaryInformation entity)
        {
        }

        protected override void BeforeRemoveOrDelete(WorkflowEmployeeSummaryInformation entity)
        {
        }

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
