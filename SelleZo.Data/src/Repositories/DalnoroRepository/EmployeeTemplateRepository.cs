/*
 * Runs the base class's EmployeeTemplate query through Dapper and returns the rows as a list of
 * NewEmployeeTemplate.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dapper;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public class EmployeeTemplateRepository : EmployeeTemplateBaseRepository, IEmployeeTemplateRepository
    {
        public EmployeeTemplateRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Opens a connection that is disposed of on return. A null filter returns every row from
        /// the bare template with no parameters. Otherwise the clause is built with alias et to
        /// match SelectCommand, and the filter supplies the parameter values by name. No ORDER BY
        /// is added, and the rows are buffered under the factory's command timeout.
        /// </summary>
        public List<NewEmployeeTemplate> Search(NewEmployeeTemplateFilter employeeTemplateFilter)
        {
            using (var connection = ConnectionFactory.Connection())
            {
                if (employeeTemplateFilter == null)
                {
                    var sqlCommand = string.Format(SelectCommand, string.Empty, string.Empty);

                    return connection.Query<NewEmployeeTemplate>(sqlCommand, null, null, true, ConnectionFactory.TimeoutCommand(),
                        CommandType.Text).ToList();
                }

                var searchClause = GetSearchClause(employeeTemplateFilter, "et");
                var orderClause = string.Empty;
                var purgeSqlCommand = string.Format(SelectCommand, searchClause, orderClause);

                return connection.Query<NewEmployeeTemplate>(purgeSqlCommand, employeeTemplateFilter, null, true, ConnectionFactory.TimeoutCommand(),
                   CommandType.Text).ToList();
            }
        }
    }
}
