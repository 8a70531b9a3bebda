/*
 * Runs the employee search by opening a connection from the factory and filling the base template
 * with the filter's conditions and no ordering. Dapper then maps each row to NewEmployee, and the
 * connection is disposed when the method returns.
 */
using System.Collections.Generic;
using System.Linq;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;
using Dapper;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    #region EmployeeRepository

    public class EmployeeRepository : EmployeeBaseRepository, IEmployeeRepository
    {
        #region Constructor(s)

        public EmployeeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion Constructor(s)

        #region Employee

        public List<NewEmployee> Search(NewEmployeeFilter employeeFilter)
        {
            using (var conn = ConnectionFactory.Connection())
            {
                // With a filter, the filter object supplies the parameters, so each @Name-style
                // placeholder binds to its same-named property. The aliases "e" and "s" match
                // those in the join.
                if (employeeFilter != null)
                {
                    var searchClause = GetSearchClause(employeeFilter, "e", "s");
                    // The order slot is left empty, so row order is whatever the database returns.
                    var query = string.Format(SelectCommand, searchClause, string.Empty);
                    return conn.Query<NewEmployee>(query, employeeFilter).ToList();
                }
                else
                {
                    var query = string.Format(SelectCommand, string.Empty, string.Empty);
                    return conn.Query<NewEmployee>(query).ToList();
                }
            }
        }

        #endregion Employee
    }

    #endregion EmployeeRepository
}
