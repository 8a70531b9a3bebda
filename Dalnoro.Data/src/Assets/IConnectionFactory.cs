/*
 * Declares how the data layer gets connections, data adapters for a command text on a given
 * connection, three tiers of command timeout, and connection settings.
 */
using System.Data;

namespace Dalnoro.Data.Assets
{
    public interface IConnectionFactory
    {
        IDataAdapter GetDataAdapter(string commandText, IDbConnection connection);

        IDbConnection GetConnection();

        int GetCommandTimeout();

        int GetLongCommandTimeout();

        int GetVeryLongCommandTimeout();

        ConnectionConfiguration GetConnectionConfiguration();
    }
}
