/*
 * Runs the filtered, sorted and optionally paged queries, the count query and batch updates for
 * special groups. Each call uses its own connection from the factory, which is disposed when the
 * call ends. Search and GetCount share the base class's BuildSearchClause with the alias spg, so a
 * given filter matches the same rows in both. A null search argument switches each method to the
 * plain command with empty placeholders and no parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public class SpecialGroupRepository : SpecialGroupBaseRepository, ISpecialGroupRepository
    {
        /// <summary>
        /// .ctor
        /// </summary>
        public SpecialGroupRepository(IConnectionFactory connectionFactory)
            : base( connectionFactory)
        {
        }

        public List<NewSpecialGroup> Search(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration> searchInfo)
        {
            using(IDbConnection connection = _connectionFactory.GetConnection())
            {

                if(searchInfo != null)
                {
                    // The alias spg matches the table alias used in the base commands.
                    var condition = BuildSearchClause(searchInfo.Filter, "spg");
                    var orderBy = searchInfo.GetSortStatement(SortColumnMap, "");
                    var rowNumberOrderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    
                    var hasPaging = searchInfo.IsPaged();
                    // Paged searches wrap the query in a ROW_NUMBER subquery whose OVER clause
                    // gets orderBy; unpaged searches put orderBy straight into the ORDER BY slot.
                    var commandText = hasPaging
                                          ? string.Format(CommandSelectWithPaging, condition, orderBy, rowNumberOrderBy)
                                          : string.Format(CommandSelect, condition, orderBy);

                    // GetParameters must supply a value for every @name that the search clause
                    // referenced.
                    return connection.Query<NewSpecialGroup>(commandText, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
                else
                {
                    // Without search info every row is returned, with no ORDER BY, so the row
                    // order is not fixed.
                    var commandText = string.Format(CommandSelect, string.Empty, string.Empty);

                    return connection.Query<NewSpecialGroup>(commandText, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }            
            }        
        }

        public int GetCount(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration> searchInfo)
        {
            if(searchInfo != null)
            {
                var condition = BuildSearchClause(searchInfo.Filter, "spg");
                using(var connection = _connectionFactory.GetConnection())
                {
                    var commandText = string.Format(CommandSelectCount, condition);

                    // The filter object itself is the parameter object, so Dapper binds its
                    // properties, such as GroupCodes and SysActive, to the matching @names.
                    return connection.ExecuteScalar<int>(commandText, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using(var connection = _connectionFactory.GetConnection())
                {
                    var commandText = string.Format(CommandSelectCount, string.Empty);

                    return connection.ExecuteScalar<int>(commandText, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
        }

        public void Update(List<NewSpecialGroup> entities)
        {
            // Every title is trimmed before the connection opens; a null Title throws here, and
            // then nothing is written.
            foreach(var itemEntity in entities)
            {
                SaveSpecialGroup(itemEntity);
            }

            using(var connection = _connectionFactory.GetConnection())
            {
                // Dapper runs the update once per list element, matching rows by GroupCode; a code
                // with no matching row changes nothing.
                connection.Execute(CommandUpdate, entities, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
    }
}
