/*
 * Reads and writes notification rows through Dapper, on connections opened from the injected
 * factory and closed by a using block in each method. Each search method formats command templates
 * from NotificationBaseRepository with three parts: a filter fragment from BuildSearchClause, a
 * sort clause and, when paging is asked for, an outer row-number ordering. The employee variants
 * also insert a comma-separated list of employee numbers. Counts use the same filter fragment as
 * the searches, so totals line up with the rows returned. Insert and Update first call
 * AddNotificationParameters on the entity, then pass the entity itself as the parameter object.
 */
namespace Dalnoro.Data.Shared
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Data.SqlClient;
	using Dalnoro.Common;
	using Dalnoro.SharedConcepts.GeneralDefinitions;
	using Dalnoro.SharedConcepts;
	using Dalnoro.SharedConcepts.FilterDefinition;
	using System.Data;
	using Dapper;
	using Dalnoro.ServiceShared.Dto.Dalnoro;
	using Dalnoro.ServiceShared.Dto.Shared;
	using Dalnoro.Data.Assets;

	/// <summary>
	/// Declares no fields of its own; the connection factory, SQL templates, SortColumnMap and
	/// clause builders all come from the base class.
	/// </summary>
	public class NotificationRepository : NotificationBaseRepository , INotificationRepository
	{
        /// <summary>
        /// Hands the factory to the base, which exposes it as _connectionFactory for every query
        /// below.
        /// </summary>
        public NotificationRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
		}

		/// <summary>
		/// Returns notifications matching the paging data's filter and sort; a null argument runs
		/// the template with nothing put in for filter or sort.
		/// </summary>
		public List<NewNotification> Search(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo)
		{
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
			string sql;
			if (searchInfo != null)
			{
			var filterText = BuildSearchClause(searchInfo.Filter, "ntf");
			// Sort columns are translated through SortColumnMap; the row-number statement uses the
			// alias "tmp" and the column RowNumber to order the outer paged query.
			var sortText = searchInfo.GetSortStatement(SortColumnMap, "");
			var outerSortText = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            // Paged templates take a third placeholder for the outer row-number ordering, while
            // unpaged ones take only filter and sort.
            sql = searchInfo.IsPaged() ?
				string.Format(CommandSelectWithPaging, 
				filterText,
				sortText,
				outerSortText
				) : string.Format(CommandSelect, filterText,
				sortText
				);

				// Values used by the generated fragments are bound from
				// searchInfo.GetParameters().
				return connection.Query<NewNotification>(sql, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
				else
				{
					// Empty strings fill both placeholders, so no filter or sort text is inserted.
					sql = string.Format(CommandSelect, string.Empty, string.Empty);
					return connection.Query<NewNotification>(sql, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
			}
		}
		
		/// <summary>
		/// Works like Search but is limited to the given employee numbers; a null or empty list
		/// returns a new empty list without opening a connection.
		/// </summary>
		public List<NewNotification> SearchForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo ,List<long> employeeNumbers)
		{
			if(employeeNumbers.IsCollectionNullOrEmpty())
			{
				return new List<NewNotification>();
			}
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
            string sql;
			if (searchInfo != null)
			{
			// The numbers are joined into SQL text for the template's list placeholder, e.g. [101,
			// 205] becomes "101, 205".
			var employeeNumbersText = string.Join(", ", employeeNumbers.Select(a=>a.ToString()));
			var filterText = BuildSearchClause(searchInfo.Filter, "ntf");
			var sortText = searchInfo.GetSortStatement(SortColumnMap, "");
			var outerSortText = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            // The employee list is the fourth placeholder in the paged template but the third in
            // the unpaged one, after filter and sort.
            sql = searchInfo.IsPaged() ?
				string.Format(CommandSelectForEmployeeWithPaging, 
				filterText,
				sortText,
				outerSortText,
				employeeNumbersText
				) : string.Format(CommandSelectForEmployee, filterText,
				sortText,
				employeeNumbersText
				);

				return connection.Query<NewNotification>(sql, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
				else
				{
					// Without paging data this runs the same plain CommandSelect as Search, with
					// empty filter and sort.
					sql = string.Format(CommandSelect, string.Empty, string.Empty);
					return connection.Query<NewNotification>(sql, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
			}
		}
		
		/// <summary>
		/// Follows the same flow as Search, but formats the summary templates and maps rows to
		/// NewNotificationSummary.
		/// </summary>
		public List<NewNotificationSummary> SearchSummary(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo)
		{
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
			string sql;
			if (searchInfo != null)
			{
			var filterText = BuildSearchClause(searchInfo.Filter, "ntf");
			var sortText = searchInfo.GetSortStatement(SortColumnMap, "");
			var outerSortText = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            sql = searchInfo.IsPaged() ?
				string.Format(CommandSelectSummaryWithPaging, 
				filterText,
				sortText,
				outerSortText
				) : string.Format(CommandSelectSummary, filterText,
				sortText
				);

				return connection.Query<NewNotificationSummary>(sql, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
				else
				{
					sql = string.Format(CommandSelectSummary, string.Empty, string.Empty);
					return connection.Query<NewNotificationSummary>(sql, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
			}
		}
		
		/// <summary>
		/// The summary counterpart of SearchForEmployee, with the same placeholder order in the
		/// summary employee templates.
		/// </summary>
		public List<NewNotificationSummary> SearchSummaryForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo ,List<long> employeeNumbers)
		{
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
            string sql;
			if (searchInfo != null)
			{
			var employeeNumbersText = string.Join(", ", employeeNumbers.Select(a=>a.ToString()));
			var filterText = BuildSearchClause(searchInfo.Filter, "ntf");
			var sortText = searchInfo.GetSortStatement(SortColumnMap, "");
			var outerSortText = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            sql = searchInfo.IsPaged() ?
				string.Format(CommandSelectSummaryForEmployeeWithPaging, 
				filterText,
				sortText,
				outerSortText,
				employeeNumbersText
				) : string.Format(CommandSelectSummaryForEmployee, filterText,
				sortText,
				employeeNumbersText
				);

				return connection.Query<NewNotificationSummary>(sql, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
				else
				{
					sql = string.Format(CommandSelectSummary, string.Empty, string.Empty);
					return connection.Query<NewNotificationSummary>(sql, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
			}
		}
		
		/// <summary>
		/// Counts notifications matching the filter alone; paging and sort are not applied, so the
		/// result is the full total behind a paged list.
		/// </summary>
		public int GetCount(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo)
		{
			string filterText;
			int count;
			if (searchInfo != null)
			{
			filterText = BuildSearchClause(searchInfo.Filter, "ntf");
			
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
			var sql = string.Format(CountCommand, filterText);
				   // Here the Filter object itself supplies the parameter values, not
				   // GetParameters as in the searches.
				   count = connection.ExecuteScalar<int>(sql, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
			}
			else
			{
			
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
			// With no paging data, the count runs with an empty filter placeholder.
			var sql = string.Format(CountCommand, string.Empty);    
                   count = connection.ExecuteScalar<int>(sql, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
			}
			return count;
		}
		
		/// <summary>
		/// Formats the filter as placeholder 0 and the employee list as placeholder 1 of
		/// CountForEmployeeCommand.
		/// </summary>
		public int GetCountForEmployee(PagingData<NotificationFilter, NotificationSortEnumeration> searchInfo ,List<long> employeeNumbers)
		{
			string filterText;
			string employeeNumbersText;
			int count;
			if (searchInfo != null)
			{
			employeeNumbersText = string.Join(", ", employeeNumbers.Select(a=>a.ToString()));
			filterText = BuildSearchClause(searchInfo.Filter, "ntf");
			
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
			var sql = string.Format(CountForEmployeeCommand, filterText ,employeeNumbersText);
				   count = connection.ExecuteScalar<int>(sql, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
			}
			else
			{
			
			using (IDbConnection connection = _connectionFactory.GetOpenConnection())
			{
			// Without paging data this uses the plain CountCommand with an empty filter, as
			// GetCount does.
			var sql = string.Format(CountCommand, string.Empty);    
                   count = connection.ExecuteScalar<int>(sql, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
			}
			return count;
		}

		
		/// <summary>
		/// Stores a new notification and writes the generated identity back to entity.Id.
		/// </summary>
		public void Insert(NewNotification entity)
		{
			// Called before the connection opens and before Dapper reads the entity's properties
			// as parameters.
			AddNotificationParameters(entity) ;
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                // SCOPE_IDENTITY in the insert's own batch gives this row's id, whatever other
                // sessions insert meanwhile.
                int id = connection.ExecuteScalar<int>(CommandInsert + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)", entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                // Callers read the new key from the same object after the call returns.
                entity.Id = id;
            }
		}

		/// <summary>
		/// Applies the same AddNotificationParameters step as Insert, then runs CommandUpdate with
		/// the entity's properties as parameters.
		/// </summary>
		public void Update(NewNotification entity)
		{
			AddNotificationParameters(entity) ;
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                int id = connection.Execute(CommandUpdate, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
		}

		/// <summary>
		/// Deletes by key, passing the id through an anonymous object as a parameter named Id.
		/// </summary>
		public void Delete(int id)
		{
            using (IDbConnection connection = _connectionFactory.GetOpenConnection())
            {
                var _id = connection.Execute(CommandDelete, new { Id = id }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
		}

	}
}
