/*
 * Holds the SQL text and helpers that the Mor_Mam repository builds its commands from: column-name
 * constants, select-list fragments, command templates with composite-format placeholders,
 * stored-procedure names, a sort-column map and a where-clause builder. The select, paged-select
 * and count templates each take the output of BuildWhereClause at {0}, placed after "WHERE 1 = 1"
 * so that every condition can begin with AND. The plain select takes an order-by at {1}, and the
 * paged select takes the ROW_NUMBER ordering at {1} and a paging condition at {2}. The only
 * instance state is the connection factory passed to the constructor, which derived repositories
 * share.
 */
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    public abstract partial class MorMamBaseRepository
    {
        protected MorMamBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        
        /// <summary>
        /// Set only in the constructor and readonly afterwards, so every derived repository works
        /// with the one factory it was built with.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        #region Columns
        /// <summary>
        /// Each value equals a column name of [dbo].[Mor_Mam] as it is written, and aliased, in the
        /// command templates below.
        /// </summary>
        internal const string ColumnRefNumber = "RefNumber";
        internal const string ColumnEmpNo = "Emp_No";
        internal const string ColumnSDate = "S_Date";
        internal const string ColumnSDateStandard = "S_DateStandard";
        internal const string ColumnEDate = "E_Date";
        internal const string ColumnEDateStandard = "E_DateStandard";
        internal const string ColumnRequested = "Requested";
        internal const string ColumnStandardRequested = "StandardRequested";
        internal const string ColumnSerialNumber = "SerialNumber";
        internal const string ColumnIssueDate = "Issue_Date";
        internal const string ColumnType = "Type";
        internal const string ColumnBabat = "Babat";
        internal const string ColumnIncType = "Inc_Type";
        internal const string ColumnUserId = "UserId";
        internal const string ColumnLastModifyDate = "LastModifyDate";
        #endregion Columns

        /// <summary>
        /// {0} takes search text such as the output of BuildWhereClause, which is empty or a series
        /// of " AND ..." conditions; an empty {0} returns every row. {1} takes a whole ORDER BY
        /// clause or nothing. Each "--" comment runs only to the end of its line, so the text put
        /// in {0} stays in front of it and is still executed.
        /// </summary>
        protected const string CommandSelect = 
           " SELECT\t\t\n"
         + "   [RefNumber] AS RefNumber\n"
         + " , [Emp_No] AS Emp_No\n"
         + " , [S_Date] AS S_Date\n"
         + " , [S_DateStandard] AS S_DateStandard\n"
         + " , [E_Date] AS E_Date\n"
         + " , [E_DateStandard] AS E_DateStandard\n"
         + " , [Requested] AS Requested\n"
         + " , [StandardRequested] AS StandardRequested\n"
         + " , [SerialNumber] AS SerialNumber\n"
         + " , [Issue_Date] AS Issue_Date\n"
         + " , [Type] AS Type\n"
         + " , [Babat] AS Babat\n"
         + " , [Inc_Type] AS Inc_Type\n"
         + " , [UserId] AS UserId\n"
         + " , [LastModifyDate] AS LastModifyDate\n"

         + "\tFROM [dbo].[Mor_Mam] AS mm\n"
         + " \tWHERE  1 = 1\t\t\t\n"
         + " \t{0}\t-- Search\t\t\t\n"
         + "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Each fragment is one item of the select list in CommandSelect, with the same text, for
        /// building a select list that names fewer columns.
        /// </summary>
        internal const string SelectRefNumber = "[RefNumber] AS RefNumber";

        internal const string SelectEmpNo = "[Emp_No] AS Emp_No";

        internal const string SelectSDate = "[S_Date] AS S_Date";

        internal const string SelectSDateStandard = "[S_DateStandard] AS S_DateStandard";

        internal const string SelectEDate = "[E_Date] AS E_Date";

        internal const string SelectEDateStandard = "[E_DateStandard] AS E_DateStandard";

        internal const string SelectRequested = "[Requested] AS Requested";

        internal const string SelectStandardRequested = "[StandardRequested] AS StandardRequested";

        internal const string SelectSerialNumber = "[SerialNumber] AS SerialNumber";

        internal const string SelectIssueDate = "[Issue_Date] AS Issue_Date";

        internal const string SelectType = "[Type] AS Type";

        internal const string SelectBabat = "[Babat] AS Babat";

        internal const string SelectIncType = "[Inc_Type] AS Inc_Type";

        internal const string SelectUserId = "[UserId] AS UserId";

        internal const string SelectLastModifyDate = "[LastModifyDate] AS LastModifyDate";

        /// <summary>
        /// {1} must be a full "ORDER BY ..." clause because it is placed inside OVER (...). {0}
        /// filters the inner query, which uses the alias mm. {2} filters the numbered rows in the
        /// outer query. For example, with {2} as "WHERE tmp.RowNumber BETWEEN 21 AND 30", rows 21
        /// to 30 of that ordering are returned. RowNumber is left out of the outer select list, so
        /// it is not returned.
        /// </summary>
        protected const string CommandSelectWithPaging = 
         " SELECT \t\t\n"
         + "   tmp.[RefNumber] AS RefNumber\n"
         + " , tmp.[Emp_No] AS Emp_No\n"
         + " , tmp.[S_Date] AS S_Date\n"
         + " , tmp.[S_DateStandard] AS S_DateStandard\n"
         + " , tmp.[E_Date] AS E_Date\n"
         + " , tmp.[E_DateStandard] AS E_DateStandard\n"
         + " , tmp.[Requested] AS Requested\n"
         + " , tmp.[StandardRequested] AS StandardRequested\n"
         + " , tmp.[SerialNumber] AS SerialNumber\n"
         + " , tmp.[Issue_Date] AS Issue_Date\n"
         + " , tmp.[Type] AS Type\n"
         + " , tmp.[Babat] AS Babat\n"
         + " , tmp.[Inc_Type] AS Inc_Type\n"
         + " , tmp.[UserId] AS UserId\n"
         + " , tmp.[LastModifyDate] AS LastModifyDate\n"

         + "  FROM\t\t\t\n"
         + " \t\t(\t\t\t\n"
         + " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n"

         + " ,[RefNumber] AS RefNumber\n"

         + " ,[Emp_No] AS Emp_No\n"

         + " ,[S_Date] AS S_Date\n"

         + " ,[S_DateStandard] AS S_DateStandard\n"

         + " ,[E_Date] AS E_Date\n"

         + " ,[E_DateStandard] AS E_DateStandard\n"

         + " ,[Requested] AS Requested\n"

         + " ,[StandardRequested] AS StandardRequested\n"

         + " ,[SerialNumber] AS SerialNumber\n"

         + " ,[Issue_Date] AS Issue_Date\n"

         + " ,[Type] AS Type\n"

         + " ,[Babat] AS Babat\n"

         + " ,[Inc_Type] AS Inc_Type\n"

         + " ,[UserId] AS UserId\n"

         + " ,[LastModifyDate] AS LastModifyDate\n"

         + " \t\t\tFROM [dbo].[Mor_Mam] AS mm\n"
         + " \t\t\tWHERE  1 = 1\t\t\t\n"
         + " \t\t\t{0}\t-- Search\t\t\t\n"
         + " \t\t) tmp\t\t\t\t\t\t\n"
         + "  {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// Uses the same {0} as the select templates, so the same search text counts exactly the
        /// rows that a paged select splits into pages.
        /// </summary>
        internal const string CommandCount =
             " SELECT\t\t COUNT(1) \n"
         + "\tFROM [dbo].[Mor_Mam] AS mm\n"
         + " \tWHERE  1 = 1\t\t\t\n"
         + " \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// RefNumber is not in the column list, so its value is never supplied here. {0} to {13}
        /// follow the column order, from Emp_No to LastModifyDate, so a caller fills them in that
        /// same order.
        /// </summary>
        protected const string CommandInsert =
             " INSERT INTO \t\t[dbo].[Mor_Mam]\n"
         + " (\n"
         + "   [Emp_No]\n"
         + " , [S_Date]\n"
         + " , [S_DateStandard]\n"
         + " , [E_Date]\n"
         + " , [E_DateStandard]\n"
         + " , [Requested]\n"
         + " , [StandardRequested]\n"
         + " , [SerialNumber]\n"
         + " , [Issue_Date]\n"
         + " , [Type]\n"
         + " , [Babat]\n"
         + " , [Inc_Type]\n"
         + " , [UserId]\n"
         + " , [LastModifyDate]\n"

         + " )\n VALUES\n (\n"

         + "   {0}\n"

         + " , {1}\n"

         + " , {2}\n"

         + " , {3}\n"

         + " , {4}\n"

         + " , {5}\n"

         + " , {6}\n"

         + " , {7}\n"

         + " , {8}\n"

         + " , {9}\n"

         + " , {10}\n"

         + " , {11}\n"

         + " , {12}\n"

         + " , {13}\n"

         + " )";

        /// <summary>
        /// {0} to {13} are in the same order as in CommandInsert, so the same fourteen values can
        /// fill either template. {14} selects the row by RefNumber.
        /// </summary>
        protected const string CommandUpdateWithId =
             " UPDATE\t\t[dbo].[Mor_Mam]\n"
         + " SET \n"
         + "    [Emp_No] = {0}\n"
         + "   ,[S_Date] = {1}\n"
         + "   ,[S_DateStandard] = {2}\n"
         + "   ,[E_Date] = {3}\n"
         + "   ,[E_DateStandard] = {4}\n"
         + "   ,[Requested] = {5}\n"
         + "   ,[StandardRequested] = {6}\n"
         + "   ,[SerialNumber] = {7}\n"
         + "   ,[Issue_Date] = {8}\n"
         + "   ,[Type] = {9}\n"
         + "   ,[Babat] = {10}\n"
         + "   ,[Inc_Type] = {11}\n"
         + "   ,[UserId] = {12}\n"
         + "   ,[LastModifyDate] = {13}\n"
         + " WHERE [RefNumber] = {14}";

        /// <summary>
        /// Changes only the requested amounts, Babat, Inc_Type, UserId and LastModifyDate. The
        /// dates, type and serial number of the row stay as they are. {6} is the RefNumber.
        /// </summary>
        protected const string CommandRequestedWithId =
             " UPDATE\t\t[dbo].[Mor_Mam]\n"
         + " SET \n"
         + "    [Requested] = {0}\n"
         + "   ,[StandardRequested] = {1}\n"
         + "   ,[Babat] = {2}\n"
         + "   ,[Inc_Type] = {3}\n"
         + "   ,[UserId] = {4}\n"
         + "   ,[LastModifyDate] = {5}\n"
         + " WHERE [RefNumber] = {6}";
        /// <summary>
        /// Same as CommandRequestedWithId but also sets Issue_Date at {6}, which moves the
        /// RefNumber placeholder to {7}.
        /// </summary>
        protected const string CommandRequestedWithIdAndIssueDate =
             " UPDATE\t\t[dbo].[Mor_Mam]\n"
         + " SET \n"
         + "    [Requested] = {0}\n"
         + "   ,[StandardRequested] = {1}\n"
         + "   ,[Babat] = {2}\n"
         + "   ,[Inc_Type] = {3}\n"
         + "   ,[UserId] = {4}\n"
         + "   ,[LastModifyDate] = {5}\n"
         + "   ,[Issue_Date] = {6}\n"
         + " WHERE [RefNumber] = {7}";

        /// <summary>
        /// {0} takes a comma-separated list of RefNumbers, and every listed row is deleted in one
        /// statement.
        /// </summary>
        protected const string CommandDeleteWithId =
             " DELETE FROM\t\t[dbo].[Mor_Mam]\n"
         + " WHERE [RefNumber] IN ({0})";

        /// <summary>
        /// Removes the rows of the employees in {0} that start on {1}, have no E_Date, have Type 57
        /// and have the Inc_Type in {2}. Rows with an end date are kept.
        /// </summary>
        protected const string CommandDeleteHourlyMorMam =
                  " DELETE FROM\t\t[dbo].[Mor_Mam]\n"
                + " WHERE [Emp_No] IN ({0})\n"
                + " AND [S_Date] = ({1})\n"
                + " AND [E_Date] IS NULL\n"
                + " AND [Type] = 57\n"
                + " AND [Inc_Type] = ({2})";

        /// <summary>
        /// These three names are run as stored procedures by name, not as command text.
        /// </summary>
        protected const string CommandProcedureRemainKardex = "dalnoro_mm_CalculateRemainingCardex";
        protected const string CommandProcedureKardexChanges = "dalnoro_mm_KardexIncreamentAndDcreament";
        protected const string CommandProcedureBulkDelete = "dalnoro_mm_BulkDeleteFromMorMam";
        
        /// <summary>
        /// Turns a sort choice into a bracketed column for an order-by clause. It has six entries,
        /// and an enumeration value with no entry here has no column to sort by.
        /// </summary>
        internal static readonly Dictionary<MorMamSortEnumeration, string> SortColumnMap = new Dictionary<MorMamSortEnumeration, string>()
                                                                                    {
                                                                                        {MorMamSortEnumeration.EmployeeId, "[Emp_No]"}, // Emp
                                                                                        {MorMamSortEnumeration.EndDate, "[E_Date]"}, // E_Date
                                                                                        {MorMamSortEnumeration.IncType, "[Inc_Type]"}, // Inc_Type
                                                                                        {MorMamSortEnumeration.Id, "[RefNumber]"}, // RefNumber
                                                                                        {MorMamSortEnumeration.StartDate, "[S_Date]"}, // S_Date
                                                                                        {MorMamSortEnumeration.Type, "[Type]"}, // Type
                                                                                    };
        
        /// <summary>
        /// Fills two derived columns from their source values on the object passed in, changing it
        /// in place before it is stored. E_DateStandard is not set here.
        /// </summary>
        internal static void BindNewMorMam(NewMorMam newMorMam)
         {
             newMorMam.S_DateStandard = newMorMam.S_Date.ConvertIntToStandardPersianDate();
             newMorMam.StandardRequested = newMorMam.Requested.ToStandardTime();
         }

        internal static string BuildWhereClause(MorMamFilter filter, string mmSpecifier)
        {
            StringBuilder searchString = new StringBuilder();
            if (filter != null)
            {
                // RefNumbers and, below, EmployeeNumbers are written into the SQL text as their
                // ToString values, so no parameter is bound for them.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.RefNumbers))
                {
                    string comaDelimited = ", ";
                    IEnumerable<string> refNums = filter.RefNumbers.Select(ee => ee.ToString());
                    searchString.Append(" AND "
                        + mmSpecifier
                        + ".[RefNumber] IN  ( "
                        + String.Join(comaDelimited, refNums)
                        + " )");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmployeeNumbers))
                {
                    string comaDelimited = ", ";
                    IEnumerable<string> empNos = filter.EmployeeNumbers.Select(ee => ee.ToString());
                    searchString.Append(" AND "
                        + mmSpecifier
                        + ".[Emp_No] IN  ( "
                        + String.Join(comaDelimited, empNos)
                        + " )");
                }
                // Only a non-null value adds the condition, and the caller must bind
                // @EmployeeNumberLike.
                if (filter.EmployeeNumberLike != null)
                {
                    // LIKE without a wildcard here acts as a match on the number's text.
                    searchString.Append(" AND "
                        + mmSpecifier
                        + ".[Emp_No] LIKE  @EmployeeNumberLike");
                }
                // Each date bound is inclusive and independent, so a range may be open at either
                // end. For example, setting only StartDateTo keeps every row that starts on or
                // before it.
                if (((filter.StartDateFrom != null)))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[S_Date] >= @StartDateFrom");
                }
                if (((filter.StartDateTo != null)))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[S_Date] <= @StartDateTo");
                }
                // A three-way choice: null adds nothing, true keeps only rows without an end date,
                // and false keeps only rows that have one.
                if (filter.EndDateIsNull != null)
                {
                    if (filter.EndDateIsNull == true)
                    {
                        searchString.Append(" AND " + mmSpecifier + ".[E_Date] IS NULL ");
                    }
                    else
                    {
                        searchString.Append(" AND " + mmSpecifier + ".[E_Date] IS NOT NULL ");
                    }
                }
                if (((filter.EndDateFrom != null)))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[E_Date] >= @EndDateFrom");
                }
                if (((filter.EndDateTo != null)))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[E_Date] <= @EndDateTo");
                }
                if (((filter.IssueDateFrom != null)))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[Issue_Date] >= @IssueDateFrom");
                }
                if (((filter.IssueDateTo != null)))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[Issue_Date] <= @IssueDateTo");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.UserIds))
                {
                    // The operators' ids are Guids, bound as a list like the types below.
                    searchString.Append(" AND " + mmSpecifier + ".[UserId] IN @UserIds");
                }
                // Unlike the RefNumber and Emp_No lists, these values are not written into the
                // text. The caller binds a list under the matching parameter name, and an empty or
                // null collection adds no condition.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.MorMamIncTypes))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[Inc_Type] IN @MorMamIncTypes");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.MorMamTypes))
                {
                    searchString.Append(" AND " + mmSpecifier + ".[Type] IN @MorMamTypes");
                }
                // Applied only when both ends are set, and a lone From adds nothing. It keeps rows
                // with an end date whose S_Date to E_Date span touches From to To. For example,
                // with From 10 and To 20, a row from 5 to 12 is kept, while a row from 21 to 25 is
                // dropped because 21 > 20.
                if (((filter.DailyOverlapDateFrom != null)))
                {
                    if ((filter.DailyOverlapDateTo != null))
                    {
                        searchString.Append(" AND " + mmSpecifier + ".[E_Date] IS NOT NULL ");
                        searchString.Append(" AND NOT ( ");
                        searchString.Append(mmSpecifier + ".[S_Date] > @DailyOverlapDateTo");
                        searchString.Append(" OR " + mmSpecifier + ".[E_Date] < @DailyOverlapDateFrom");
                        searchString.Append(" ) ");
                    }
                }
                // Called last, after all the other filter conditions.
                AppendHourlyOverlapClause(filter, mmSpecifier, searchString);
            }
            return searchString.ToString();
        }

        /// <summary>
        /// The hourly-overlap condition; its hourly kardex type stands in
        /// MorMamBaseRepository.OtherVersion.cs, which is not built, so the condition is not added.
        /// </summary>
        static partial void AppendHourlyOverlapClause(MorMamFilter filter, string mmSpecifier, StringBuilder searchString);
    }
}
