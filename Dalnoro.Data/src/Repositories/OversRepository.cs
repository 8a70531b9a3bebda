/*
 * Reads and writes overtime rows through Dapper over connections from the injected factory, with
 * the SQL text, column map and key format taken from the base repository. Searches and counts
 * build a WHERE clause from the paging filter and format it into select templates, while key
 * lookups and sums go to stored procedures with comma-joined lists. Inserts, updates and deletes
 * turn each entity into a literal SQL statement, concatenate them into one batch and run it in a
 * single call. Each public method opens its own connection and disposes it before returning.
 */
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Repository for overtime rows, keyed either by the identity Id or by the pair of employee
    /// number and overtime date.
    /// </summary>
    public class OversRepository:OversBaseRepository,IOversRepository
    {
        public OversRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {

        }
        /// <summary>
        /// Formats the filter, sort and optional row-number paging into the select templates; a
        /// null searchInfo falls back to the unpaged template with no condition or ordering.
        /// </summary>
        public List<NewOver> Search(PagingData<OverFilter, OverSortEnumeration> searchInfo)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                string command = null;
                if (searchInfo != null)
                {
                    var whereClause = BuildSearchCondition(searchInfo.Filter, "ov");
                    string orderByClause = searchInfo.GetSortStatement(SortColumnMap, "");
                    // The row-number clause is used only by the paged template, which needs the
                    // derived-table alias "tmp" and a RowNumber column to cut out a page.
                    var orderBy = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    command = searchInfo.IsPaged() ? string.Format(CommandSelectWithPaging, whereClause, orderByClause, orderBy) : string.Format(CommandSelect, whereClause, orderByClause);
                    return conn.Query<NewOver>(command, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                else
                {
                    command = string.Format(CommandSelect, string.Empty, string.Empty);
                    return conn.Query<NewOver>(command, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }

            }
        }
        /// <summary>
        /// Fetches the stored rows matching the given entities' keys in one stored procedure call
        /// instead of one query per entity.
        /// </summary>
        public List<NewOver> SearchWithKey(List<NewOver> entities)
        {

            // Each entity is formatted by OverDictionaryKey from its Emp_No and OverDate and the
            // results are joined with commas, so the procedure receives a single Keys string; an
            // empty list yields an empty string.
            string keys = string.Join(",", entities.Select(x => string.Format(OverDictionaryKey, x.Emp_No, x.OverDate)));
            using (var conn = _connectionFactory.GetConnection())
            {
                return conn.Query<NewOver>(CommandProcedureOverSelectByKey, new { Keys = keys }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure).ToList();
            }
        }
        /// <summary>
        /// Sums overtime for the listed employees between two Persian dates, grouped by the column
        /// that groupingField selects.
        /// </summary>
        public List<NewSumOfOversWithFiledGroupingResult> OverGetSumWithFiledGrouping(List<long> employeeNumbers, PersianDateTime startSatePersian, PersianDateTime endDatePersian, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // Employee maps to "Sec_No" and Group to "Grp_No"; any other enumeration value keeps
            // the default ColumnEmpNo.
            string groupingFieldValue = ColumnEmpNo;
            switch (groupingField)
            {
                case GeoupingFieldForOverSumEnumeration.Employee: { groupingFieldValue = "Sec_No"; break; };
                case GeoupingFieldForOverSumEnumeration.Group: { groupingFieldValue = "Grp_No"; break; };

            }
            using (var conn = _connectionFactory.GetConnection())
            {
                // Employee numbers travel as one comma-joined string, for example 12 and 34 as
                // "12,34", and the Persian dates are converted to DateTime before binding.
                return conn.Query<NewSumOfOversWithFiledGroupingResult>(CommandProcedureSumOfOversWithFiledGrouping, new
                {
                    EmployeeNumbers = string.Join(",", employeeNumbers),
                    StartSatePersian = startSatePersian.ToDateTime(),
                    EndDatePersian = endDatePersian.ToDateTime(),
                    GroupingField = groupingFieldValue
                }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure).ToList();

            }
        }
        /// <summary>
        /// Same employee list and date range as the field-grouped sum, but the procedure groups by
        /// date and takes no grouping column.
        /// </summary>
        public List<NewSumOfOversWithDateGroupingResult> OverGetSumWithDateGrouping(List<long> employeeNumbers, PersianDateTime startSatePersian, PersianDateTime endDatePersian)
        {


            using (var conn = _connectionFactory.GetConnection())
            {
                return conn.Query<NewSumOfOversWithDateGroupingResult>(CommandProcedureSumOfOversWithDateGrouping, new
                {
                    EmployeeNumbers = string.Join(",", employeeNumbers),
                    StartSatePersian = startSatePersian.ToDateTime(),
                    EndDatePersian = endDatePersian.ToDateTime(),

                }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure).ToList();

            }
        }
        /// <summary>
        /// Counts rows under the same WHERE clause that Search builds, so a count and a page from
        /// one searchInfo agree.
        /// </summary>
        public int GetCount(PagingData<OverFilter, OverSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var whereClause = BuildSearchCondition(searchInfo.Filter, "ov");
                using (var conn = _connectionFactory.GetConnection())
                {
                    // Here the filter object itself supplies the parameters, whereas Search binds
                    // searchInfo.GetParameters().
                    return conn.ExecuteScalar<int>(String.Format(CommandSelectCount, whereClause), searchInfo.Filter, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            else
            {
                using (var conn = _connectionFactory.GetConnection())
                {

                    return conn.ExecuteScalar<int>(String.Format(CommandSelectCount, string.Empty), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }

        /// <summary>
        /// All inserts are concatenated into one batch and sent in a single round trip; generated
        /// ids are not read back.
        /// </summary>
        public void Insert(List<NewOver> entities)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(this.GetInsertCommand(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        /// <summary>
        /// Runs one command per entity so each generated identity can be read back and stored in
        /// that entity's Id.
        /// </summary>
        public void InsertAndSetId(List<NewOver> entities)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                foreach (var item in entities)
                {
                    // SCOPE_IDENTITY returns the identity created in the same batch, and the CAST
                    // lets ExecuteScalar read it as an int.
                    item.Id = conn.ExecuteScalar<int>(GetInsertCommand(item) + "\n SELECT CAST(SCOPE_IDENTITY() AS INT)", null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }
        public void UpdateWithKey(List<NewOver> entities)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(this.GetUpdateCommandWithKey(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void UpdateWithId(List<NewOver> entities)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(this.GetUpdateCommandWithId(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void DeleteWithKey(List<NewOver> entities)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(this.GetDeleteCommandWithKey(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void DeleteWithId(List<int> ids)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(this.GetDeleteCommandWithId(ids), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        /// <summary>
        /// Concatenates one insert statement per entity in list order.
        /// </summary>
        public string GetInsertCommand(List<NewOver> entities)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var entity in entities)
            {
                sb.Append(this.GetInsertCommand(entity));
            }
            return sb.ToString();
        }
        /// <summary>
        /// The eleven values are rendered as SQL literals in the order of CommandInsert's
        /// placeholders, so that order must match the template.
        /// </summary>
        public string GetInsertCommand(NewOver entity)
        {
            return string.Format(CommandInsert, SqlLiteralExtensions.ToSqlValues(entity.Emp_No, entity.OverTime, entity.PrevTime,
                entity.BainTime, entity.AfterTime, entity.IssueDate, entity.UserId, entity.LastModifyDate,
                entity.OverDate, entity.OverDateStandard, entity.OutOfWork));
        }

        public string GetUpdateCommandWithId(List<NewOver> entities)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var entity in entities)
            {
                // Each statement binds the row's Id as the ninth value, placeholder {8}.
                sb.Append(string.Format(CommandUpdateWithId, UpdatedValues(entity, entity.Id)));
            }
            return sb.ToString();
        }

        public string GetUpdateCommandWithKey(List<NewOver> entities)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var entity in entities)
            {
                // Each statement binds Emp_No and OverDate as placeholders {8} and {9} to target
                // the row by its key.
                sb.Append(string.Format(CommandUpdateWithKey, UpdatedValues(entity, entity.Emp_No, entity.OverDate)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The values both update forms set, {0} to {7}, followed by the row's id or key.
        /// </summary>
        private static object[] UpdatedValues(NewOver entity, params object[] rowKey)
        {
            // The eight shared values always come first, so the template indices stay the same
            // whichever row key is appended.
            return SqlLiteralExtensions.ToSqlValues(new object[] { entity.OverTime, entity.PrevTime, entity.BainTime, entity.AfterTime,
                entity.IssueDate, entity.UserId, entity.LastModifyDate, entity.OutOfWork }.Concat(rowKey).ToArray());
        }



        /// <summary>
        /// Deletes every listed id with one statement, for example ids 3 and 7 as "3,7".
        /// </summary>
        public string GetDeleteCommandWithId(List<int> ids)
        {
            return string.Format(CommandDeleteWithId, string.Join(",", ids));
        }
        /// <summary>
        /// Emits one delete per entity, matched on employee number and overtime date.
        /// </summary>
        public string GetDeleteCommandWithKey(List<NewOver> entities)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var entity in entities)
            {
                sb.Append(string.Format(CommandDeleteWithKey, SqlLiteralExtensions.ToSqlValues(entity.Emp_No, entity.OverDate)));
            }
            return sb.ToString();
        }

    }
}
