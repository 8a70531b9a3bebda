/*
 * Runs the base class's SELECT template through Dapper on a connection from the injected factory
 * and maps each row to NewEmployeeExtendedInfo. With a filter, the search clause is inserted and
 * the filter object supplies the parameters. With no filter, both slots are emptied and all rows
 * are read. No ordering clause is ever supplied.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using SelleZo.Data.Repositories.Assets;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using Dalnoro.Common;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    /// <summary>
    /// Repository class for Employee entities.
    /// </summary>
    public class EmployeeExtendedInfoRepository : EmployeeExtendedInfoBaseRepository, IEmployeeExtendedInfoRepository
    {
        public EmployeeExtendedInfoRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Retrieves the source of the EmployeeExtendedInfo.
        /// </summary>
        public List<NewEmployeeExtendedInfo> Search(NewEmployeeExtendedInfoFilter employeeExtendedInfoFilter)
        {           

            // ToList reads every row before the using block disposes the connection.
            using (var conn = ConnectionFactory.Connection())
            {
                var commandText = string.Empty;

                if (employeeExtendedInfoFilter != null)
                {

                    // The alias "eei" must match the table alias in SelectCommand, or the
                    // condition refers to an unknown table.
                    var searchClause = GetSearchClause(employeeExtendedInfoFilter, "eei");
                    commandText = string.Format(SelectCommand, searchClause, string.Empty);

                    // Dapper expands the EmpNo collection into a parameter list for the IN
                    // condition.
                    return conn.Query<NewEmployeeExtendedInfo>(commandText, employeeExtendedInfoFilter, commandTimeout: ConnectionFactory.TimeoutCommand(), 
                        commandType: CommandType.Text).ToList();
                }
                
                commandText = string.Format(SelectCommand, string.Empty, string.Empty);

                return conn.Query<NewEmployeeExtendedInfo>(commandText, commandTimeout: ConnectionFactory.TimeoutCommand(), 
                    commandType: CommandType.Text).ToList();                
            }
                
           
        }


      
    }
}
