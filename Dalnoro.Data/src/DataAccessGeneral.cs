/*
 * Builds connection strings for two databases, configured as "DalnoroEntities" and "SelfEntities",
 * and hands out fresh Entity Framework contexts and SqlConnections from them. For each database, a
 * private property passes the configured string through CryptLib.Encrypt and caches the result. A
 * public Pure property builds an EntityConnection from that value once to pull out the inner store
 * connection string. The SqlConnection factories and GetConnectionDbConnection use that store
 * string. Static caches are filled on first use and kept for the life of the process.
 */
using Dalnoro.Data.Assets;
using System.Configuration;
using System.Data.SqlClient;

namespace Dalnoro.Data
{
    public static class DataAccessGeneral
    {
        /// <summary>
        /// Empty string means not yet computed; the getters test for empty, not null.
        /// </summary>
        private static string _connectionStringPure = string.Empty;
        private static string _connectionStringhavash = string.Empty;
        private static string _selfConnectionStringPure = string.Empty;
        private static string _selfConnectionStringhavash = string.Empty;

        private static string connectionStringhavash
        {
            get
            {
                // The setting is read and passed through CryptLib.Encrypt only once, so config
                // changes after the first read are not seen until restart. A missing
                // "DalnoroEntities" entry throws here.
                if (string.IsNullOrEmpty(_connectionStringhavash))
                {
                    _connectionStringhavash = Zalvelix.UiExtenders.CryptLib.Encrypt(ConfigurationManager.ConnectionStrings["DalnoroEntities"].ToString(), "CRYPT_KEY_PLACEHOLDER");
                }
                return _connectionStringhavash;
            }
        }

        /// <summary>
        /// Store-level connection string, the part an EntityConnection wraps, for use with plain
        /// ADO.NET.
        /// </summary>
        public static string ConnectionStringPure
        {
            get
            {
                if (!string.IsNullOrEmpty(_connectionStringPure)) return _connectionStringPure;
                // The EntityConnection is built only to parse the entity string and read
                // StoreConnection; it is disposed in the finally block even if that read throws.
                var connection = new System.Data.Entity.Core.EntityClient.EntityConnection(connectionStringhavash);
                try
                {
                    _connectionStringPure = connection.StoreConnection.ConnectionString;
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }

                return _connectionStringPure;
            }
        }


        /// <summary>
        /// Returns a new, unopened connection each call; the caller owns and disposes it.
        /// </summary>
        public static SqlConnection DalnoroSqlConnection()
        {
            return new SqlConnection(ConnectionStringPure);
        }
        /// <summary>
        /// در کوئری هایی که فقط خواندن کوئرهای مارپرکد می باشند ، استفاده گردد
        /// </summary>
        public static DalnoroEntities DatabaseEntities
        {
            get
            {
                // A new context on every read, so two reads give two independent contexts that the
                // caller must dispose.
                var context = new DalnoroEntities(connectionStringhavash);
                // These four resource commands run in this order before the context is returned,
                // so the caller receives a context these statements have already been run on.
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.MyRepeatableRead);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullDefaultOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullsOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiWarningsOn);
                return context;
            }
        }
        /// <summary>
        /// Same as DatabaseEntities except the first command comes from the ReadUncommitted
        /// resource instead of MyRepeatableRead.
        /// </summary>
        public static DalnoroEntities PwDatabaseEntities
        {
            get
            {
                var context = new DalnoroEntities(connectionStringhavash);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.ReadUncommitted);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullDefaultOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullsOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiWarningsOn);
                return context;
            }
        }

        /// <summary>
        /// Mirror of connectionStringhavash for the "SelfEntities" setting, with its own cache
        /// field, so the two databases never share a cached value.
        /// </summary>
        private static string selfConnectionStringhavash
        {
            get
            {
                if (string.IsNullOrEmpty(_selfConnectionStringhavash))
                {
                    _selfConnectionStringhavash = Zalvelix.UiExtenders.CryptLib.Encrypt(ConfigurationManager.ConnectionStrings["SelfEntities"].ToString(), "CRYPT_KEY_PLACEHOLDER");
                }
                return _selfConnectionStringhavash;
            }
        }

        /// <summary>
        /// Same extract-once logic as ConnectionStringPure, applied to the SelfEntities string.
        /// </summary>
        public static string SelfConnectionStringPure
        {
            get
            {
                if (!string.IsNullOrEmpty(_selfConnectionStringPure)) return _selfConnectionStringPure;

                var connection = new System.Data.Entity.Core.EntityClient.EntityConnection(selfConnectionStringhavash);
                try
                {
                    _selfConnectionStringPure = connection.StoreConnection.ConnectionString;

                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
                return _selfConnectionStringPure;
            }
        }
        /// <summary>
        /// در کوئری هایی که فقط خواندن کوئرهای مارپرکد می باشند ، استفاده گردد
        /// </summary>
        public static SelfEntities SelfDatabaseEntities
        {
            // Builds a new SelfEntities per read with the same four-command setup as
            // DatabaseEntities.
            get
            {
                var context = new SelfEntities(selfConnectionStringhavash);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.MyRepeatableRead);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullDefaultOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullsOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiWarningsOn);
                return context;
            }
        }

        /// <summary>
        /// SelfEntities counterpart of PwDatabaseEntities; only the first command differs from
        /// SelfDatabaseEntities.
        /// </summary>
        public static SelfEntities PwSelfDatabaseEntities
        {
            get
            {
                var context = new SelfEntities(selfConnectionStringhavash);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.ReadUncommitted);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullDefaultOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiNullsOn);
                context.Database.ExecuteSqlCommand(Resource.DalnoroResource.AnsiWarningsOn);
                return context;
            }
        }

        public static SqlConnection SelfSqlConnection()
        {
            return new SqlConnection(SelfConnectionStringPure);
        }

        /// <summary>
        /// Splits the Dalnoro store connection string into separate fields; name and server come
        /// from SqlConnection properties, user and password from SqlConnectionStringBuilder.
        /// </summary>
        public static ConnectionConfiguration GetConnectionDbConnection
        {
            get
            {
                var configuration = new ConnectionConfiguration();
                // Each of these two lines creates its own SqlConnection just to read a property;
                // neither is opened.
                configuration.DbName = DalnoroSqlConnection().Database;
                configuration.DbServerName = DalnoroSqlConnection().DataSource;
                var builder = new SqlConnectionStringBuilder(ConnectionStringPure);
                configuration.DbUserName = builder.UserID;
                // When the string has no password, the builder gives an empty string, which
                // becomes an empty SecureString.
                configuration.DbUserPassword = ToSecureString(builder.Password);
                return configuration;
            }
        }

        /// <summary>
        /// Copies the string one character at a time into a SecureString.
        /// </summary>
        private static System.Security.SecureString ToSecureString(string value)
        {
            var secure = new System.Security.SecureString();
            foreach (var c in value) secure.AppendChar(c);
            // Locked so that callers receiving the configuration cannot append to or change the
            // password.
            secure.MakeReadOnly();
            return secure;
        }
    }
}
