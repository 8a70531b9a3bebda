/*
 * Creates SQL Server connections and data adapters from one shared ConnectionConfiguration, and
 * reports its timeouts. Each getter reads the configuration when it is called, so changes made to
 * that object after construction show up in later calls.
 */
using System.Data;
using System.Data.SqlClient;

namespace Dalnoro.Data.Assets
{
    public class SqlConnectionFactory : IConnectionFactory
    {
        private readonly ConnectionConfiguration _config;

        public SqlConnectionFactory(ConnectionConfiguration config)
        {
            _config = config;
        }

        public IDataAdapter GetDataAdapter(string commandText, IDbConnection connection)
        {
            // The as cast hands null to SqlDataAdapter when connection is some other IDbConnection
            // type.
            return new SqlDataAdapter(commandText, connection as SqlConnection);
        }

        public IDbConnection GetConnection()
        {
            // Each call returns a new connection that is not yet open; the caller opens it and
            // disposes it.
            return new SqlConnection(_config.ConnectionString);
        }

        public int GetCommandTimeout()
        {
            return _config.Timeout;
        }

        public int GetLongCommandTimeout()
        {
            return _config.TimeoutForLongOperation;
        }

        public int GetVeryLongCommandTimeout()
        {
            return _config.TimeoutForVeryLongOperation;
        }

        public ConnectionConfiguration GetConnectionConfiguration()
        {
            return _config;
        }
    }
}
