/*
 * Writes one row to the TimeRecords table on each Insert call.
 */
using System.Data;
using Dapper;
using SelleZo.Data.Classes;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
	public class TimeRecordsRepository : TimeRecordsBaseRepository, ITimeRecordsRepository
	{
		#region Constructor
		public TimeRecordsRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{
		}
		#endregion

		#region Imlementation of ITimeRecordsRepository
		public void Insert(NewTimeRecords timeRecords)
		{
			using (IDbConnection cn = this.ConnectionFactory.Connection())
			{
				// Dapper binds the record's properties to the INSERT parameters. Database errors
				// reach the caller, and the using block still disposes the connection.
				int result = cn.Execute(InnerInsert, timeRecords, commandTimeout: ConnectionFactory.TimeoutCommand(), commandType: CommandType.Text);
			}
		}
		#endregion
	}
}
