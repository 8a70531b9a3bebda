/*
 * Runs the base class's Service queries and commands through Dapper, opening a connection from the
 * factory for each call and disposing it when the call ends. Search and GetCount build the same
 * WHERE fragment from the filter, so a count taken with the same paging data describes the full
 * unpaged result. Insert and Update normalize the entity's Title before binding it, and the write
 * methods discard the affected row count.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data;
using Dapper;

namespace Dalnoro.Data.Shared
{
	public class ServiceRepository : ServiceBaseRepository, IServiceRepository
	{
		public ServiceRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{
		}

		#region .: Custom Methods .:
		#region [ -- Searching Methods -- ]
		/// <summary>
		/// With null searchInfo both placeholders become empty, so every row comes back unfiltered
		/// and in no set order.
		/// </summary>
		public List<NewService> Search(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo)
		{
			using (IDbConnection connection = _connectionFactory.GetConnection())
			{
				var commandText = string.Empty;
				if (searchInfo != null)
				{
					string searchClause = BuildWhereClause(searchInfo.Filter, "rv");
					string orderByClause = searchInfo.GetSortStatement(SortColumnMap, "");
					string rowNumberClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber ");
					// The paged template puts the ordering inside OVER(...), while the plain
					// template appends it after the filter.
					commandText = searchInfo.IsPaged() ? string.Format(CommandSelectWithPaging, searchClause, orderByClause, rowNumberClause) : string.Format(CommandSelect, searchClause, orderByClause);
					// GetParameters() must supply every parameter named in the filter fragment and
					// in the paging clause.
					return connection.Query<NewService>(commandText, searchInfo.GetParameters(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
				commandText = string.Format(CommandSelect, string.Empty, string.Empty);
				return connection.Query<NewService>(commandText, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
			}
		}

		/// <summary>
		/// A null or empty list returns an empty result without opening a connection; [3, 17, 42]
		/// becomes "3,17,42" inside IN (...), and numbers with no row or with a zero reach time are
		/// simply absent from the result.
		/// </summary>
		public List<NewServiceReachTime> SearchWithReachTime(List<int> serivceNumbers)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(serivceNumbers))
			{
				return new List<NewServiceReachTime>();
			}
			var strServiceNumbers = string.Join(",", serivceNumbers);
			using (IDbConnection connection = _connectionFactory.GetConnection())
			{
				var commandText = string.Format(CommandSelectWithReachTime, strServiceNumbers);
				return connection.Query<NewServiceReachTime>(commandText, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
			}
		}
		public int GetCount(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo)
		{
			if (searchInfo != null)
			{
				string searchClause = BuildWhereClause(searchInfo.Filter, "rv");
				using (IDbConnection connection = _connectionFactory.GetConnection())
				{
					var commandText = string.Format(CommandCount, searchClause);
					return connection.ExecuteScalar<int>(commandText, searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
				}
			}
			using (IDbConnection connection = _connectionFactory.GetConnection())
			{
				var commandText = string.Format(CommandCount, string.Empty);
				return connection.ExecuteScalar<int>(commandText, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}

		#endregion [ -- Searching Methods -- ]

		#region [ -- Crud Methods -- ]
		public void Insert(NewService entity)
		{
			// Normalization happens before binding, so the stored Title and the caller's entity
			// both hold the converted text.
			NormalizeService(entity);
			using (IDbConnection connection = _connectionFactory.GetConnection())
			{
				var commandText = CommandInsert;
				var rowCounts = connection.Execute(commandText, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}

		public void Update(NewService entity)
		{
			NormalizeService(entity);
			using (IDbConnection connection = _connectionFactory.GetConnection())
			{
				var commandText = CommandUpdate;
				var rowCounts = connection.Execute(commandText, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}

		/// <summary>
		/// This removes the rows whose ServiceNumber matches; a number with no row is not reported,
		/// because the row count is discarded.
		/// </summary>
		public void Delete(int serviceNumber)
		{
			using (IDbConnection connection = _connectionFactory.GetConnection())
			{
				var commandText = CommandDelete;
				var rowCounts = connection.Execute(commandText, new { serviceNumber }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}
		#endregion [ -- Crud Methods -- ]
		#endregion .: Custom Methods .:
	}
}
