/*
 * Runs caller-supplied SQL text on a new connection from the factory, either discarding the result
 * or returning the first result set as a DataTable under the given name.
 */
using Dalnoro.Data.Assets;
using System.Data;
using Dapper;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Runs plain SQL text commands and returns their results as tables
    /// </summary>
    public class CommandRunnerRepository : ICommandRunnerRepository
    {
        private readonly IConnectionFactory _connectionFactory;
        public CommandRunnerRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;

        }
        public void RunCommand(string commandText)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // Execute returns the affected row count, which is thrown away here.
                var _ = connection.Execute(commandText, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public DataTable RunCommandDataTable(string commandText, string dataTableName)
        {
            var dataSet = new DataSet();
            using (var connection = _connectionFactory.GetConnection())
            {
                // The factory's data adapter fills the DataSet; the connection is disposed as soon
                // as Fill returns.
                _connectionFactory.GetDataAdapter(commandText, connection)
                          .Fill(dataSet);
            }
            // Only the first table is kept; a command that returns no result set leaves Tables
            // empty, and the [0] index throws.
            var ret = dataSet.Tables[0].Copy();
            ret.TableName = dataTableName;
            return ret;

        }
    }
}
