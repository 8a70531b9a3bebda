/*
 * Reads the "DBCS" connection string from the application configuration once. It shares that
 * string, a copy aimed at the CustomerDBOutput database and two fixed timeout values through one
 * instance.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace SelleZo.Data.Repositories.Assets
{
	public class ConnectionConfiguration
	{
		#region Members

		/// <summary>
		/// Lazy&lt;T&gt; in its default mode runs the private constructor on the first read of
		/// Instance, for one thread only, and keeps the result. A missing "DBCS" entry makes that
		/// first read throw.
		/// </summary>
		private static readonly Lazy<ConnectionConfiguration> _SETTINGS = new Lazy<ConnectionConfiguration>(() => new ConnectionConfiguration());
		private readonly string connectionString;
		private readonly string connectionStringForOutputData;
		private readonly int timeout;
		private readonly long timeoutForLong;

		#endregion

		#region Construction

		private ConnectionConfiguration()
		{
			connectionString = ConfigurationManager.ConnectionStrings["DBCS"].ConnectionString;
			timeout = 15000;
			timeoutForLong = 60000;
			// Only the initial catalog changes; the server, credentials and other options are
			// copied unchanged from DBCS.
			var sqlBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["DBCS"].ConnectionString);
			sqlBuilder.InitialCatalog = "CustomerDBOutput";
			connectionStringForOutputData = sqlBuilder.ConnectionString;
		}

		#endregion

		public static ConnectionConfiguration Instance
		{
			get { return _SETTINGS.Value; }
		}

		public string ConnectionString
		{
			get { return connectionString; }
		}

		public string ConnectionStringForOutputData
		{
			get { return connectionStringForOutputData; }
		}

		public int Timeout
		{
			get { return timeout; }
		}

		public long TimeoutForLong
		{
			get { return timeoutForLong; }
		}
	}
}
