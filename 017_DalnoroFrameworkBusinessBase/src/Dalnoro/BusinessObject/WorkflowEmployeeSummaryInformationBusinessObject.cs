namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject {
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using Dapper;
    using System.Data;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using global::Dalnoro.SharedConcepts.WorkflowDefinitions;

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
        /// Returns the employees the given employee oversees as manager or as clerical (two
        /// WF_EmployeeByRole calls for the same emp_No). UNION
        /// removes any number that both calls return.
        /// </summary>
        public List<int> GetPersonnelWithManagerAndClerical(int emp_No)
        {
            // WF_EmployeeByRole takes the employee and then the role (as 006 and 009 call it).
            var sql = string.Format(@"SELECT* FROM dbo.WF_EmployeeByRole({0}, {1}) AS webr
                         UNION
                         SELECT* FROM dbo.WF_EmployeeByRole({2}, {3}) AS webr", emp_No, (int)RoleEnumeration.Manager, emp_No, (int)RoleEnumeration.Clerical);

            // Each call opens its own connection, and the using block closes it even when the
            // query throws.
            using (var connection = new SqlConnection(DapperConnectionString))
            {
                return connection.Query<int>(sql, commandType: CommandType.Text).ToList();
            }
        }
    }
}							
