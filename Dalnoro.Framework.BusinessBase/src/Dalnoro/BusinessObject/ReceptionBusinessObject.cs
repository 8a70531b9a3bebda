/*
 * Builds and runs the SQL for the Reception table over the base class's connection, using Dapper
 * for mapping. Search and GetCount turn a ReceptionFilter into WHERE text with WhereStatement and
 * splice it into a query template. Search also adds sorting from SortExpressionMap and switches to
 * a ROW_NUMBER template when the request is paged. Insert and Update first run CheckDtoReception
 * on the DTO, then bind its properties by name to the @ parameters.
 */
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class ReceptionBusinessObject : SharedBaseBusinessObject
    {
        public ReceptionBusinessObject(System.Data.SqlClient.SqlConnection connection) : base(connection)
        {

        }

        #region Queries
        /// <summary>
        /// Unpaged template. Slot {0} takes the WHERE text, which is appended after "1 = 1", and
        /// slot {1} takes the ORDER BY text. The LEFT JOINs keep receptions that have no matching
        /// employee or section, and they supply the e and s aliases that the GSearch clause needs.
        /// </summary>
        private readonly string selectReceptionQuery = @"SELECT 
r.[Id] AS Id,
r.[RequestId] AS RequestId,
r.[EntryDateTime] AS EntryDateTime,
r.[ExitDateTime] AS ExitDateTime,
r.[EmpNo] AS EmpNo,
r.[SecNo] AS SecNo,
r.[Reason] AS Reason,
r.[CompanyName] AS CompanyName,
r.[Description] AS Description,
r.[NofAttendance] AS NofAttendance,
r.[HasCar] AS HasCar 
FROM Reception AS r 
LEFT JOIN Employee AS e 
ON r.[EmpNo] = e.[Emp_No]
LEFT JOIN Sections AS s 
ON r.[SecNo] = s.[Sec_No]
WHERE  1 = 1
{0} -- Search
{1} -- Order By";

        /// <summary>
        /// Paged template. The inner query numbers the filtered rows in the order given by slot
        /// {1}, and slot {2} restricts the outer query to one page of those row numbers through the
        /// "tmp" alias.
        /// </summary>
        protected readonly string selectReceptionWithPagingQuery = @"SELECT 
tmp.[Id] AS Id,
tmp.[RequestId] AS RequestId,
tmp.[EntryDateTime] AS EntryDateTime,
tmp.[ExitDateTime] AS ExitDateTime,
tmp.[EmpNo] AS EmpNo,
tmp.[SecNo] AS SecNo,
tmp.[Reason] AS Reason,
tmp.[CompanyName] AS CompanyName,
tmp.[Description] AS Description,
tmp.[NofAttendance] AS NofAttendance,
tmp.[HasCar] AS HasCar
FROM 
(SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  ,
r.[Id] AS Id,
r.[RequestId] AS RequestId,
r.[EntryDateTime] AS EntryDateTime,
r.[ExitDateTime] AS ExitDateTime,
r.[EmpNo] AS EmpNo,
r.[SecNo] AS SecNo,
r.[Reason] AS Reason,
r.[CompanyName] AS CompanyName,
r.[Description] AS Description,
r.[NofAttendance] AS NofAttendance,
r.[HasCar] AS HasCar
FROM Reception AS r
LEFT JOIN Employee AS e 
ON r.[EmpNo] = e.[Emp_No]
LEFT JOIN Sections AS s 
ON r.[SecNo] = s.[Sec_No]
WHERE  1 = 1 
{0}	-- Search 
) tmp 
{2} -- Paging ";

        /// <summary>
        /// Runs the same joins and WHERE slot as the select templates, so a count matches the rows
        /// Search finds for the same filter.
        /// </summary>
        private readonly string selectCountQuery = @"SELECT Count(*) FROM Reception AS r
LEFT JOIN Employee AS e 
ON r.[EmpNo] = e.[Emp_No]
LEFT JOIN Sections AS s 
ON r.[SecNo] = s.[Sec_No]
WHERE  1 = 1 
{0} --Search ";
        /// <summary>
        /// OUTPUT INSERTED.[Id] returns the new identity value as a one-row result, which Insert
        /// reads with ExecuteScalar.
        /// </summary>
        private readonly string insertQuery = @"INSERT INTO Reception
([RequestId],
[EntryDateTime],
[ExitDateTime],
[EmpNo],
[SecNo],
[Reason],
[CompanyName],
[Description],
[NofAttendance],
[HasCar]) OUTPUT INSERTED. [Id] 
VALUES
(@RequestId,
@EntryDateTime,
@ExitDateTime,
@EmpNo,
@SecNo,
@Reason,
@CompanyName,
@Description,
@NofAttendance,
@HasCar)";
        /// <summary>
        /// EntryDateTime is not in the SET list, so an update never changes the recorded entry
        /// time.
        /// </summary>
        private readonly string updateQuery = @"UPDATE Reception SET 
[RequestId] = @RequestId,
[ExitDateTime] = @ExitDateTime,
[EmpNo] = @EmpNo,
[SecNo] = @SecNo,
[Reason] = @Reason,
[CompanyName] = @CompanyName,
[Description] = @Description,
[NofAttendance] = @NofAttendance,
[HasCar] = @HasCar
WHERE [Id] = @Id";

        private readonly string deleteQuery = @"DELETE FROM Reception WHERE [Id] = @Id";
        #endregion

        #region SortDefinition

        /// <summary>
        /// Maps each sortable enum value to the column text that GetSortStatement puts into ORDER
        /// BY or OVER(). RequestId, Reason, CompanyName and Description have no entry.
        /// </summary>
        internal static readonly Dictionary<ReceptionSortEnumeration, string> SortExpressionMap;
        static ReceptionBusinessObject()
        {
            Dictionary<ReceptionSortEnumeration, string> aSortQueryMapping = new Dictionary<ReceptionSortEnumeration, string>();
            aSortQueryMapping.Add(ReceptionSortEnumeration.Id, "r.[Id]");
            aSortQueryMapping.Add(ReceptionSortEnumeration.EntryDateTime, "r.[EntryDateTime]");
            aSortQueryMapping.Add(ReceptionSortEnumeration.ExitDateTime, "r.[ExitDateTime]");
            aSortQueryMapping.Add(ReceptionSortEnumeration.EmpNo, "r.[EmpNo]");
            aSortQueryMapping.Add(ReceptionSortEnumeration.SecNo, "r.[SecNo]");
            aSortQueryMapping.Add(ReceptionSortEnumeration.NofAttendance, "r.[NofAttendance]");
            aSortQueryMapping.Add(ReceptionSortEnumeration.HasCar, "r.[HasCar]");
            SortExpressionMap = aSortQueryMapping;
        }

        #endregion

        #region Selects

        public List<DtoReception> Search(PagingData<ReceptionFilter, ReceptionSortEnumeration> searchInfo)
        {

            // Used when searchInfo is null: no filter and no ordering, so every row comes back in
            // whatever order the server picks.
            String selectQuery = string.Format(selectReceptionQuery, string.Empty, string.Empty);

            if (searchInfo != null)
            {
                var whereSearch = WhereStatement(searchInfo.Filter, "r");

                var orderByQuery = searchInfo.GetSortStatement(SortExpressionMap, "");
                // The paging text points at the outer alias "tmp" and its RowNumber column,
                // matching the names in selectReceptionWithPagingQuery.
                var rowNumberQuery = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                if (!searchInfo.IsPaged())
                    selectQuery = string.Format(selectReceptionQuery, whereSearch, orderByQuery);
                else
                    selectQuery = string.Format(selectReceptionWithPagingQuery, whereSearch, orderByQuery, rowNumberQuery);


                // The filter object itself is the Dapper parameter source. The @EntryDateTimeFrom,
                // @ReasonLike and @GSearch names in the built WHERE text bind to its
                // properties of the same names.
                return Connection.Query<DtoReception>(selectQuery, searchInfo.GetParameters(), null, IsSpExecute, CommandTimeout).ToList();
            }
            else
            {
                return Connection.Query<DtoReception>(selectQuery, null, null, IsSpExecute, CommandTimeout).ToList();
            }

        }

        /// <summary>
        /// Uses the same WHERE builder as Search, but binds the filter itself as the parameter
        /// source for the @ names.
        /// </summary>
        public int GetCount(ReceptionFilter filter)
        {

            if (filter != null)
            {
                String selectCount = string.Format(selectCountQuery, WhereStatement(filter, "r"));

                return Connection.ExecuteScalar<int>(selectCount, filter, null, CommandTimeout); ;
            }
            else
            {
                String selectCount = string.Format(selectCountQuery, string.Empty);

                return Connection.ExecuteScalar<int>(selectCount, null, null, CommandTimeout); ;
            }
        }

        /// <summary>
        /// Each set filter property adds one "AND ..." fragment, and the fragments together narrow
        /// the result. For example, HasCar = true with NofAttendanceGreaterThan = 3 produces "AND
        /// r.[NofAttendance] &gt;= 3AND r.[HasCar] = 1". Id, employee and section lists and numeric
        /// values are written into the text, while dates and LIKE strings stay as parameters.
        /// </summary>
        private string WhereStatement(ReceptionFilter filter, string tableAlias)
        {
            if (filter == null)
                return string.Empty;

            StringBuilder whereState = new StringBuilder();
            if (filter.Ids.IsCollectionNotNullOrEmpty())
                whereState.Append($"AND {tableAlias}.[Id] IN ({string.Join(", ", filter.Ids.Select(i => i))})");


            if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
                whereState.Append($"AND {tableAlias}.[EmpNo] IN ({string.Join(", ", filter.EmployeeNumbers.Select(i => i))})");

            if (filter.SectionNumbers.IsCollectionNotNullOrEmpty())
                whereState.Append($"AND {tableAlias}.[SecNo] IN ({string.Join(", ", filter.SectionNumbers.Select(i => i))})");

            // Both sides are cast to DATE, so only the day is compared. A To bound therefore
            // includes every time on that day.
            var fromDate = filter.EntryDateTimeFrom;
            if (fromDate.HasValue)
                whereState.Append("AND CAST(" + tableAlias + ".[EntryDateTime] AS DATE) >= CAST(@EntryDateTimeFrom AS DATE)");

            fromDate = filter.EntryDateTimeTo;
            if (fromDate.HasValue)
                whereState.Append("AND CAST(" + tableAlias + ".[EntryDateTime] AS DATE) <= CAST(@EntryDateTimeTo AS DATE)");

            fromDate = filter.ExitDateTimeFrom;
            if (fromDate.HasValue)
                whereState.Append("AND CAST(" + tableAlias + ".[ExitDateTime] AS DATE) >= CAST(@ExitDateTimeFrom AS DATE)");

            fromDate = filter.ExitDateTimeTo;
            if (fromDate.HasValue)
                whereState.Append("AND CAST(" + tableAlias + ".[ExitDateTime] AS DATE) <= CAST(@ExitDateTimeTo AS DATE)");

            // true selects rows with no exit time, false selects rows that have one, and null adds
            // no condition.
            if (filter.ExitDateTimeIsNull.HasValue)
                whereState.Append("AND " + tableAlias + ".[ExitDateTime] IS " + (filter.ExitDateTimeIsNull.Value ? "NULL" : "NOT NULL") + " ");


            if (filter.ReasonLike.IsNotNullOrEmpty())
                whereState.Append("AND " + tableAlias + ".[Reason] LIKE '%' + @ReasonLike + '%'");

            if (filter.CompanyNameLike.IsNotNullOrEmpty())
                whereState.Append("AND " + tableAlias + ".[CompanyName] LIKE '%' + @CompanyNameLike + '%'");

            if (filter.DescriptionLike.IsNotNullOrEmpty())
                whereState.Append("AND " + tableAlias + ".[Description] LIKE '%' + @DescriptionLike + '%'");


            // Despite the names, GreaterThan and LessThan are inclusive (>= and <=).
            if (filter.NofAttendanceGreaterThan.HasValue)
                whereState.AppendFormat("AND {0}.{1} >= {2}", tableAlias, "[NofAttendance]", filter.NofAttendanceGreaterThan.Value);
            if (filter.NofAttendanceEqual.HasValue)
                whereState.AppendFormat("AND {0}.{1} = {2}", tableAlias, "[NofAttendance]", filter.NofAttendanceEqual.Value);
            if (filter.NofAttendanceLessThan.HasValue)
                whereState.AppendFormat("AND {0}.{1} <= {2}", tableAlias, "[NofAttendance]", filter.NofAttendanceLessThan.Value);

            if (filter.HasCar.HasValue)
                whereState.Append("AND " + tableAlias + ".[HasCar] = " + (filter.HasCar.Value ? "1" : "0"));


            #region WhereTextSearch
            // The free-text search matches employee full name, employee number, section title or
            // company name. It uses the fixed e and s aliases whatever tableAlias is. Because the
            // clause is wrapped in parentheses, its ORs do not bypass the earlier ANDs.
            if (filter.GSearch.IsNullOrEmpty())
                return whereState.ToString();
            whereState.Append("AND (e.[Name] + ' ' + e.[Family] LIKE '%' + @GSearch + '%'");
            whereState.Append("OR e.[Emp_No] LIKE '%' + @GSearch + '%'");
            whereState.Append("OR s.[Title] LIKE '%' + @GSearch + '%'");
            whereState.Append("OR " + tableAlias + ".[CompanyName] LIKE '%' + @GSearch + '%'");
            whereState.Append(")");

            #endregion
            return whereState.ToString();
        }
        #endregion

        #region CrudOperation
        /// <summary>
        /// Fills in the database-generated Id on the same DTO and returns that object.
        /// </summary>
        public DtoReception Insert(DtoReception reception)
        {
            CheckDtoReception(reception);

            int lastinsertedId = Connection.ExecuteScalar<int>(insertQuery, reception, null, CommandTimeout);

            reception.Id = lastinsertedId;


            return reception;
        }

        public Boolean Delete(int id)
        {
            // Returns false when no row has this Id.
            return Connection.Execute(deleteQuery, new { Id = id }, null, CommandTimeout) > 0;
        }

        public bool Update(DtoReception reception)
        {
            CheckDtoReception(reception);
            // Returns true only if a row with reception.Id existed and was updated.
            return Connection.Execute(updateQuery, reception, null, CommandTimeout) > 0;
        }

        /// <summary>
        /// Runs the three text fields through EmptyIfNull before they are bound as parameters. A
        /// null DTO is returned unchanged.
        /// </summary>
        private void CheckDtoReception(DtoReception reception)
        {
            if (reception == null)
                return;
            reception.Reason = reception.Reason.EmptyIfNull();
            reception.CompanyName = reception.CompanyName.EmptyIfNull();
            reception.Description = reception.Description.EmptyIfNull();
        }
        #endregion

    }
}
