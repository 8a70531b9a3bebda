/*
 * A mutable holder for the connection string and three command timeout tiers, which
 * SqlConnectionFactory reads on every call. Nothing here checks the values, so an unset string
 * stays null and an unset timeout stays 0.
 */
namespace Dalnoro.Data.Assets
{
    public class ConnectionConfiguration
    {
        private string _connectionString;
        private int _timeout;
        private int _timeoutForLongOperation;
        private int _timeoutForVeryLongOperation;

        public ConnectionConfiguration()
        {
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// The three tiers let a caller pick a larger timeout for one command; the factory exposes
        /// each tier through its own getter.
        /// </summary>
        public int TimeoutForLongOperation
        {
            get { return _timeoutForLongOperation; }
            set { _timeoutForLongOperation = value; }
        }

        public int TimeoutForVeryLongOperation
        {
            get { return _timeoutForVeryLongOperation; }
            set { _timeoutForVeryLongOperation = value; }
        }
    }
}
