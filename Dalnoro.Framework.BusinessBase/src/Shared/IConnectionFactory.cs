/*
 * Supplies database connections and three command timeout values, presumably ordinary, long and
 * very long.
 */
using System.Data;
using ServiceShared;
namespace Dalnoro.Framework.BusinessBase.Shared
{
    public interface IConnectionFactory
    {
        IDbConnection GetConnection();

        int GetCommandTimeout();
        int GetLongCommandTimeout();
        int GetVeryLongCommandTimeout();
    }
}
