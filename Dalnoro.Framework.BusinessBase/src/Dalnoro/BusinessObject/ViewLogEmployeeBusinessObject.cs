/*
 * Reads employee log data for ViewLogEmployee rows through Dapper on fresh SQL connections rather
 * than the entity context. One method picks view rows by employee number and record id. Another
 * asks a stored procedure which employees are cut on a given Persian date, and a third lists one
 * employee's distinct employment periods. Every query opens and disposes its own connection from
 * the external service's connection string. Each passes TransactionIsInactive and ExecutionTime as
 * Dapper's buffered flag and command timeout.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class ViewLogEmployeeBusinessObject : BaseBusinessObject<ViewLogEmployee, int>
    {
        private const string IsCutPersonelInDateProcedureName = "dalnoro_emp_IsCutPersonelInDate";

        /// <summary>
        /// Grouping by every selected column collapses repeated log rows with the same dates and
        /// cut state into one history entry.
        /// </summary>
        private const string EmploymentHistoryQueryString =
           @"SELECT		le.Emp_No, le.Emp_Date, le.End_Date, le.IsCut		
FROM		LogEmployee AS le								
WHERE		le.Emp_No = @Emp_No								
GROUP BY	le.Emp_No, le.Emp_Date, le.End_Date, le.IsCut	";
        public ViewLogEmployeeBusinessObject(DalnoroEntities context,
            SharedParameters sharedParameters)
            : base(context)
        {
            #region Validate Parameters
            // The shared parameters are only checked for null and are not kept. A null value fails
            // construction with three validation statuses.
            if (sharedParameters == null)
                throw new InputParameterValidationException(new[] { (OperationResultStatus)11713
                                                                   , (OperationResultStatus)11712
                                                                   , (OperationResultStatus)11  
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
        public List<ViewLogEmployee> SearchInDatabaseWithDapper(List<int> employeeNumbers,
                                                                  List<int> lastStateIds)
        {
            #region InputControl

            // If either list is null or empty, the method returns an empty list without opening a
            // connection.
            if (employeeNumbers.IsCollectionNullOrEmpty() || lastStateIds.IsCollectionNullOrEmpty())
                return new List<ViewLogEmployee>();

            #endregion

            using (var connection = new SqlConnection(this.ExternalService.ConnectionString))
            {
                // Each id list becomes a comma-separated literal inside an IN clause. For example,
                // employees [12, 40] and ids [3] give Emp_No IN (12,40) AND Id IN (3). Only rows
                // matching both lists come back.
                var employeeNumbersx = string.Join(",", employeeNumbers);
                var lastStateIdsx = string.Join(",", lastStateIds);
                return connection.Query<ViewLogEmployee>("SELECT * " +
                                                                           "FROM dalnoro_emp_vwLogEmployee vw " +
                                                                           "WHERE vw.Emp_No IN (" +
                                                                           employeeNumbersx +
                                                                           ") AND vw.Id IN (" +
                                                                           lastStateIdsx +
                                                                           ")",
                                                                    null, null, this.TransactionIsInactive,
                                                                    this.ExecutionTime).ToList();
            }
        }

        public List<IsCutPersonelInfo> IsCutEmployeeInDate(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            using (var connection = new SqlConnection(this.ExternalService.ConnectionString))
            {
                // The employees go to the procedure as one EmpNo string, so [5, 7] becomes "5,7".
                // The Persian date goes as its date string with no time part.
                return connection.Query<IsCutPersonelInfo>(IsCutPersonelInDateProcedureName,
                    new { EmpNo = string.Join(",", employeeNumbers.AsNotNull()), 
                          EmpDate = datePersian.ToDateStringWithoutTime() },
                    null, this.TransactionIsInactive, this.ExecutionTime,
                    CommandType.StoredProcedure).ToList();
            }
        }

        public List<EmploymentHistory> GetEmploymentHistory(int employeeNumber)
        {
            using (var connection = new SqlConnection(this.ExternalService.ConnectionString))
            {
                // The anonymous object's Emp_No property binds by name to the @Emp_No parameter in
                // the history query.
                return connection.Query<EmploymentHistory>(EmploymentHistoryQueryString,
                    new
                    {
                        Emp_No = employeeNumber
                    }, null, this.TransactionIsInactive, this.ExecutionTime).ToList();
            }
        }
    }
}
