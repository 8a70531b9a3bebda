/*
 * Reads branch configuration rows into NewBranchConfig objects through Dapper. The connection
 * factory, the SelectCommand template and GetSearchClause come from BranchConfigBaseRepository.
 * Search fills the template's format slots and runs the SQL on a connection that the factory
 * supplies and the call disposes.
 */
namespace SelleZo.Data.Repositories.DalnoroRepository
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Dapper;
    using Dalnoro.Common;

    using SelleZo.Data.Classes;
    using SelleZo.Data.Classes.Filters;
    using SelleZo.Data.Repositories.Assets;

    #region Branch Config

    public class BranchConfigRepository : BranchConfigBaseRepository, IBranchConfigRepository
    {
        #region Constructors ---------------------------------

        public BranchConfigRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

        #region Methods --------------------------------------

        public List<NewBranchConfig> Search(NewBranchConfigFilter branchConfigFilter)
        {
            using (var connection = this.ConnectionFactory.Connection())
            {
                string sqlCommand;

                if (branchConfigFilter != null)
                {
                    // bcf is passed as the alias that prefixes the clause's column references.
                    var branchConfigSearch = GetSearchClause(branchConfigFilter, "bcf");
                    sqlCommand = string.Format(SelectCommand, new[] { string.Empty, branchConfigSearch, string.Empty });
                    // The filter object is also Dapper's parameter source, so its properties bind
                    // to the @ names in the clause. The list is built before the using block
                    // disposes the connection.
                    return
                      connection.Query<NewBranchConfig>(sqlCommand, branchConfigFilter, commandTimeout: this.ConnectionFactory.TimeoutCommand(), commandType: System.Data.CommandType.Text).ToList();
                }

                // With no filter every slot is empty and no parameters are sent, so all rows the
                // base SELECT yields come back.
                sqlCommand = string.Format(SelectCommand, new[] { string.Empty, string.Empty, string.Empty });

                return
                    connection.Query<NewBranchConfig>(sqlCommand, commandTimeout: this.ConnectionFactory.TimeoutCommand(), commandType: System.Data.CommandType.Text).ToList();
            }
        }


        #endregion

    }
    #endregion
}
