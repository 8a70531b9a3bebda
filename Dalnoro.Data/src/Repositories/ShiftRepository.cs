/*
 * Stores and reads shift records with Dapper. A shift row owns child rows of three kinds: parts,
 * rest parts and overtimes. Writes run the parent command first and then one batch per child kind.
 * Reads fill SQL templates with a where clause, an order clause and, for paged requests, a
 * row-number clause built from the paging request. They can then load each child kind for all
 * returned shift numbers in one query and attach the rows in memory. Each public method opens and
 * disposes its own connection, so calls share only the inherited templates and the connection
 * factory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Adds the CRUD and search operations for shifts to the command templates and search helpers
    /// inherited from ShiftBaseRepository.
    /// </summary>
    public class ShiftRepository : ShiftBaseRepository, IShiftRepository
    {
        /// <summary>
        /// The factory is passed to the base class, which exposes it as _connectionFactory for
        /// connections and the command timeout of every call here.
        /// </summary>
        public ShiftRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }
        /// <summary>
        /// Writes a new shift and any child rows it carries, all on one connection and without an
        /// explicit transaction.
        /// </summary>
        public void Insert(NewShift entity)
        {
            // Runs before any SQL, so whatever values it sets on the entity become part of the
            // parameters for the parent insert.
            SetDerivedShiftValues(entity);
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // Dapper binds the entity's public properties to the template's parameters by
                // name. The parent row is written before its children, which carry the same
                // Shift_No.
                connection.Execute(CommandInsertShift, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                // A null or empty child collection is skipped. Given a list, Dapper runs the
                // command once per element, so three parts mean three insert executions.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(entity.ShiftParts))
                    connection.Execute(CommandInsertShiftPart, entity.ShiftParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(entity.ShiftRestParts))
                    connection.Execute(CommandInsertShiftRestPart, entity.ShiftRestParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(entity.ShiftOverTimes))
                    connection.Execute(CommandInsertShiftOverTime, entity.ShiftOverTimes, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// Applies a diff computed by the caller: the parent row is updated, and then each child
        /// kind gets its own added, edited and deleted lists. No list is checked against another,
        /// so one row placed in two lists is processed twice.
        /// </summary>
        public void Update(NewShift entity,
            List<NewShiftPart> addedShiftParts, List<NewShiftPart> editedShiftParts, List<NewShiftPart> deletedShiftParts,
            List<NewShiftRestPart> addedShiftRestParts, List<NewShiftRestPart> editedShiftRestParts, List<NewShiftRestPart> deletedShiftRestParts,
            List<NewShiftOverTime> addedShiftOverTimes, List<NewShiftOverTime> editedShiftOverTimes, List<NewShiftOverTime> deletedShiftOverTimes)
        {
            // Derived values are set again, because the update template reads them from the same
            // entity as the insert does.
            SetDerivedShiftValues(entity);
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // The parent row is updated before any child row is touched.
                connection.Execute(CommandUpdateShift, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                // Within each child kind the order is insert, then update, then delete. Each step
                // runs only for a non-empty list.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(addedShiftParts))
                    connection.Execute(CommandInsertShiftPart, addedShiftParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(editedShiftParts))
                    connection.Execute(CommandUpdateShiftPart, editedShiftParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(deletedShiftParts))
                    connection.Execute(CommandDeleteShiftPart, deletedShiftParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                // Rest parts follow the same insert, update and delete order as the parts above.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(addedShiftRestParts))
                    connection.Execute(CommandInsertShiftRestPart, addedShiftRestParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(editedShiftRestParts))
                    connection.Execute(CommandUpdateShiftRestPart, editedShiftRestParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(deletedShiftRestParts))
                    connection.Execute(CommandDeleteShiftRestPart, deletedShiftRestParts, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                // Overtimes come last, in the same order.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(addedShiftOverTimes))
                    connection.Execute(CommandInsertShiftOverTime, addedShiftOverTimes, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(editedShiftOverTimes))
                    connection.Execute(CommandUpdateShiftOverTime, editedShiftOverTimes, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                if (CollectionHelper.IsCollectionNotNullOrEmpty(deletedShiftOverTimes))
                    connection.Execute(CommandDeleteShiftOverTime, deletedShiftOverTimes, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        /// <summary>
        /// Removes one shift by number. The anonymous member name Shift_No must match the parameter
        /// name in CommandDeleteShift.
        /// </summary>
        public void Delete(Int16 shiftNumber)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
                connection.Execute(CommandDeleteShift,
                    param: new { Shift_No = shiftNumber },
                    commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()
                    );
        }
        /// <summary>
        /// Returns the shifts that match a filter, optionally paged. The three flags decide which
        /// child collections are loaded and attached.
        /// </summary>
        public List<NewShift> SearchShift(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo, bool getShiftPart, bool getShiftRestPart, bool getOverTime)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                List<NewShift> result;
                // A null request means no filter, no ordering and no paging: every shift the
                // template selects is returned.
                if (searchInfo != null)
                {
                    // "s" is the table alias that the generated where clause uses inside the
                    // select templates.
                    string whereStatement = ShiftBaseRepository.BuildSearchClause(searchInfo.Filter, "s");
                    string orderStatement = searchInfo.GetSortStatement(ShiftBaseRepository.SortColumnNames, String.Empty);
                    // The row-number clause refers to the "tmp" alias and the RowNumber column,
                    // which the paging template wraps around the inner query.
                    string tempOrderClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // Paging is used when the request pages. Only the paging template takes the
                    // third format argument.
                    string sql = searchInfo.IsPaged() ?
                       String.Format(CommandSelectShiftWithPaging, whereStatement, orderStatement, tempOrderClause) :
                       String.Format(CommandSelectShift, whereStatement, orderStatement);

                    // GetParameters supplies the values for the placeholders that the where clause
                    // and paging clause refer to.
                    result = connection.Query<NewShift>(sql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                else
                {
                    // Both template slots are filled with empty strings, so the query runs with no
                    // where or order clause.
                    String sql = String.Format(CommandSelectShift, string.Empty, string.Empty);
                    result = connection.Query<NewShift>(sql, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                // Child loading is skipped when no shift matched, so no child query runs with an
                // empty list of shift numbers.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(result))
                {
                    // Collected once and used by all three child queries, so each child kind costs
                    // one round trip however many shifts were found.
                    List<short> filteredShiftNoes = result.Select(m => m.Shift_No).ToList();

                    if (getOverTime)
                    {
                        // Dapper expands the ShiftNumbers list into an IN list. With shifts 4 and
                        // 7, one query returns overtimes for both, and the loop below splits them.
                        List<NewShiftOverTime> overTimeResult = connection.Query<NewShiftOverTime>(CommandSelectShiftOverTime, new { ShiftNumbers = filteredShiftNoes }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                        foreach (NewShift shift in result)
                        {
                            // Every shift gets a list even when it has no matching rows, so
                            // callers see an empty list rather than null for a loaded kind.
                            shift.ShiftOverTimes = overTimeResult.Where(m => m.Shift_No == shift.Shift_No).ToList();
                        }
                    }
                    if (getShiftPart)
                    {
                        List<NewShiftPart> shiftPartResult = connection.Query<NewShiftPart>(CommandSelectShiftPart, new { ShiftNumbers = filteredShiftNoes }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                        foreach (NewShift shift in result)
                        {
                            shift.ShiftParts = shiftPartResult.Where(m => m.Shift_No == shift.Shift_No).ToList();
                        }
                    }
                    if (getShiftRestPart)
                    {
                        List<NewShiftRestPart> shiftRestPartResult = connection.Query<NewShiftRestPart>(CommandSelectShiftRestPart, new { ShiftNumbers = filteredShiftNoes }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                        foreach (NewShift shift in result)
                        {
                            shift.ShiftRestParts = shiftRestPartResult.Where(m => m.Shift_No == shift.Shift_No).ToList();
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Works like SearchShift but maps rows onto NewShiftSummaryInfo. When a request is given,
        /// it uses the summary templates.
        /// </summary>
        public List<NewShiftSummaryInfo> SearchShiftSummaryInfo(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo, bool getShiftPart, bool getShiftRestPart, bool getOverTime)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                List<NewShiftSummaryInfo> result;
                if (searchInfo != null)
                {
                    string whereStatement = ShiftBaseRepository.BuildSearchClause(searchInfo.Filter, "s");
                    string orderStatement = searchInfo.GetSortStatement(ShiftBaseRepository.SortColumnNames, String.Empty);
                    string tempOrderClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    string sql = searchInfo.IsPaged() ?
                       String.Format(CommandSelectShiftSummaryInfoWithPaging, whereStatement, orderStatement, tempOrderClause) :
                       String.Format(CommandSelectShiftSummaryInfo, whereStatement, orderStatement);

                    result = connection.Query<NewShiftSummaryInfo>(sql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                else
                {
                    // Without a request, the same unfiltered CommandSelectShift template as
                    // SearchShift is used, and Dapper maps its columns onto NewShiftSummaryInfo by
                    // name.
                    String sql = String.Format(CommandSelectShift, string.Empty, string.Empty);
                    result = connection.Query<NewShiftSummaryInfo>(sql, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                // Child loading here mirrors SearchShift: one query per requested kind, matched to
                // each summary by Shift_No.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(result))
                {
                    List<short> filteredShiftNoes = result.Select(m => m.Shift_No).ToList();

                    if (getOverTime)
                    {
                        List<NewShiftOverTime> overTimeResult = connection.Query<NewShiftOverTime>(CommandSelectShiftOverTime, new { ShiftNumbers = filteredShiftNoes }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                        foreach (NewShiftSummaryInfo shift in result)
                        {
                            shift.ShiftOverTimes = overTimeResult.Where(m => m.Shift_No == shift.Shift_No).ToList();
                        }
                    }
                    if (getShiftPart)
                    {
                        List<NewShiftPart> shiftPartResult = connection.Query<NewShiftPart>(CommandSelectShiftPart, new { ShiftNumbers = filteredShiftNoes }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                        foreach (NewShiftSummaryInfo shift in result)
                        {
                            shift.ShiftParts = shiftPartResult.Where(m => m.Shift_No == shift.Shift_No).ToList();
                        }
                    }
                    if (getShiftRestPart)
                    {
                        List<NewShiftRestPart> shiftRestPartResult = connection.Query<NewShiftRestPart>(CommandSelectShiftRestPart, new { ShiftNumbers = filteredShiftNoes }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                        foreach (NewShiftSummaryInfo shift in result)
                        {
                            shift.ShiftRestParts = shiftRestPartResult.Where(m => m.Shift_No == shift.Shift_No).ToList();
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Counts the shifts that match the filter, for use next to a paged search. Sorting and
        /// paging are ignored, so the count covers all matching rows.
        /// </summary>
        public int SearchShiftCount(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo)
        {
            string sql;
            int result;
            if (searchInfo != null)
            {
                string whereStatement = ShiftBaseRepository.BuildSearchClause(searchInfo.Filter, "s");

                // The count template takes three slots, but only the where clause is filled; the
                // order and paging slots are left empty.
                sql = String.Format(ShiftCommandSelectCount, whereStatement, string.Empty, string.Empty);
                using (IDbConnection connection = _connectionFactory.GetConnection())
                {
                    // The filter parameters are passed so that placeholders in the where clause
                    // get their values.
                    result = connection.ExecuteScalar<int>(sql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            else
            {
                // Without a request, all three slots are empty and the count covers every row the
                // template selects.
                sql = String.Format(ShiftCommandSelectCount, string.Empty, string.Empty, string.Empty); ;
                using (IDbConnection connection = _connectionFactory.GetConnection())
                {
                    result = connection.ExecuteScalar<int>(sql, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            return result;
        }
        /// <summary>
        /// Asks a stored procedure whether a shift can be deleted. The constant string arguments
        /// are passed through unchanged.
        /// </summary>
        public NewShiftCanDeleteResult CanDeleteShift(int shiftNo)
        {
            // QueryFirst throws when the procedure returns no row, so a result is always present
            // when this returns.
            using (IDbConnection connection = _connectionFactory.GetConnection())
                return connection.QueryFirst<NewShiftCanDeleteResult>(CommandCanDeleteShift,
                    new
                    {
                        shiftNoVal = shiftNo,
                        tabledEBaseDayshiftsName = "Sh",
                        baseDayshiftsPart2FieldA = "D",
                        baseDayshiftsPart2FieldB = "D",
                        baseDayshiftsPart3Name = "Sh"
                    }
                    , commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure
                    );

        }
        /// <summary>
        /// Renumbers a shift through a stored procedure, with a flag that deactivates the old
        /// shift. It takes the same constant string arguments as CanDeleteShift.
        /// </summary>
        public void ChangeShiftNumber(int oldShiftNo, int newShiftNo, bool deactiveShift)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // Query runs the procedure, and any rows it returns are discarded.
                connection.Query(CommandChangeShiftNumber, new
                {
                    oldShiftNoVal = oldShiftNo,
                    NewShiftNoVal = newShiftNo,
                    deactiveOldShiftValue = deactiveShift,
                    tabledEBaseDayshiftsName = "Sh",
                    baseDayshiftsPart2FieldA = "D",
                    baseDayshiftsPart2FieldB = "D",
                    baseDayshiftsPart3Name = "Sh"
                }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.StoredProcedure);
            }
        }
    }
}
