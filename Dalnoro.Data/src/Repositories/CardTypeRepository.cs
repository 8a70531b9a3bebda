/*
 * Reads, counts and batch-updates card types, using the SQL templates and helpers of
 * CardTypeBaseRepository. Search and GetCount build their WHERE text with the same
 * BuildSearchCondition call, so a page and its total describe the same rows. Search picks the
 * paged or the plain template, depending on the search info. Each method opens its own connection
 * from the factory and disposes it before returning.
 */
using System.Collections.Generic;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data;
using Dalnoro.Common;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    public class CardTypeRepository : CardTypeBaseRepository, ICardTypeRepository
    {
        #region Constructs

        public CardTypeRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }
        #endregion

       /// <summary>
       /// A null searchInfo runs the plain select with no condition and no ordering, returning
       /// every row.
       /// </summary>
       public List<NewCardType> Search(PagingData<CardTypeFilter, CardTypeSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string command;
               if (searchInfo != null)
                {
                    var commandWhere = BuildSearchCondition(searchInfo.Filter, "ct");
                    // The sort text fills slot {1} of either template. In the paged one it sits
                    // inside ROW_NUMBER() OVER (...).
                    var commandSort = searchInfo.GetSortStatement(SortColumns, "");
                    var commandPagingRowNumber = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // When IsPaged is true, the paging text built on tmp.RowNumber fills {2} of
                    // the paged template. Otherwise it is unused.
                    command = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, commandWhere, commandSort, commandPagingRowNumber)
                        : string.Format(CommandSelect, commandWhere, commandSort);
                    
                 // Parameter values come from searchInfo.GetParameters(), which must supply every
                 // name referenced by the search condition.
                 return connection.Query<NewCardType>(command, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
               
                command = string.Format(CommandSelect, string.Empty, string.Empty);
                return connection.Query<NewCardType>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Counts rows under the same condition as Search, binding parameters straight from
        /// searchInfo.Filter. A null searchInfo counts the whole table.
        /// </summary>
        public int GetCount(PagingData<CardTypeFilter, CardTypeSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                if (searchInfo != null)
                {
                    var commandWhere = BuildSearchCondition(searchInfo.Filter, "ct");
                    var command = string.Format(CommandSelectCount, commandWhere);
                    return connection.ExecuteScalar<int>(command, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Update(List<NewCardType> entities)
        {
            // Returns before opening a connection when the list is null or empty.
            if (entities.IsCollectionNullOrEmpty())
                return; 
            
            foreach (var entity in entities) {
                // Titles are normalized on the caller's own objects before saving.
                ConvertToPersian(entity); 
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                // Given a list as the parameter, Dapper runs CommandUpdate once for each element.
                connection.Execute(CommandUpdate, entities, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
