/*
 * Runs the base class's DalnoroConfig query through Dapper and returns the matching rows as a list
 * of NewDalnoroConfig.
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
    /// <summary>
    /// Reads rows of [dbo].[DalnoroConfig], optionally narrowed by a filter whose set properties each
    /// add one condition.
    /// </summary>
    public class DalnoroConfigRepository : DalnoroConfigBaseRepository, IDalnoroConfigRepository
    {
        public DalnoroConfigRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Opens a connection from the factory and disposes of it when the method returns. A null
        /// filter runs the bare template with no parameters and returns every row. Otherwise the
        /// clause is built with alias kc to match SelectCommand, and the filter object itself
        /// supplies the parameter values. No ORDER BY is added, so the database decides the row
        /// order. Rows are buffered, and the factory's command timeout applies.
        /// </summary>
        public List<NewDalnoroConfig> Search(NewDalnoroConfigFilter dalnoroConfigFilter)
        {
            using (var connection = ConnectionFactory.Connection())
            {
                if (dalnoroConfigFilter == null)
                {
                    var sqlCommand = string.Format(SelectCommand, string.Empty, string.Empty);

                    return connection.Query<NewDalnoroConfig>(sqlCommand, null, null, true, ConnectionFactory.TimeoutCommand(),
                        CommandType.Text).ToList();
                }

                var searchClause = GetSearchClause(dalnoroConfigFilter, "kc");
                var orderClause = string.Empty;
                var purgeSqlCommand = string.Format(SelectCommand, searchClause, orderClause);

                return connection.Query<NewDalnoroConfig>(purgeSqlCommand, dalnoroConfigFilter, null, true, ConnectionFactory.TimeoutCommand(),
                   CommandType.Text).ToList();
            }
        }
    }
}
