// Stand-in for the Data Access Application Block's SqlHelper (Microsoft.ApplicationBlocks.Data),
// which is not served as a package: the overloads the workflow data layer calls, run on SqlClient.
// A stored procedure called with bare values gets its parameters from the server (cached per
// connection string and procedure) and the values assigned in order.
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Microsoft.ApplicationBlocks.Data
{
    public static class SqlHelper
    {
        /// <summary>
        /// The connection string used when the caller names none; read from the "ConStr" entry.
        /// </summary>
        public static readonly SqlConnectionStringBuilder ConStr = new SqlConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["ConStr"]?.ConnectionString ?? string.Empty);

        private static readonly ConcurrentDictionary<string, SqlParameter[]> ParameterCache =
            new ConcurrentDictionary<string, SqlParameter[]>();

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (var command = Prepare(connection, null, commandType, commandText, commandParameters))
                    return command.ExecuteNonQuery();
            }
        }

        public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteNonQuery(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            // A committed or rolled-back transaction has no connection and fails here with a
            // NullReferenceException; the block checks for this and throws an ArgumentException
            // instead.
            using (var command = Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters))
                return command.ExecuteNonQuery();
        }

        public static int ExecuteNonQuery(SqlTransaction transaction, string spName, params object[] parameterValues)
        {
            return ExecuteNonQuery(transaction, CommandType.StoredProcedure, spName, SpParameters(transaction.Connection.ConnectionString, spName, parameterValues));
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return Fill(Prepare(connection, null, commandType, commandText, commandParameters));
            }
        }

        public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteDataset(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static DataSet ExecuteDataset(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            return Fill(Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters));
        }

        public static DataSet ExecuteDataset(SqlTransaction transaction, string spName, params object[] parameterValues)
        {
            return ExecuteDataset(transaction, CommandType.StoredProcedure, spName, SpParameters(transaction.Connection.ConnectionString, spName, parameterValues));
        }

        /// <summary>
        /// The reader owns the connection it opened: closing the reader closes it.
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            var connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                using (var command = Prepare(connection, null, commandType, commandText, commandParameters))
                    return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public static SqlDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteReader(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static SqlDataReader ExecuteReader(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var command = Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters))
                return command.ExecuteReader();
        }

        public static SqlDataReader ExecuteReader(SqlTransaction transaction, string spName, params object[] parameterValues)
        {
            return ExecuteReader(transaction, CommandType.StoredProcedure, spName, SpParameters(transaction.Connection.ConnectionString, spName, parameterValues));
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (var command = Prepare(connection, null, commandType, commandText, commandParameters))
                    return command.ExecuteScalar();
            }
        }

        public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteScalar(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static object ExecuteScalar(SqlTransaction transaction, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (var command = Prepare(transaction.Connection, transaction, commandType, commandText, commandParameters))
                return command.ExecuteScalar();
        }

        public static object ExecuteScalar(SqlTransaction transaction, string spName, params object[] parameterValues)
        {
            return ExecuteScalar(transaction, CommandType.StoredProcedure, spName, SpParameters(transaction.Connection.ConnectionString, spName, parameterValues));
        }

        private static SqlCommand Prepare(SqlConnection connection, SqlTransaction transaction, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            var command = new SqlCommand(commandText, connection, transaction) { CommandType = commandType };
            if (commandParameters != null)
            {
                foreach (var parameter in commandParameters.Where(p => p != null))
                {
                    // A null input value is sent as DBNull, as the block does.
                    if ((parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput) && parameter.Value == null)
                        parameter.Value = DBNull.Value;
                    // The parameters stay in this command's collection after it runs, unlike the
                    // block, which clears the collection after executing. A SqlParameter can
                    // belong to only one collection, so passing the same one to a second call
                    // throws.
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        private static DataSet Fill(SqlCommand command)
        {
            using (command)
            using (var adapter = new SqlDataAdapter(command))
            {
                var dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        /// <summary>
        /// With no values the procedure is called without parameters; otherwise its declared
        /// parameters (return value left out) take the values in order.
        /// </summary>
        private static SqlParameter[] SpParameters(string connectionString, string spName, object[] parameterValues)
        {
            if (parameterValues == null || parameterValues.Length == 0)
                return null;
            var cached = ParameterCache.GetOrAdd(connectionString + ":" + spName, key => Discover(connectionString, spName));
            var parameters = cached.Select(p => (SqlParameter)((ICloneable)p).Clone()).ToArray();
            if (parameters.Length != parameterValues.Length)
                throw new ArgumentException("Parameter count does not match Parameter Value count.");
            for (var i = 0; i < parameters.Length; i++)
            {
                var value = parameterValues[i];
                var given = value as IDataParameter;
                parameters[i].Value = (given != null ? given.Value : value) ?? DBNull.Value;
            }
            return parameters;
        }

        private static SqlParameter[] Discover(string connectionString, string spName)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(spName, connection) { CommandType = CommandType.StoredProcedure })
            {
                connection.Open();
                SqlCommandBuilder.DeriveParameters(command);
                return command.Parameters.Cast<SqlParameter>()
                    .Where(p => p.Direction != ParameterDirection.ReturnValue)
                    .Select(p => (SqlParameter)((ICloneable)p).Clone())
                    .ToArray();
            }
        }
    }
}
