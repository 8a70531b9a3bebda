/*
 * Reads and writes user access groups and the weekly time slots attached to each group, running
 * SQL through Dapper on connections from the injected factory. Search and GetCount fill SQL
 * templates with a WHERE clause built from the filter and with sort and row-number fragments.
 * Search then loads the slots for every returned group in one further query and attaches them in
 * memory. Insert and Update save the group row first and then write its slots under the group's
 * id. Each public method opens and disposes its own connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The templates, SortColumnMap, BuildWhereClause and _connectionFactory used here are not
    /// declared in this class, so they come from the base repository.
    /// </summary>
    public class UserAccessGroupRepository : UserAccessBaseGroupRepository, IUserAccessGroupRepository
    {
        public UserAccessGroupRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        public List<NewUserAccessGroup> Search(PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration> searchInfo)
        {
            List<NewUserAccessGroup> lstUAG;
            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                string strQuery;
                if (searchInfo != null)
                {
                    // The alias "uag" is passed so the generated conditions are qualified with the
                    // same table alias the templates use.
                    string whereCondition = BuildWhereClause(searchInfo.Filter, "uag");
                    string orderBy = searchInfo.GetSortStatement(SortColumnMap, "");
                    string otherCols = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    
                    // The two templates take their arguments in different orders: the paged one
                    // gets sort, condition and row-number columns as {0}, {1}, {2}, while the
                    // plain one gets condition then sort. A template edit must keep this order.
                    if (searchInfo.IsPaged())
                    {
                        strQuery = string.Format(PagedSelectTemplate, orderBy, whereCondition, otherCols);
                    }
                    else
                    {
                        strQuery = string.Format(SelectTemplate, whereCondition, orderBy);
                    }

                    lstUAG = cnn.Query<NewUserAccessGroup>(strQuery, searchInfo.GetParameters(),
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                else
                {
                    // With no search info, both placeholders get empty strings and no parameters
                    // are sent, so every group comes back unfiltered and unsorted.
                    strQuery = string.Format(SelectTemplate, string.Empty, string.Empty);
                    lstUAG = cnn.Query<NewUserAccessGroup>(strQuery,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
            // Slots are fetched once for all found groups, not per group. For example, groups 3
            // and 7 give one query with Ids [3, 7], and each group then keeps only the slots whose
            // UserAccessGroupId matches its Id.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(lstUAG))
            {
                List<NewUagWeekTime> lstWeekTimes = GetUagWeekTime(lstUAG.Select(uag => uag.Id).ToList());
                foreach (var uag in lstUAG)
                {
                    // A group with no slots gets an empty list rather than null.
                    uag.UagWeekTimes = lstWeekTimes.Where(wt => wt.UserAccessGroupId == uag.Id).ToList();
                }
            }
            return lstUAG;
        }

        /// <summary>
        /// Counts the rows that match the same filter as Search, without paging, so a caller can
        /// size its pages.
        /// </summary>
        public int GetCount(PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration> searchInfo)
        {
            string whereCondition;
            if (searchInfo != null)
            {
                whereCondition = BuildWhereClause(searchInfo.Filter, "uag");
                using (IDbConnection cnn = _connectionFactory.GetConnection())
                {
                    string strQuery = string.Format(CountTemplate, whereCondition);
                    // Parameters here are read from the Filter object itself, not from
                    // GetParameters as in Search.
                    return cnn.ExecuteScalar<int>(strQuery, searchInfo.Filter,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }

            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                // string.Format ignores surplus arguments, so the second empty string has no
                // effect unless the template has a {1}.
                string strQuery = string.Format(CountTemplate, string.Empty, string.Empty);
                return cnn.ExecuteScalar<int>(strQuery,
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// The merge itself runs in the database procedure. This method only passes the source and
        /// destination ids.
        /// </summary>
        public void Merge(int sourceAccessGroupId, int destinationAccessGroupId)
        {
            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                cnn.Query(MergeUserAccessGroupProcedure,
                    new
                    {
                        SourceAccessGroupId = sourceAccessGroupId, 
                        DestinationAccessGroupId = destinationAccessGroupId
                    },
                    commandTimeout: _connectionFactory.GetCommandTimeout(), 
                    commandType: CommandType.StoredProcedure);
            }
        }


        /// <summary>
        /// The group row must be inserted first, because its new id is needed to link the slots.
        /// </summary>
        public void Insert(NewUserAccessGroup entity)
        {
            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                // SCOPE_IDENTITY in the insert's own batch gives this row's id, whatever other
                // sessions insert meanwhile.
                int generatedId = cnn.ExecuteScalar<int>(CommandInsertUserAccessGroup + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)", entity, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);

                // The id is written back so the caller's entity refers to the stored row.
                entity.Id = generatedId;

                foreach (NewUagWeekTime weekTime in entity.UagWeekTimes)
                {
                    weekTime.UserAccessGroupId = generatedId;
                }
                // Given a list, Dapper runs the command once per element. An empty list inserts
                // nothing.
                cnn.Execute(CommandInsertUagWeekTime, entity.UagWeekTimes, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);
            }
        }

        public void Update(NewUserAccessGroup entity)
        {
            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                cnn.Execute(CommandUpdateUserAccessGroup, entity, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);

                foreach (NewUagWeekTime weekTime in entity.UagWeekTimes)
                {
                    // Each slot is stamped with the group's id, so slots sent with another or
                    // missing group id are saved under this group.
                    weekTime.UserAccessGroupId = entity.Id;
                }

                // Existing week times are deleted and the submitted set reinserted, so after this
                // call the stored slots exactly match entity.UagWeekTimes; an empty list clears them
                // all.
                cnn.Execute(UagWeekTimeCommandDelete, new { UserAccessGroupId = entity.Id }, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);
                cnn.Execute(CommandInsertUagWeekTime, entity.UagWeekTimes, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Removes the group row by id. The parameter name Id must match the command's placeholder.
        /// </summary>
        public void Delete(int id)
        {
            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                cnn.Execute(CommandDeleteUserAccessGroup, new {Id = id}, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Opens its own connection, because Search calls it after its first connection has already
        /// been disposed.
        /// </summary>
        private List<NewUagWeekTime> GetUagWeekTime(List<int> userGroupIds)
        {
            using (IDbConnection cnn = _connectionFactory.GetConnection())
            {
                return cnn.Query<NewUagWeekTime>(WeekTimeSelectQuery, new {Ids = userGroupIds}, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text).ToList();
            }
        }
    }
}
