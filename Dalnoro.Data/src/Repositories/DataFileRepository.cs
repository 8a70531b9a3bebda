/*
 * Runs the DataFile commands built in DataFileBaseRepository through Dapper, each call on its own
 * connection from the factory, which is disposed when the call ends. Reads fill the base
 * templates' slots with BuildFilterClause and the paging data, or pass comma-joined keys to stored
 * procedures as one @items string. Writes format each entity's values into the base templates as
 * SQL text and send all rows' statements together in one Execute. InsertAndSetId is the exception:
 * it goes one row at a time so it can read back each new Id. The Get*Command methods return text
 * without running it.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public class DataFileRepository : DataFileBaseRepository, IDataFileRepository
    {
        public DataFileRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }
        /// <summary>
        /// With no paging data every row comes back, in no set order. Otherwise the rows are
        /// filtered and sorted, and when IsPaged holds, one page is cut.
        /// </summary>
        public List<NewDataFile> Search(PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string command;
                if (searchInfo != null)
                {
                    string whereClause = BuildFilterClause(searchInfo.Filter, "df");

                    // The empty prefix leaves sort columns such as [Date] unqualified. That works
                    // in both templates, since DataFile is their only table.
                    string sortClause = searchInfo.GetSortStatement(SortColumnNames, "");
                    string rowNumberClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // The unpaged template has no {2}, so string.Format ignores the row-number
                    // clause there.
                    if (searchInfo.IsPaged())
                        command = string.Format(CommandSelectWithPaging, whereClause, sortClause, rowNumberClause);
                    else
                        command = string.Format(CommandSelect, whereClause, sortClause);
                    // GetParameters must supply every @ name that BuildFilterClause wrote, such as
                    // @DateFrom or @Statuses, or SQL Server stops at the undeclared variable.
                    return connection.Query<NewDataFile>(command, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                //Use for getting all items 
                    command = string.Format(CommandSelect, string.Empty, string.Empty);

                return connection.Query<NewDataFile>(command, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }
        public List<NewDataFile> SearchWithKey(List<NewDataFile> entities)
        {
            var param = string.Join(",", entities.Select(c => $"{c.Emp_No}%{c.Date}%{c.Time}"));
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.Query<NewDataFile>(CommandProcedureSelectByKey, new { items = param }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure).ToList();
            }
        }
        public List<NewDataFile> SearchWithEmployeeNumberAndDate(List<NewDataFileSelectionDataForEmployeeAndDate> entities)
        {
            // Distinct uses the element type's own equality, so equal pairs held in separate
            // objects collapse only if that type compares by value. A pair such as (12, 5) becomes
            // "12%5".
            var param = string.Join(",", entities.Distinct().Select(c => $"{c.Emp_No}%{c.Date}"));
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.Query<NewDataFile>(CommandProcedureSelectByEmployeeNumberAndDate, new { items = param }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure).ToList();
            }
        }
        public List<NewDataFileExtendedInfo> SearchDataFileExtendedWithKey(List<long> ids)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // The ids are longs, so the text holds only digits, minus signs and commas. An
                // empty list yields "IN ()", which SQL Server does not accept, so callers must
                // pass at least one id.
                string param = " AND df.[Id] IN (" + string.Join(",", ids) + ")";
                // An empty second slot leaves the query without ORDER BY, so rows come back in no
                // set order.
                string statement = string.Empty;

                string command = string.Format(CommandSelectExtendedInfo, param, statement);

                return connection.Query<NewDataFileExtendedInfo>(command, null, null, true, _connectionFactory.GetCommandTimeout()).ToList();
            }
        }
        /// <summary>
        /// A null searchInfo counts the whole table. Otherwise the count uses the same conditions
        /// as Search but no paging, which gives the total that a pager needs.
        /// </summary>
        public int GetCount(PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo)
        {
            string whereClause;
            if (searchInfo != null)
            {
                whereClause = BuildFilterClause(searchInfo.Filter, "df");

                using (var connection = _connectionFactory.GetConnection())
                {
                    string command = string.Format(CommandCount, whereClause);

                    // Here the filter object itself is the parameter source: Dapper binds
                    // @DateFrom, @Statuses and the rest from its properties of the same names.
                    return connection.ExecuteScalar<int>(command, searchInfo.Filter, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                string command = string.Format(CommandCount, string.Empty);

                return connection.ExecuteScalar<int>(command, null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void Insert(List<NewDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // All rows go in one batch on one call. The Ids the database assigns are not read
                // back.
                connection.Execute(GetInsertCommand(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void InsertAndSetId(List<NewDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                foreach (var entity in entities)
                {
                    // One round trip per entity. SCOPE_IDENTITY returns the identity made by the
                    // INSERT in the same batch, and the cast to BIGINT turns its numeric result
                    // into a long. The Id is written back onto the caller's object.
                    entity.Id = connection.ExecuteScalar<long>(BuildInsertCommand(entity) + "\n SELECT CAST(SCOPE_IDENTITY() AS BIGINT)", null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }
        /// <summary>
        /// Unlike Insert, this fills the eleventh slot, [IsInvalid], with the same flag for every
        /// row in the list.
        /// </summary>
        public void InsertDataFileU(List<NewDataFile> entities, bool isInvalid)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                // The eleven arguments fill {0} to {10} in the order the template lists its
                // columns.
                commandBuiler.Append(string.Format(CommandInsert, SqlLiteralExtensions.ToSqlValues(
                   dataFileInfo.Emp_No, dataFileInfo.Date, dataFileInfo.Time, dataFileInfo.Status, dataFileInfo.Modify,
                   dataFileInfo.Direction, dataFileInfo.ApplicationId, dataFileInfo.DeviceNumber, dataFileInfo.Duration,
                   dataFileInfo.PrevDay, isInvalid)));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(commandBuiler.ToString(), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void UpdateWithId(List<NewDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(GetUpdateCommandWithId(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void UpdateWithKey(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                // Time fills both the new value {0} and the match value {10}. So this path finds
                // the row whose stored Time equals the entity's Time, and it never moves a record
                // to another time.
                commandBuiler.Append(string.Format(CommandUpdateWithKey, SqlLiteralExtensions.ToSqlValues(
                dataFileInfo.Time, dataFileInfo.Status, dataFileInfo.Modify, dataFileInfo.Direction,
                dataFileInfo.ApplicationId, dataFileInfo.DeviceNumber, dataFileInfo.Duration, dataFileInfo.PrevDay,
                dataFileInfo.Emp_No, dataFileInfo.Date, dataFileInfo.Time)));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(commandBuiler.ToString(), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void DeleteWithId(List<long> ids)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(GetDeleteCommandWithId(ids), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void DeleteWithKey(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                // Each entity adds one DELETE on Emp_No, Date and Time, so every stored row that
                // shares that triple is removed, not just one.
                commandBuiler.Append(string.Format(CommandDeleteWithKey, SqlLiteralExtensions.ToSqlValues(dataFileInfo.Emp_No, dataFileInfo.Date, dataFileInfo.Time)));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(commandBuiler.ToString(), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        /// <summary>
        /// Builds the UPDATE text for one row's PrevDay flag without running it. The caller must
        /// execute it, for example batched with other commands.
        /// </summary>
        public string GetUpdateCommandForPrevDay(bool? prevDay, long employeeNumber, int datePersianInt, int time)
        {
            return string.Format(CommandUpdatePrevDayWithKey, SqlLiteralExtensions.ToSqlValues(prevDay, employeeNumber, datePersianInt, time));
        }
        /// <summary>
        /// Public, so the same INSERT text can be joined to other batches. Insert runs exactly this
        /// string.
        /// </summary>
        public string GetInsertCommand(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(BuildInsertCommand(dataFileInfo));
            }

            return commandBuiler.ToString();
        }
        static string BuildInsertCommand(Dalnoro.ServiceShared.Dto.Dalnoro.NewDataFile dataFileInfo)
        {
            // Every column but IsInvalid, which only InsertDataFileU sets.
            return string.Format(CommandInsertDataFileU, SqlLiteralExtensions.ToSqlValues(
                   dataFileInfo.Emp_No, dataFileInfo.Date, dataFileInfo.Time, dataFileInfo.Status, dataFileInfo.Modify,
                   dataFileInfo.Direction, dataFileInfo.ApplicationId, dataFileInfo.DeviceNumber, dataFileInfo.Duration,
                   dataFileInfo.PrevDay));
        }
        /// <summary>
        /// One UPDATE per entity, matched on Id. Emp_No and Date are not in SET, so they cannot
        /// change here.
        /// </summary>
        public string GetUpdateCommandWithId(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(string.Format(CommandUpdateWithId, SqlLiteralExtensions.ToSqlValues(
                dataFileInfo.Time, dataFileInfo.Status, dataFileInfo.Modify, dataFileInfo.Direction,
                dataFileInfo.ApplicationId, dataFileInfo.DeviceNumber, dataFileInfo.Duration, dataFileInfo.PrevDay,
                dataFileInfo.Id)));
            }

            return commandBuiler.ToString();
        }
        public string GetDeleteCommandWithId(List<long> ids)
        {
            return string.Format(CommandDeleteWithId, string.Join(",", ids));
        }


        public NewDataFileInsertFromUnknownResult DataFileInsertFromUnknown(List<long> employeeNumbers)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.QueryFirstOrDefault<NewDataFileInsertFromUnknownResult>(CommandProcedureInsertForUnknown, new { items = string.Join(",", employeeNumbers) }, null, _connectionFactory.GetCommandTimeout(), CommandType.StoredProcedure);
            }
        }
    }
}
