/*
 * Declares two sources of IDbConnection and two command timeout values, one int and one long.
 */
using System.Data;

namespace SelleZo.Data.Repositories.Assets
{
    public interface IConnectionFactory
    {
        IDbConnection Connection();
        IDbConnection ConnectionForOutputData();
        int TimeoutCommand();
        long LongCommandTimeout();
    }
}
