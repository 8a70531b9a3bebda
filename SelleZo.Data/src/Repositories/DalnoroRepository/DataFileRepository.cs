/*
 * Reads and writes DataFile rows through Dapper on connections from the inherited factory. Search
 * fills the base SELECT template with the filter's clause and binds the filter's properties as
 * parameters, while Insert runs caller-built command text as it is. Each call opens its own
 * connection and disposes it before returning.
 */
#region Using...

using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

#endregion

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public class DataFileRepository : DataFileBaseRepository, IDataFileRepository
    {
        #region Constructors

        public DataFileRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

        #region Access Methods

        /// <summary>
        ///     Method for getting DataFiles from repository based on criteria.
        /// </summary>
        /// <param name="dataFileFilter">DataFileFilter instance.</param>
        /// <returns>List of DataFiles filtered.</returns>
        public List<NewDataFile> Search(NewDataFileFilter dataFileFilter)
        {
            // The using block disposes the connection on every return path, including when the
            // query throws.
            using (var connection = ConnectionFactory.Connection())
            {
                string query;

                if (dataFileFilter != null)
                {
                    // The alias "df" matches the FROM alias in SelectCommand.
                    var searchClause = GetSearchClause(dataFileFilter, "df");

                    // The ordering slot is left empty, so rows come back in no guaranteed order.
                    query = string.Format(SelectCommand, searchClause, string.Empty);

                    // The filter is the parameter object: Dapper binds @Id, @EmpNo and the rest
                    // from its same-named properties.
                    return connection.Query<NewDataFile>(query, dataFileFilter, commandTimeout: ConnectionFactory.TimeoutCommand(),
                        commandType: CommandType.Text).ToList();
                }

                // Without a filter, both slots are empty and no parameters are sent, so every
                // DataFile row is returned.
                query = string.Format(SelectCommand, string.Empty, string.Empty);

                return connection.Query<NewDataFile>(query, commandTimeout: ConnectionFactory.TimeoutCommand(),
                    commandType: CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Method for executing an insert command against the repository.
        /// </summary>
        /// <returns>Number of affected rows.</returns>
        public int Insert(string command)
        {
            // Null, empty or whitespace-only text returns 0 without opening a connection.
            if (string.IsNullOrWhiteSpace(command))
            {
                return 0;
            }

            using (var connection = ConnectionFactory.Connection())
            {
                // Execute returns the affected-row count that the server reports for the command.
                return connection.Execute(command, commandTimeout: ConnectionFactory.TimeoutCommand(), commandType: CommandType.Text);
            }
        }

        #endregion
    }
}
