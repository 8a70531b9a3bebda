/*
 * Runs the base class's SQL against the Calen table through Dapper, each method opening its own
 * connection from the factory, running one command with the factory's timeout, and disposing the
 * connection. Insert and Update take a list, which Dapper runs the command for once per element.
 * SearchCalen adds the filter and ordering text to the select command, and
 * UpdateCalenForSpecificDate sets a single day column for one year and month.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Shared
{
	public class CalenRepository : CalenBaseRepository, ICalenRepository
	{
		public CalenRepository(Assets.IConnectionFactory connectionFactory)
			: base(connectionFactory)
		{
		}

		/// <summary>
		/// With a list as the parameter object Dapper runs the INSERT once per element, binding
		/// each element's properties by name; an empty list runs nothing.
		/// </summary>
		public void Insert(List<NewCalen> entities)
		{
			using (var conn = _connectionFactory.GetConnection())
				conn.Execute(CommandInsert, entities, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
		}
		/// <summary>
		/// Each element updates whichever rows share its Year and Month.
		/// </summary>
		public void Update(List<NewCalen> entities)
		{
			using (var conn = _connectionFactory.GetConnection())
				conn.Execute(CommandUpdate, entities, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
		}
		public List<NewCalen> SearchCalen(PagingData<CalenFilter, CalenSortEnumeration> searchInfo)
		{
			if (searchInfo != null)
			{
				var whereClause = BuildFilterClause(searchInfo.Filter, "cl");
				// The sort text is built from SortColumnMap, so only Id, Year and Month map to
				// columns.
				var orderByClause = searchInfo.GetSortStatement(SortColumnMap, "");

				var commandText = string.Format(CommandSelect, whereClause, orderByClause);

				using (var conn = _connectionFactory.GetConnection())
					return conn.Query<NewCalen>(commandText, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
			}
			else
			{
				// With no search info there is no filter or ordering, so every row is returned in
				// whatever order the database yields.
				var commandText = string.Format(CommandSelect, string.Empty, string.Empty);

				using (var conn = _connectionFactory.GetConnection())
					return conn.Query<NewCalen>(commandText, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
			}
		}
		/// <summary>
		/// The day of datePersian picks the column, so day 12 of month 3 of year 1402 sets D12 to
		/// the status's integer value on rows with Year 1402 and Month 3, and QueryFirst reads the
		/// row count the command selects.
		/// </summary>
		public int UpdateCalenForSpecificDate(List<short> groupNumbers, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus)
		{
			using (var conn = _connectionFactory.GetConnection())
				return conn.QueryFirst<int>
				(
					string.Format(CommandUpdateSpecificDate, datePersian.Day),
					new
					{
						ColumnValue = (int)dayStatus,
						Year = datePersian.Year,
						Month = datePersian.Month
					},
					commandTimeout: _connectionFactory.GetCommandTimeout()
				);
		}
	}
}
