using System.Data;
using Dalnoro.Data.Assets;

namespace Dalnoro.Data
{
    /// <summary>
    /// Repositories that start a transaction or read through a data reader take their connection
    /// already open; the caller still owns and disposes it. Declared in Dalnoro.Data so the
    /// repository namespaces below it see it without a using.
    /// </summary>
    public static class ConnectionFactoryExtensions
    {
        public static IDbConnection GetOpenConnection(this IConnectionFactory connectionFactory)
        {
            var connection = connectionFactory.GetConnection();
            connection.Open();
            return connection;
        }
    }
}
