/*
 * Reads and writes rows of the Attendance table through Dapper, using the connection and timeout
 * held by the base class. Query text is assembled with string.Format. CondsToQuery turns a filter
 * into AND fragments for the search slot, and Search adds a sort clause and, when paged, a
 * row-number range over a ROW_NUMBER subquery. GetCount uses the same condition builder as Search.
 * Insert, Update and Delete bind a DTO or an id as parameters and report the new id or whether any
 * row changed.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class AttendanceBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// The connection goes to the base class, which supplies the Connection and CommandTimeout
        /// used by every command in this class.
        /// </summary>
        public AttendanceBusinessObject(SqlConnection connection)
            : base(connection)
        {
        }

        private const string FieldId = "Id";
        private const string FieldReceptionId = "ReceptionId";
        private const string FieldNId = "NId";
        private const string FieldVisitCard = "VisitCard";
        private const string FieldExitDateTime = "ExitDateTime";

        /// <summary>
        /// WHERE 1 = 1 lets every fragment from CondsToQuery begin with AND; both slots are filled
        /// with empty strings for an unfiltered, unsorted read.
        /// </summary>
        private readonly string selectAttendanceQuery = @"SELECT 
a." + FieldNameAndAccId + @",
a." + FieldNameAndAccReceptionId + @",
a." + FieldNameAndAccNId + @",
a." + FieldNameAndAccVisitCard + @",
a." + FieldNameAndAccExitDateTime + @" 
FROM Attendance AS a 
WHERE  1 = 1
{0} -- Search
{1} -- Order By";

        /// <summary>
        /// These strings are static, so they are already set when the instance query fields around
        /// them concatenate them during construction.
        /// </summary>
        public static string FieldNameAndAccId = "[Id] AS Id";
        public static string FieldNameAndAccReceptionId = "[ReceptionId] AS ReceptionId";
        public static string FieldNameAndAccNId = "[NId] AS NId";
        public static string FieldNameAndAccVisitCard = "[VisitCard] AS VisitCard";
        public static string FieldNameAndAccExitDateTime = "[ExitDateTime] AS ExitDateTime";

        /// <summary>
        /// The inner query numbers the filtered rows in the order given by {1}, so the sort text
        /// must also be valid inside OVER(); {2} receives the statement built from the tmp alias
        /// and the RowNumber column.
        /// </summary>
        protected readonly string selectAttendanceWithPagingQuery = @"SELECT 
tmp." + FieldNameAndAccId + @",
tmp." + FieldNameAndAccReceptionId + @",
tmp." + FieldNameAndAccNId + @",
tmp." + FieldNameAndAccVisitCard + @",
tmp." + FieldNameAndAccExitDateTime + @"
FROM 
(SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  ,
a." + FieldNameAndAccId + @",
a." + FieldNameAndAccReceptionId + @",
a." + FieldNameAndAccNId + @",
a." + FieldNameAndAccVisitCard + @",
a." + FieldNameAndAccExitDateTime + @"
FROM Attendance AS a
WHERE  1 = 1 
{0}	-- Search 
) tmp 
{2} -- Paging ";

        private readonly string GetAttendanceCountQuery = @"SELECT Count(*) FROM Attendance AS a
WHERE  1 = 1 
{0} --Search ";

        /// <summary>
        /// OUTPUT INSERTED.[Id] returns the new row's Id as a one-row result, which Insert reads as
        /// a scalar; Id itself is not in the column list.
        /// </summary>
        private readonly string insertAttendanceQuery = @"INSERT INTO Attendance
([ReceptionId],
[NId],
[VisitCard],
[ExitDateTime]) OUTPUT INSERTED. [Id] 
VALUES
(@ReceptionId,
@NId,
@VisitCard,
@ExitDateTime)";

        /// <summary>
        /// Every column is overwritten from the DTO, so callers must pass full current values, not
        /// only the changed ones.
        /// </summary>
        private readonly string updateAttendanceQuery = @"UPDATE Attendance SET 
[ReceptionId] = @ReceptionId,
[NId] = @NId,
[VisitCard] = @VisitCard,
[ExitDateTime] = @ExitDateTime
WHERE [Id] = @Id";

        private readonly string deleteAttendanceQuery = @"DELETE FROM Attendance WHERE [Id] = @Id";

        /// <summary>
        /// Each value uses the alias a, which both the plain query and the paged inner query give
        /// the Attendance table.
        /// </summary>
        internal static readonly Dictionary<AttendanceSortEnumeration, string>
        SortColumns =
                    new Dictionary<AttendanceSortEnumeration, string>()
        {
        {AttendanceSortEnumeration.Default, "a.[Id]"},
        {AttendanceSortEnumeration.ByReceptionId, "a.[ReceptionId]"},
        {AttendanceSortEnumeration.ByNId, "a.[NId]"},
        {AttendanceSortEnumeration.ByVisitCard, "a.[VisitCard]"},
        {AttendanceSortEnumeration.ByExitDateTime, "a.[ExitDateTime]"}
        };

        #region GetAttendance

        public List<DtoAttendance> Search(PagingData<AttendanceFilter, AttendanceSortEnumeration> searchInfo)
        {
            // Both slots are blanked first, so a null searchInfo runs a plain select of all rows
            // with no parameters.
            var query = string.Format(selectAttendanceQuery, string.Empty, string.Empty);

            if (searchInfo == null)
                return Connection.Query<DtoAttendance>(
                    query,
                    commandTimeout: CommandTimeout,
                    commandType: CommandType.Text).ToList();

            // A null Filter gives an empty condition, so all rows are matched.
            var condition = CondsToQuery(searchInfo.Filter, "a");
            // The same sort string goes into ROW_NUMBER() OVER(...) in the paged query and into
            // the Order By slot otherwise.
            var sort = searchInfo.GetSortStatement(SortColumns, "");
            var rowNumber = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            if (searchInfo.IsPaged())
            {
                query = string.Format(selectAttendanceWithPagingQuery, condition, sort, rowNumber);
            }
            else
            {
                query = string.Format(selectAttendanceQuery, condition, sort);
            }

            // The filter object supplies the Dapper parameters for @NationalIdEqual, @NationalIdLike, @ExitDateTimeFrom
            // and @ExitDateTimeTo used in the condition text.
            return Connection.Query<DtoAttendance>(
                    query,
                    searchInfo.GetParameters(),
                    commandTimeout: CommandTimeout,
                    commandType: CommandType.Text).ToList();
        }

        /// <summary>
        /// A null filter counts the whole table; otherwise the filter object itself is the Dapper
        /// parameter source, so its property names must match the @ names in the condition.
        /// </summary>
        public int GetCount(AttendanceFilter filter)
        {
            if (filter == null)
            {
                return Connection.ExecuteScalar<int>(
                    string.Format(GetAttendanceCountQuery, string.Empty),
                    commandTimeout: CommandTimeout,
                    commandType: CommandType.Text);
            }

            var condition = CondsToQuery(filter, "a");
            return Connection.ExecuteScalar<int>(
                string.Format(GetAttendanceCountQuery, condition),
                filter,
                commandTimeout: CommandTimeout,
                commandType: CommandType.Text);
        }
        #endregion GetAttendance

        #region ChangeAttendance

        /// <summary>
        /// Returns the same instance it was given, with Id overwritten by the value from OUTPUT;
        /// any Id set beforehand is not used by the INSERT.
        /// </summary>
        public DtoAttendance Insert(DtoAttendance attendance)
        {
            var id = Connection.ExecuteScalar<int>(
                insertAttendanceQuery,
                attendance,
                commandTimeout: CommandTimeout,
                commandType: CommandType.Text);

            attendance.Id = id;

            return attendance;
        }

        /// <summary>
        /// True when at least one row was removed; an id with no matching row gives false.
        /// </summary>
        public bool Delete(int id)
        {
            return Connection.Execute(
                deleteAttendanceQuery,
                new {Id = id},
                commandTimeout: CommandTimeout,
                commandType: CommandType.Text) > 0;
        }

        /// <summary>
        /// Rows are matched on attendance.Id; false means no row had that Id.
        /// </summary>
        public bool Update(DtoAttendance attendance)
        {
            return Connection.Execute(
                updateAttendanceQuery,
                attendance,
                commandTimeout: CommandTimeout,
                commandType: CommandType.Text) > 0;
        }

        #endregion ChangeAttendance

        #region CondsToQuery

        /// <summary>
        /// Null or empty collections and strings add nothing, so a filter with nothing set yields
        /// an empty string and matches all rows.
        /// </summary>
        private string CondsToQuery(AttendanceFilter filter, string accName)
        {
            if (filter == null)
                return string.Empty;

            var builder = new StringBuilder();

            if (filter.Ids.IsCollectionNotNullOrEmpty())
            {
                // Values are written into the SQL text through ToString rather than bound as
                // parameters; for example, Ids {3, 7} gives "AND a.[Id] IN (3, 7)". An empty
                // collection is skipped, so the IN list is never empty.
                var ids = string.Join(", ", filter.Ids.Select(i => i.ToString()));
                builder.Append("AND " + accName + ".[Id] IN (" + ids + ")");
            }

            if (filter.ReceptionIds.IsCollectionNotNullOrEmpty())
            {
                var receptionIds = string.Join(", ", filter.ReceptionIds.Select(i => i.ToString()));
                builder.Append("AND " + accName + ".[ReceptionId] IN (" + receptionIds + ")");
            }

            if (filter.VisitCardIds.IsCollectionNotNullOrEmpty())
            {
                var visitCardList = string.Join(", ", filter.VisitCardIds.Select(i => i.ToString()));
                builder.Append("AND " + accName + ".[VisitCard] IN (" + visitCardList + ")");
            }

            // NationalIdEqual and NationalIdLike may both be set, and then both fragments apply
            // together.
            if (!string.IsNullOrEmpty(filter.NationalIdEqual))
                builder.Append("AND " + accName + ".[NId] = @NationalIdEqual ");

            // The value is wrapped in % on both sides, so "12" matches any NId containing 12
            // anywhere.
            if (!string.IsNullOrEmpty(filter.NationalIdLike))
                builder.Append("AND " + accName + ".[NId] LIKE '%' + @NationalIdLike + '%'");

            // Both date bounds compare calendar days only, so each end is inclusive. For example,
            // an ExitDateTimeTo of 10:00 still matches an exit at 23:00 on the same day.
            if (filter.ExitDateTimeFrom != null)
                builder.Append("AND CAST(" + accName + ".[ExitDateTime] AS DATE) >= CAST(@ExitDateTimeFrom AS DATE)");

            if (filter.ExitDateTimeTo != null)
                builder.Append("AND CAST(" + accName + ".[ExitDateTime] AS DATE) <= CAST(@ExitDateTimeTo AS DATE)");

            //تاریخ پایان
            if (filter.ExitDateTimeIsNull.HasValue)
                builder.Append("AND " + accName + ".[ExitDateTime] IS " + (filter.ExitDateTimeIsNull.Value ? "NULL" : "NOT NULL"));

            return builder.ToString();
        }
        #endregion CondsToQuery

    }
}
