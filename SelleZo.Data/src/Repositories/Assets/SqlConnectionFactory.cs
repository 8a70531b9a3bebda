/*
 * Implements IConnectionFactory over a ConnectionConfiguration. Each connection method builds a
 * fresh, unopened SqlConnection from its matching connection string, either the main one or the
 * one for output data. The two timeout methods return the configured values.
 */
using System.Data;
using System.Data.SqlClient;

namespace SelleZo.Data.Repositories.Assets
    {
    public class SqlConnectionFactory : IConnectionFactory
    {
        private readonly ConnectionConfiguration _connectionConfiguration;

        public SqlConnectionFactory(ConnectionConfiguration config)
        {
            _connectionConfiguration = config;
        }

        public IDbConnection Connection()
        {
            // A new object is made on each call and is never stored here, so the caller opens and
            // disposes it.
            return new SqlConnection(_connectionConfiguration.ConnectionString);
        }

        public IDbConnection ConnectionForOutputData()
        {
            return new SqlConnection(_connectionConfiguration.ConnectionStringForOutputData);
        }
        public int TimeoutCommand()
        {
            return _connectionConfiguration.Timeout;
        }

        public long LongCommandTimeout()
        {
            return _connectionConfiguration.TimeoutForLong;
        }
    }
}
