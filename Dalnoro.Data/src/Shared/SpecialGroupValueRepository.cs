/*
 * Dapper repository for SpecialGroupValues: each method opens its own connection from the factory,
 * fills a template from the base class and runs it with the factory's command timeout. Search and
 * GetCount build the same filter clause, so a count matches the rows a search returns. Insert and
 * Update trim Value before writing, and Merge hands the work to a stored procedure.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Shared
{
	public class SpecialGroupValueRepository : SpecialGroupValueBaseRepository, ISpecialGroupValueRepository
	{
		public SpecialGroupValueRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{
		}

		/// <summary>
		/// A null searchInfo returns every row unfiltered and unsorted; otherwise the paged or
		/// unpaged template is chosen by IsPaged.
		/// </summary>
		public List<NewSpecialGroupValue> Search(PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> searchInfo)
		{

			using (IDbConnection dbConnection = _connectionFactory.GetConnection())
			{

				if (searchInfo != null)
				{
					string commandSelectCount;
					// The alias spgv matches the one given to the table in every select template.
					string filterQuery = BuildFilterClause(searchInfo.Filter, "spgv");


					string orderByQuery = searchInfo.GetSortStatement(SortColumnNames, string.Empty);
					string rowNumberPartition = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

					// Unpaged, the sort goes into the plain select's {1}; paged, it goes inside
					// OVER ( ) and the paging text fills {2}.
					if (!searchInfo.IsPaged())
					{
						commandSelectCount = string.Format(CommandSelect, filterQuery, orderByQuery);
					}
					else
					{
						commandSelectCount = string.Format(CommandSelectWithPaging, filterQuery, orderByQuery, rowNumberPartition);
					}


					// Rows are streamed unbuffered, so ToList must read them all before the using
					// block disposes the connection.
					return dbConnection.Query<NewSpecialGroupValue>(
						   commandSelectCount,
						   searchInfo.GetParameters(),
						   commandType: CommandType.Text,
						   buffered: false,
						   commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
				else
				{
					string commandSelectCount = string.Format(CommandSelect, string.Empty, string.Empty);

					return dbConnection.Query<NewSpecialGroupValue>(
						   commandSelectCount,
						   commandType: CommandType.Text,
						   buffered: false,
						   commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
				}
			}
		}


		/// <summary>
		/// The filter object itself is the parameter source, so its Ids, SpecialGroupsCodes and
		/// trimmed Value bind to the @ names in the filter clause.
		/// </summary>
		public int GetCount(PagingData<SpecialGroupValueFilter, SpecialGroupValueSortEnumeration> searchInfo)
		{
			int count;
			if (searchInfo != null)
			{
				string filterQuery = BuildFilterClause(searchInfo.Filter, "spgv");

				using (IDbConnection dbConnection = _connectionFactory.GetConnection())
				{
					string commandSelectCount = string.Format(CommandSelectCount, filterQuery);
					count = dbConnection.ExecuteScalar<int>(
							commandSelectCount,
							searchInfo.Filter,
							commandType: CommandType.Text,
							commandTimeout: _connectionFactory.GetCommandTimeout());
				}
			}
			else
			{
				using (IDbConnection dbConnection = _connectionFactory.GetConnection())
				{
					string commandSelectCount = string.Format(CommandSelectCount, string.Empty);
					count = dbConnection.ExecuteScalar<int>(
							commandSelectCount,
							commandType: CommandType.Text,
							commandTimeout: _connectionFactory.GetCommandTimeout());
				}
			}

			return count;
		}

		/// <summary>
		/// Trims Value, runs the insert and the identity select as one batch, then writes the new
		/// id onto the same entity it returns.
		/// </summary>
		public NewSpecialGroupValue Insert(NewSpecialGroupValue entity)
		{
			ValidateEntity(entity);

			using (IDbConnection dbConnection = _connectionFactory.GetConnection())
			{

				// SCOPE_IDENTITY in the insert's own batch gives this row's id, whatever other
				// sessions insert meanwhile.
				int entityId = dbConnection.ExecuteScalar<int>(
					 CommandInsert + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)",
					 entity,
					 commandType: CommandType.Text,
					 commandTimeout: _connectionFactory.GetCommandTimeout());
				entity.Id = entityId;
			}


			return entity;
		}

		/// <summary>
		/// Matches by Id; if no row has that Id, nothing changes and no error is raised, as the
		/// affected count is ignored.
		/// </summary>
		public void Update(NewSpecialGroupValue entity)
		{
			ValidateEntity(entity);

			using (IDbConnection dbConnection = _connectionFactory.GetConnection())
			{
				dbConnection.Execute(
							CommandUpdate,
							entity,
							null,
							commandType: CommandType.Text,
							commandTimeout: _connectionFactory.GetCommandTimeout()
							);
			}
		}

		/// <summary>
		/// Deleting an Id that does not exist affects no rows and is not reported.
		/// </summary>
		public void Delete(int id)
		{
			using (IDbConnection dbConnection = _connectionFactory.GetConnection())
			{
				dbConnection.Execute(
							CommandDelete,
							new { Id = id },
							null,
							commandType: CommandType.Text,
							commandTimeout: _connectionFactory.GetCommandTimeout()
							);
			}
		}

		/// <summary>
		/// The anonymous object's property names, including SpecialGrouCode, become the procedure's
		/// parameter names; any rows it returns are discarded.
		/// </summary>
		public void Merge(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId, int specialGrouCode)
		{
			using (IDbConnection dbConnection = _connectionFactory.GetConnection())
			{
				dbConnection.Query(
							CommandMerge,
							new { sourceSpecialGroupValueId, destinationSpecialGroupValueId, SpecialGrouCode = specialGrouCode },
							null,
							buffered: true,
							commandType: CommandType.StoredProcedure,
							commandTimeout: _connectionFactory.GetCommandTimeout()
							);
			}
		}
	}
}
