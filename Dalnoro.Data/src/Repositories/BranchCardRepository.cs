/*
 * Reads and writes branch card rows through Dapper, using the SQL templates and search-clause
 * builder inherited from BranchCardBaseRepository. Search and GetCount build a filter clause from
 * the paging data, choose a template with or without a join depending on whether card type codes
 * are filtered, fill its placeholders with string.Format and run it. Insert and Update first run
 * ConvertToPersian on every entity, then execute one command over the whole list. Each method
 * opens and disposes its own connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
	public class BranchCardRepository : BranchCardBaseRepository, IBranchCardRepository
	{
        #region Constructors ...

        /// <summary>
        /// The factory goes to the base class, which keeps it so every method here can open
        /// connections and read the command timeout.
        /// </summary>
        public BranchCardRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {

        }

        #endregion

		#region Methods .....

		/// <summary>
		/// Returns one page or every matching card; with null paging data it runs the plain select
		/// with no filter and no ordering.
		/// </summary>
		public List<NewBranchCard> Search(PagingData<BranchCardFilter, BranchCardSortEnumeration> searchInfo)
        {
            using (var myConnection = _connectionFactory.GetConnection())
            {
                if (searchInfo != null)
                {
                    // The aliases "bc", "c" and "ct" must match the table aliases inside the
                    // templates, since the clause is pasted into them as text.
                    var statement = GetSearchClause(searchInfo.Filter, "bc", "c", "ct");
                    var searchPredicate = searchInfo.GetSortStatement(BranchCardBaseRepository.SortColumnMap, "bc");
                    // Only the paged templates use this third argument, the row-number expression
                    // over the "tmp" derived table that picks the requested page.
                    var orderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    var paged = searchInfo.IsPaged();

                    string searchCommand;

                    // Filtering by card type needs the joined templates, while a search without
                    // codes skips the join.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(searchInfo.Filter.CardTypeCodes))
                    {
                        searchCommand = paged ?
                            string.Format(CommandSelectWithJoinWithPaging, statement, searchPredicate, orderBy) :
                            string.Format(CommandSelectWithJoin, statement, searchPredicate);
                    }
                    else
                    {
                        searchCommand = paged ?
                            string.Format(CommandSelectWithPaging, statement, searchPredicate, orderBy) :
                            string.Format(CommandSelect, statement, searchPredicate);
                    }

                    // Parameters come from the paging data, so it must supply every name that the
                    // search clause and paging expression refer to.
                    var result = myConnection.Query<NewBranchCard>(searchCommand, searchInfo.GetParameters(), commandType: CommandType.Text,
                                                                   commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                    return result;
                }
                else
                {
                    // Both placeholders get empty strings, so no filter or ordering text is added.
                    var searchCommand = string.Format(CommandSelect, string.Empty, string.Empty);
                    var result = myConnection.Query<NewBranchCard>(searchCommand, commandType: CommandType.Text,
                                                                   commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                    return result;
                }
            }
        }
        /// <summary>
        /// Counts rows with the same filter clause that Search uses, but binds parameters from the
        /// filter object rather than from the paging data.
        /// </summary>
        public int GetCount(PagingData<BranchCardFilter, BranchCardSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var statement = GetSearchClause(searchInfo.Filter, "bc", "c", "ct");
                // A count takes no ORDER BY: SQL Server refuses one on a column outside the aggregate.
                var searchPredicate = string.Empty;
                // A null filter also falls back to the count without the join, so the card-type
                // check never dereferences it.
                var searchCommand = searchInfo.Filter == null || CollectionHelper.IsCollectionNullOrEmpty(searchInfo.Filter.CardTypeCodes) ?
                    string.Format(CommandSelectCount, statement, searchPredicate) :
                    string.Format(CommandSelectCountWithJoin, statement, searchPredicate);

                    using (var myConnection = _connectionFactory.GetConnection())
                    {
                        return myConnection.ExecuteScalar<int>(searchCommand, searchInfo.Filter, commandType: CommandType.Text,
                                                               commandTimeout: _connectionFactory.GetCommandTimeout());
                    }
            }
            else
            {
                var searchCommand = string.Format(CommandSelectCount, string.Empty, string.Empty);

                using (var myConnection = _connectionFactory.GetConnection())
                {
                    return myConnection.ExecuteScalar<int>(searchCommand, commandType: CommandType.Text,
                                                           commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
        }

        /// <summary>
        /// A null or empty list returns before any connection is opened.
        /// </summary>
        public void Update(List<NewBranchCard> entities)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            foreach (var entity in entities)
            {
                ConvertToPersian(entity);
            }

            // Open connection:
            using (var myConnection = _connectionFactory.GetConnection())
            {
                // Dapper runs CommandUpdate once for each element of the list and binds that
                // element's properties as parameters; no transaction is opened here.
                myConnection.Execute(CommandUpdate, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }

        }
        public void Insert(List<NewBranchCard> entities)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            foreach (var entity in entities)
            {
                ConvertToPersian(entity);
            }

            // Open connection:
            using (var myConnection = _connectionFactory.GetConnection())
            {
                // As in Update, CommandInsertShift runs once for each entity over one connection.
                myConnection.Execute(CommandInsertShift, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

		#endregion
	}
}
