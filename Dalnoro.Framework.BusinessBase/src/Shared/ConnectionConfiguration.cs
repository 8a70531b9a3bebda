/*
 * Holds a connection string and three command timeout values, for normal, long and very long
 * operations; it has no behaviour of its own.
 */
namespace Dalnoro.Framework.BusinessBase.Shared
{
    public class ConnectionConfiguration
    {
        public ConnectionConfiguration()
        {
        }

        public string ConnectionString { get; set; }

        public int CommandTimeout { get; set; }
        public int CommandTimeoutForLongOperation { get; set; }
        public int CommandTimeoutForVeryLongOperation { get; set; }
    }
}
