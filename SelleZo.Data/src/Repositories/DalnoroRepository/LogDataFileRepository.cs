/*
 * Runs the shared LogDataFile SELECT, optionally filtered, and maps each row to NewLogDataFile by
 * column alias.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Dapper;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
	public class LogDataFileRepository : LogDataFileBaseRepository, ILogDataFileRepository
	{
		#region Constructor
		public LogDataFileRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{
		}
		#endregion

		#region Imlementation of ILogDataFileRepository
		public List<NewLogDataFile> Search(NewLogDataFileFilter logDataFileFilter)
		{
			// The connection is disposed when the block ends, after ToList has read every row.
			using (IDbConnection cn = this.ConnectionFactory.Connection())
			{
				string sql;

				if (logDataFileFilter != null)
				{
					var whereClause = GetSearchClause(logDataFileFilter, "ldf");
					// The ordering slot is always empty, so row order is not guaranteed. The
					// filter doubles as the parameter object, binding each @name to its property.
					sql = string.Format(CultureInfo.InvariantCulture, SelectCommand, whereClause, string.Empty);
					return
						cn.Query<NewLogDataFile>(sql, logDataFileFilter, commandType: CommandType.Text, commandTimeout: ConnectionFactory.TimeoutCommand()).ToList();
				}
					

				// With no filter there are no parameters, so neither slot is filled and every row
				// comes back.
				sql = string.Format(CultureInfo.InvariantCulture, SelectCommand, string.Empty, string.Empty);
				return
					cn.Query<NewLogDataFile>(sql, commandType: CommandType.Text, commandTimeout: ConnectionFactory.TimeoutCommand()).ToList();
			}
		}
		#endregion
	}
}
