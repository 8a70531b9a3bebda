/*
 * Runs reads and writes for position rows through the command text and helpers of
 * PositionBaseRepository. Each method opens its own connection from the factory and disposes it
 * when the call ends. It runs the command through Dapper with the factory's command timeout.
 * Search builds a filter clause and then picks a paged or a plain select template. GetCount builds
 * the same filter clause into the count template. Insert and Update normalize the entity before
 * writing it.
 */
namespace Dalnoro.Data.Shared
{
    #region using statements

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dapper;
    using Dalnoro.Data.Assets;
    using Dalnoro.SharedConcepts.GeneralDefinitions;
	using Dalnoro.ServiceShared.Dto.Shared;
	using Dalnoro.SharedConcepts.FilterDefinition;

    #endregion


    public class PositionRepository : PositionBaseRepository, IPositionRepository
    {
        #region Constructors and Destructors

        public PositionRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Selects the positions that match the search info.
        /// </summary>
        /// <param name="searchInfo">The search info.</param>
        /// <returns>List{NewPosition}.</returns>
        public List<NewPosition> Search(PagingData<PositionFilter, PositionSortEnumeration> searchInfo)
        {
            // The connection is opened here and disposed at the end of the using block, after the
            // result has been materialized.
            using (var conn = _connectionFactory.GetOpenConnection())
            {
                // Both branches below overwrite this value.
                var commandText = string.Empty;

                if (searchInfo != null)
                {
                    // Qualifies the filter fragments that BuildSearchCriteria returns.
                    var prefix = "p";
                    var searchClause = PositionBaseRepository.BuildSearchCriteria(searchInfo.Filter, prefix);
                    // sortColumns is the sort map from the base class; the empty prefix leaves the
                    // column names unqualified in the order statement.
                    var order = searchInfo.GetSortStatement(sortColumns, "");
                    // Names the derived-table alias and the row-number column that the paging
                    // condition filters on.
                    var paging = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // In the unpaged branch the paging string is built but not used, because the
                    // plain template has no {2} placeholder.
                    commandText = searchInfo.IsPaged()
                                      ? String.Format(CommandSelectWithPaging, searchClause, order ,paging)
                                      : String.Format(CommandSelect, searchClause, order);
                }
                else
                {
                    // With no search info, both placeholders are empty, so every row is returned
                    // with no filter and no order.
                    commandText = String.Format(CommandSelect, string.Empty,string.Empty);
                }

                // Parameter values come from GetParameters, or null when there is no search info.
                // ToList produces the List the method returns.
                return conn.Query<NewPosition>(commandText, searchInfo != null ? searchInfo.GetParameters() : null, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        /// <summary>
        /// Records the count.
        /// </summary>
        /// <param name="searchInfo">The search info.</param>
        /// <returns>System.Int32.</returns>
        public int GetCount(PagingData<PositionFilter, PositionSortEnumeration> searchInfo)
        {
            // Builds the same filter clause as Search but leaves out order and paging, since the
            // count does not need them.
            if (searchInfo != null)
            {
                const string prefix = "p";
                var searchClause = PositionBaseRepository.BuildSearchCriteria(searchInfo.Filter, prefix);

                using (var conn = _connectionFactory.GetOpenConnection())
                    return conn.ExecuteScalar<int>(String.Format(CommandSelectCount, searchClause), searchInfo.Filter, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
            else
            {
                // With no search info, the count covers every row.
                using (var conn = _connectionFactory.GetOpenConnection())
                    return conn.ExecuteScalar<int>(String.Format(CommandSelectCount, string.Empty), null, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// Inserts the specified position.
        /// </summary>
        /// <param name="entity">The position.</param>
		public void Insert(NewPosition entity)
        {
            // Runs before the connection is opened, so the entity is normalized in place before
            // Dapper reads its properties as parameters.
            PositionBaseRepository.NormalizeEntity(entity);

            using (var conn = _connectionFactory.GetOpenConnection())
                conn.Execute(CommandInsert, entity, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        /// <summary>
        /// Updates the specified position.
        /// </summary>
        /// <param name="entity">The position.</param>
		public void Update(NewPosition entity)
        {
            // Same normalization as Insert, so updated and inserted rows receive the same
            // treatment.
            PositionBaseRepository.NormalizeEntity(entity);

            using (var conn = _connectionFactory.GetOpenConnection())
                conn.Execute(CommandUpdate, entity, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        /// <summary>
        /// Deletes the specified position.
        /// </summary>
        /// <param name="gradeNumber">The grade number.</param>
        public void Delete(int gradeNumber)
        {
            // The anonymous object provides a single property, gradeNumber, as the only parameter
            // value.
            using (var conn = _connectionFactory.GetOpenConnection())
                conn.Execute(CommandDelete, new { gradeNumber }, commandType: System.Data.CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }
        #endregion
    }
}
