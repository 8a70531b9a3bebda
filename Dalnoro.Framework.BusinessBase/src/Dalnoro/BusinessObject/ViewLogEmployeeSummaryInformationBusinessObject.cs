/*
 * Reads ViewLogEmployeeSummaryInformation rows, keyed on Id, through Dapper on a fresh SQL
 * connection built from the external service's connection string. The entity context is not used
 * for this read. The constructor only validates its shared parameters. The single search method
 * filters the summary view by employee numbers and record ids together.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class ViewLogEmployeeSummaryInformationBusinessObject : BaseBusinessObject<ViewLogEmployeeSummaryInformation, int>
    {
        public ViewLogEmployeeSummaryInformationBusinessObject(DalnoroEntities context
            , SharedParameters sharedParamteres)
            : base(context)
        {
            #region Validate Parameters
            // A null shared parameters object fails construction with three validation statuses. A
            // non-null one is not stored.
            if (sharedParamteres == null)
                throw new InputParameterValidationException(new[] {(OperationResultStatus)11651
                                                                   ,(OperationResultStatus)11650
                                                                   ,(OperationResultStatus)1
                                                                  });
            #endregion
        }
        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        public List<ViewLogEmployeeSummaryInformation> SearchInDatabaseWithDapper(List<int> employeeNumbers,
                                                                                  List<int> lastStateIds)
        {
            #region InputControl

            // A null or empty list on either side returns an empty result with no database call,
            // because an empty IN list would not form a valid query.
            if (employeeNumbers.IsCollectionNullOrEmpty() || lastStateIds.IsCollectionNullOrEmpty())
                return new List<ViewLogEmployeeSummaryInformation>();

            #endregion

            using (var connection = new SqlConnection(this.ExternalService.ConnectionString))
            {
                // Both lists are joined into comma-separated literals for the IN clauses. For
                // example, employees [8, 9] and ids [21, 22] give Emp_No IN (8,9) AND Id IN
                // (21,22), and a row must match both.
                var employeeNumbersx = string.Join(",", employeeNumbers);
                var lastStateIdsx = string.Join(",", lastStateIds);
                // TransactionIsInactive and ExecutionTime go in as Dapper's buffered flag and
                // command timeout. ToList materialises the rows before the connection is disposed.
                return connection.Query<ViewLogEmployeeSummaryInformation>("SELECT * " +
                                                                           "FROM dalnoro_emp_vwLogEmployeeSummaryInformation vw " +
                                                                           "WHERE vw.Emp_No IN (" +
                                                                           employeeNumbersx +
                                                                           ") AND vw.Id IN (" +
                                                                           lastStateIdsx +
                                                                           ")",
                                                                    null, null, this.TransactionIsInactive,
                                                                    this.ExecutionTime).ToList();

            }
        }
    }
}
