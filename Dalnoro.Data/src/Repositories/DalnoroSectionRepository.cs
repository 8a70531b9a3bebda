/*
 * Reads and writes section rows through Dapper, opening a connection for each call and disposing
 * it when the call ends. Search and GetCount fill the base class's SQL templates with a filter
 * clause and a join clause from the base builders, using aliases s, sp and e, plus a sort clause
 * and a row-number clause from the paging data. Insert, Update and Delete run fixed commands, with
 * the entity or the section number as parameters. With null paging data, both reads fill every
 * template slot with an empty string, giving an unfiltered query with no ORDER BY.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Section repository; SQL text, sort map, search and join builders and parameter binding come
    /// from DalnoroSectionBaseRepository.
    /// </summary>
    public class DalnoroSectionRepository : DalnoroSectionBaseRepository, IDalnoroSectionRepository
    {
        public DalnoroSectionRepository(IConnectionFactory connectionFactory):base(connectionFactory)
        {
        }
        /// <summary>
        /// The paged template takes {0} filter, {1} sort, {2} row-number range and {3} joins; the
        /// unpaged one takes {0} filter, {1} sort and {2} joins. Here searchOrderByClause carries
        /// the filter text and searchClause carries the sort text, and they are passed in that
        /// order.
        /// </summary>
        public List<NewDalnoroSection> Search(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                string commandText;
                if (searchInfo != null)
                {
                    string searchOrderByClause = BuildSearchClause(searchInfo.Filter, "s", "sp", "e");
                    string searchClause = searchInfo.GetSortStatement(DalnoroSectionRepository.SortExpressions, "");
                    string orderByClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    commandText = searchInfo.IsPaged() ? string.Format(DalnoroSectionRepository.CommandSelectWithPaging, searchOrderByClause, searchClause, orderByClause, BuildJoinClause(searchInfo.Filter))
                        : string.Format(DalnoroSectionRepository.CommandSelect, searchOrderByClause, searchClause, BuildJoinClause(searchInfo.Filter));
                    // GetParameters must supply every @name that the filter clause writes. With
                    // buffered set to true, Dapper loads all rows before ToList copies them.
                    return conn.Query<NewDalnoroSection>(commandText, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                // With no paging data, all three slots are empty, so every row comes back with no
                // filter, no joins and no ORDER BY.
                commandText = string.Format(DalnoroSectionRepository.CommandSelect, string.Empty, string.Empty, string.Empty);
                return conn.Query<NewDalnoroSection>(commandText, null, null, true, this._connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<SectionFilter, SectionSortEnumeration> searchInfo)
        {
            string commandText;
            if (searchInfo != null)
            {
                string searchClause = BuildSearchClause(searchInfo.Filter, "s", "sp", "e");
                commandText = string.Format(CommandSelectCount, searchClause, BuildJoinClause(searchInfo.Filter));
                using (IDbConnection conn = _connectionFactory.GetConnection())
                {
                    // Unlike Search, the filter object itself is the parameter source, so its
                    // property names must match the @names in the filter clause.
                    return conn.ExecuteScalar<int>(commandText, searchInfo.Filter, null, this._connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            // Three empty strings are passed, but string.Format ignores any arguments the count
            // template has no slot for.
            commandText = string.Format(DalnoroSectionRepository.CommandSelectCount, string.Empty, string.Empty,string.Empty);
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                return conn.ExecuteScalar<int>(commandText, null, null, this._connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void Insert(NewDalnoroSection entity)
        {
            BindNewSectionParameters(entity);
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(CommandInsert, entity, null, this._connectionFactory.GetCommandTimeout(), CommandType.Text);

            }
        }
        public void Update(NewDalnoroSection entity)
        {
            BindNewSectionParameters(entity);
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(CommandUpdate, entity, null, this._connectionFactory.GetCommandTimeout(), CommandType.Text);

            }
        }
        public void Delete(int sectionNumber)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(DalnoroSectionRepository.CommandDelete, new
                {
                    SectionNumber = sectionNumber
                }, null, this._connectionFactory.GetCommandTimeout(), CommandType.Text);

            }
        }
    }
}
