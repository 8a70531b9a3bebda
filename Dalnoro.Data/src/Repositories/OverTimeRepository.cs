/*
 * Reads and writes overtime rows through Dapper, opening one connection per public call and
 * disposing it when the call returns. Searches and counts fill command templates held by the base
 * class with a filter clause from BuildSearchCondition and with sort or paging statements from the
 * paging data. A null request runs the same templates with empty parts. Writes build one SQL text
 * by appending a formatted statement per entity, with values turned into literals by
 * SqlLiteralExtensions.ToSqlValues, and send it as a single command. Key lookups go through a
 * stored procedure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using System.Data;
using System;
using Dapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Overtime records are stored per employee and date. Records are addressed either by
    /// identity id or by the (Emp_No, OverDate) key.
    /// </summary>
    public class OverTimeRepository : OverTimeBaseRepository, IOverTimeRepository
    {
        /// <summary>
        /// The factory goes to the base constructor; every method below draws its connection and
        /// command timeout from _connectionFactory.
        /// </summary>
        public OverTimeRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #region GeneralCommands
        
        /// <summary>
        /// Returns the matching overtime rows as a list, materialised by ToList before the
        /// connection is disposed.
        /// </summary>
        public List<NewOverTime> Search(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                string query;

                if (searchInfo != null)
                {
                    // The filter is built against the alias "ovt", the same alias SearchSummary
                    // and GetCount pass.
                    string filter = BuildSearchCondition(searchInfo.Filter, "ovt");

                    // Both orderings are built before paging is checked, so sortOrder is computed
                    // even when only listOrder is used.
                    string listOrder = searchInfo.GetSortStatement(SortColumnMap, "");
                    string sortOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // Only a paged request uses the paging command, which also takes the
                    // RowNumber sort order. Otherwise every match returns, ordered only by
                    // listOrder.
                    query = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, filter, listOrder, sortOrder)
                        : string.Format(CommandSelect, filter, listOrder);

                    // Values for the filter and paging parts come from searchInfo.GetParameters(),
                    // so any name they reference must be supplied there.
                    return conn.Query<NewOverTime>(query, searchInfo.GetParameters(),
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                else
                {
                    // With no request, both placeholders are empty and the command runs with no
                    // parameters.
                    query = string.Format(CommandSelect, string.Empty, string.Empty);

                    return conn.Query<NewOverTime>(query, null,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as Search but fills the summary templates and maps rows to
        /// NewOverTimeSummary, so a change to one path's filter or ordering usually needs the same
        /// change here.
        /// </summary>
        public List<NewOverTimeSummary> SearchSummary(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                string query;

                if (searchInfo != null)
                {
                    string filter = BuildSearchCondition(searchInfo.Filter, "ovt");

                    string listOrder = searchInfo.GetSortStatement(SortColumnMap, "");
                    string sortOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    query = searchInfo.IsPaged()
                        ? string.Format(CommandSelectSummaryWithPaging, filter, listOrder, sortOrder)
                        : string.Format(CommandSelectSummary, filter, listOrder);

                    return conn.Query<NewOverTimeSummary>(query, searchInfo.GetParameters(),
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                else
                {
                    query = string.Format(CommandSelectSummary, string.Empty, string.Empty);

                    return conn.Query<NewOverTimeSummary>(query, null,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
        }
        
        /// <summary>
        /// Only Emp_No and OverDate of each entity are read; the rows returned are whatever the
        /// procedure finds and are not matched back to the input list. A null list throws from
        /// Select before any connection is opened.
        /// </summary>
        public List<NewOverTime> SearchWithKey(List<NewOverTime> entities)
        {
            // Each key is written as "employee%date" and keys are comma-joined for the
            // procedure. For example employee 345 on 14020101 gives "345%14020101". An empty list
            // sends an empty string.
            string keysFilter = String.Join(",",
                entities.Select(ent => String.Format(OverTimeDictionaryKey, ent.Emp_No, ent.OverDate)));

            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                return
                    conn.Query<NewOverTime>(CommandProcedureOverTimeSelectByKey,
                        new
                        {
                            KeysFilter = keysFilter
                        }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure)
                        .ToList();
            }
        }

        /// <summary>
        /// Counts all matches with no ordering or paging, so the result covers every page.
        /// Parameters are taken from searchInfo.Filter itself rather than GetParameters(), so the
        /// names used in the filter clause must match properties of OverTimeFilter.
        /// </summary>
        public int GetCount(PagingData<OverTimeFilter, OverTimeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                string filter = BuildSearchCondition(searchInfo.Filter, "ovt");

                using (IDbConnection conn = _connectionFactory.GetConnection())
                {
                    string query = string.Format(CommandCount, filter);

                    return conn.ExecuteScalar<int>(query, searchInfo.Filter,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            else
            {
                using (IDbConnection conn = _connectionFactory.GetConnection())
                {
                    string query = string.Format(CommandCount, string.Empty);

                    return conn.ExecuteScalar<int>(query, null,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
        }
        #endregion

        #region DataManagementCommands

        /// <summary>
        /// The whole list is sent as one command text and no ids are read back; InsertAndSetId is
        /// the path that fills ids.
        /// </summary>
        public void Insert(List<NewOverTime> entities)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(GetInsertString(entities),
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Entities are changed in place. No transaction is opened here, so if one insert throws,
        /// the entities before it already carry their new ids.
        /// </summary>
        public void InsertAndSetId(List<NewOverTime> entities)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                foreach (NewOverTime en in entities)
                {
                    // Each single-row insert reads back its own identity in the same batch, so
                    // each entity's id is set in list order before the next insert runs.
                    en.Id = conn.ExecuteScalar<int>(GetInsertString(en) + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)",
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
        }

        /// <summary>
        /// Matches each row on Emp_No and OverDate; the key fields themselves are not rewritten.
        /// </summary>
        public void UpdateWithKey(List<NewOverTime> entities)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(GetUpdateWithKeyString(entities),
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Matches each row on Id, so the key fields are sent as new values as well.
        /// </summary>
        public void UpdateWithId(List<NewOverTime> entities)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(GetUpdateWithIdString(entities),
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        
        /// <summary>
        /// Every entity becomes its own delete statement in one batch; only its key fields are
        /// read.
        /// </summary>
        public void DeleteWithKey(List<NewOverTime> entities)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(GetDeleteWithKeyString(entities),
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        
        /// <summary>
        /// All ids go into a single statement. For ids 4, 9 and 12 the template receives "4,9,12".
        /// </summary>
        public void DeleteWithId(List<int> ids)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                conn.Execute(GetDeleteWithIdString(ids),
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        #endregion

        /// <summary>
        /// Statements are appended with no separator added here, so the batch depends on how
        /// CommandInsert ends each statement.
        /// </summary>
        private static string GetInsertString(List<NewOverTime> entities)
        {
            StringBuilder resualt = new StringBuilder();
            foreach (NewOverTime en in entities)
            {
                resualt.Append(GetInsertString(en));
            }

            return resualt.ToString();
        }

        /// <summary>
        /// Thirteen values fill the template positionally, so their order must match the
        /// placeholders in CommandInsert. Id is not sent, since the table assigns it and
        /// InsertAndSetId reads it back.
        /// </summary>
        private static string GetInsertString(NewOverTime en)
        {
            return string.Format(CommandInsert, SqlLiteralExtensions.ToSqlValues(en.Emp_No, en.OverDate, en.OverDateStandard,
                en.StartTime, en.AddedDay, en.EndTime, en.EndAddedDay, en.Mojaz, en.EzReasonId, en.IssueDate,
                en.UserId, en.LastModifyDate, en.Description));
        }
        /// <summary>
        /// The same thirteen values as an insert, in the same order, with Id appended as the
        /// fourteenth value to fill the match condition.
        /// </summary>
        private static string GetUpdateWithIdString(List<NewOverTime> entities)
        {
            StringBuilder resualt = new StringBuilder();
            foreach (NewOverTime en in entities)
            {
                resualt.Append(string.Format(CommandUpdateWithId, SqlLiteralExtensions.ToSqlValues(en.Emp_No, en.OverDate,
                    en.OverDateStandard, en.StartTime, en.AddedDay, en.EndTime, en.EndAddedDay, en.Mojaz,
                    en.EzReasonId, en.IssueDate, en.UserId, en.LastModifyDate, en.Description, en.Id)));
            }
            return resualt.ToString();
        }
        /// <summary>
        /// Ten field values come first, then Emp_No and OverDate, twelve in all, matching the
        /// placeholder order of CommandUpdateWithKey.
        /// </summary>
        private static string GetUpdateWithKeyString(List<NewOverTime> entities)
        {
            StringBuilder resualt = new StringBuilder();
            foreach (NewOverTime en in entities)
            {
                // Updating by key leaves the employee and the date as they are: they come last
                // because they fill the match condition.
                resualt.Append(string.Format(CommandUpdateWithKey, SqlLiteralExtensions.ToSqlValues(en.StartTime, en.AddedDay,
                    en.EndTime, en.EndAddedDay, en.Mojaz, en.EzReasonId, en.IssueDate, en.UserId,
                    en.LastModifyDate, en.Description, en.Emp_No, en.OverDate)));
            }
            return resualt.ToString();
        }


        /// <summary>
        /// Ids are joined as plain integers with no literal conversion, unlike the entity-based
        /// builders.
        /// </summary>
        private static string GetDeleteWithIdString(List<int> Ids)
        {
            return string.Format(CommandDeleteWithId, String.Join(",", Ids));
        }

        /// <summary>
        /// One delete statement per entity, matched on employee and date.
        /// </summary>
        private static string GetDeleteWithKeyString(List<NewOverTime> entities)
        {
            StringBuilder resualt = new StringBuilder();
            foreach (NewOverTime en in entities)
            {
                // Only Emp_No and OverDate are formatted; every other field of the entity is
                // ignored.
                resualt.Append(string.Format(CommandDeleteWithKey, SqlLiteralExtensions.ToSqlValues(en.Emp_No, en.OverDate)));
            }

            return resualt.ToString();
        }
    }
}
