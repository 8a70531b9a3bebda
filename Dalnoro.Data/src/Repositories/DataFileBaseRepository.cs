/*
 * Holds the SQL text templates, stored procedure names and key formats that repositories for the
 * DataFile table build their commands from, together with the map from sort options to column
 * names and a helper that turns a DataFileFilter into WHERE fragments. The select and count
 * templates end in "WHERE 1 = 1" followed by a {0} slot, and the fragments BuildFilterClause
 * returns all start with " AND ", so its output can be formatted straight into that slot. Ids,
 * employee numbers and the LIKE value are written into the text, while date, time, status,
 * application and device conditions only name parameters such as @DateFrom, which the caller must
 * bind under the same names.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract base; derived repositories get the connection factory and the shared SQL text
    /// through the protected and internal members below.
    /// </summary>
    public abstract class DataFileBaseRepository
    {
        /// <summary>
        /// Stored as given by the constructor; nothing here opens or checks it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// Filled once by the static constructor with eight keys, each mapped to a bracketed column
        /// name ready to drop into an ORDER BY.
        /// </summary>
        internal static readonly Dictionary<DataFileSortEnumeration, string> SortColumnNames;

        #region Column Names
        /// <summary>
        /// Unbracketed names that match the aliases the select templates give their columns, so
        /// readers can look values up by these strings.
        /// </summary>
        internal const string IdColumn = "Id";
        internal const string EmpNoColumn = "Emp_No";
        internal const string DateColumn = "Date";
        internal const string TimeColumn = "Time";
        internal const string StatusColumn = "Status";
        internal const string ModifyColumn = "Modify";
        internal const string DirectionColumn = "Direction";
        internal const string ApplicationIdColumn = "ApplicationId";
        internal const string DeviceNumberColumn = "DeviceNumber";
        internal const string DurationColumn = "Duration";
        internal const string PrevDayColumn = "PrevDay";
        internal const string PersNoColumn = "Pers_No";
        internal const string NameFamilyColumn = "NameFamily";
        internal const string FamilyNameColumn = "FamilyName";
        internal const string GateIdColumn = "GateId";
        internal const string GateTitleColumn = "GateTitle";
        internal const string SecNoColumn = "Sec_No";
        internal const string SectionTitleColumn = "SectionTitle";

        /// <summary>
        /// Each item selects a bracketed column and aliases it to its own name.
        /// </summary>
        internal const string IdSelectItem = "[Id] AS Id";
        internal const string EmpNoSelectItem = "[Emp_No] AS Emp_No";
        internal const string DateSelectItem = "[Date] AS Date";
        internal const string TimeSelectItem = "[Time] AS Time";
        internal const string StatusSelectItem = "[Status] AS Status";
        internal const string ModifySelectItem = "[Modify] AS Modify";
        internal const string DirectionSelectItem = "[Direction] AS Direction";
        internal const string ApplicationIdSelectItem = "[ApplicationId] AS ApplicationId";
        internal const string DeviceNumberSelectItem = "[DeviceNumber] AS DeviceNumber";
        internal const string DurationSelectItem = "[Duration] AS Duration";
        internal const string PrevDaySelectItem = "[PrevDay] AS PrevDay";
        #endregion

        #region Command
        /// <summary>
        /// {0} takes the search fragment and {1} the whole ORDER BY clause; the table alias is df,
        /// so filter fragments for this text must use "df".
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Emp_No] AS Emp_No
 , [Date] AS Date
 , [Time] AS Time
 , [Status] AS Status
 , [Modify] AS Modify
 , [Direction] AS Direction
 , [ApplicationId] AS ApplicationId
 , [DeviceNumber] AS DeviceNumber
 , [Duration] AS Duration
 , [PrevDay] AS PrevDay
	FROM [dbo].[DataFile] AS df
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Inner joins drop any row without a matching employee or section, while the outer joins
        /// leave GateId and GateTitle null when no device or gate matches. Name and family are
        /// joined in both orders for display or sorting.
        /// </summary>
        protected const string CommandSelectExtendedInfo = @" SELECT		
   e.[Emp_No] AS Emp_No
 , e.[Pers_No] AS Pers_No
 , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily
 , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName
 , gt.[GateId] AS GateId
 , gt.[Title] AS GateTitle
 , s.[Sec_No] AS Sec_No
 , s.[Title] AS SectionTitle
 , df.[Id] AS Id
 , df.[Date] AS Date
 , df.[Time] AS Time
 , df.[Status] AS Status
   	FROM [dbo].[DataFile] AS df
   	INNER JOIN [dbo].[Employee] AS e ON df.[Emp_No]
   			= e.[Emp_No]
   	INNER JOIN [dbo].[Sections] AS s ON e.[Sec_No]
   				= s.[Sec_No]
   	LEFT OUTER JOIN [dbo].[BranchCards] AS bc ON df.[Status]
   				= bc.[Card_No]
   	LEFT OUTER JOIN [dbo].[Devices] AS dvc ON df.[DeviceNumber]
   				= dvc.[DeviceNumber]
   	LEFT OUTER JOIN [dbo].[Gates] AS gt ON dvc.[GateId]
   				= gt.[GateId]
    WHERE 1 = 1 
    {0} 
    {1} ";

        /// <summary>
        /// {1} sits inside OVER(), so it must be a complete ORDER BY clause. {0} filters the inner
        /// query, and {2} comes after the derived table, where it can test tmp.RowNumber to keep
        /// one page.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Date] AS Date
 , tmp.[Time] AS Time
 , tmp.[Status] AS Status
 , tmp.[Modify] AS Modify
 , tmp.[Direction] AS Direction
 , tmp.[ApplicationId] AS ApplicationId
 , tmp.[DeviceNumber] AS DeviceNumber
 , tmp.[Duration] AS Duration
 , tmp.[PrevDay] AS PrevDay
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Emp_No] AS Emp_No
 ,[Date] AS Date
 ,[Time] AS Time
 ,[Status] AS Status
 ,[Modify] AS Modify
 ,[Direction] AS Direction
 ,[ApplicationId] AS ApplicationId
 ,[DeviceNumber] AS DeviceNumber
 ,[Duration] AS Duration
 ,[PrevDay] AS PrevDay
 			FROM [dbo].[DataFile] AS df
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Counts rows under the same {0} filter as the select templates, with the same df alias.
        /// </summary>
        internal const string CommandCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[DataFile] AS df
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// Eleven slots in column order; {10} is IsInvalid.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[DataFile]
 (
   [Emp_No]
 , [Date]
 , [Time]
 , [Status]
 , [Modify]
 , [Direction]
 , [ApplicationId]
 , [DeviceNumber]
 , [Duration]
 , [PrevDay]
 , [IsInvalid]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , {6}
 , {7}
 , {8}
 , {9}
 , {10}
 )";
        /// <summary>
        /// Same as CommandInsert without IsInvalid, so it has ten slots, {0} to {9}.
        /// </summary>
        protected const string CommandInsertDataFileU = @" INSERT INTO 		[dbo].[DataFile]
 (
   [Emp_No]
 , [Date]
 , [Time]
 , [Status]
 , [Modify]
 , [Direction]
 , [ApplicationId]
 , [DeviceNumber]
 , [Duration]
 , [PrevDay]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , {6}
 , {7}
 , {8}
 , {9}
 )";

        /// <summary>
        /// {8} is the Id; Emp_No and Date are not in SET and keep their stored values.
        /// </summary>
        protected const string CommandUpdateWithId = @" UPDATE		[dbo].[DataFile]
 SET 
   [Time] = {0}
   ,[Status] = {1}
   ,[Modify] = {2}
   ,[Direction] = {3}
   ,[ApplicationId] = {4}
   ,[DeviceNumber] = {5}
   ,[Duration] = {6}
   ,[PrevDay] = {7}
 WHERE [Id] = {8}";

        /// <summary>
        /// Time appears twice: {10} finds the row by its current time and {0} sets the new one, so
        /// a row's time can be moved.
        /// </summary>
        protected const string CommandUpdateWithKey = @" UPDATE		[dbo].[DataFile]
 SET 
   [Time] = {0}
   ,[Status] = {1}
   ,[Modify] = {2}
   ,[Direction] = {3}
   ,[ApplicationId] = {4}
   ,[DeviceNumber] = {5}
   ,[Duration] = {6}
   ,[PrevDay] = {7}
 WHERE 
   [Emp_No] = {8}
   AND [Date] = {9}
   AND [Time] = {10}";

        /// <summary>
        /// {0} is the Id of the single row to remove.
        /// </summary>
        protected const string CommandDeleteWithId = @" DELETE FROM		[dbo].[DataFile]
 WHERE [Id] = {0}";

        /// <summary>
        /// Removes every row whose Emp_No, Date and Time equal {0}, {1} and {2}.
        /// </summary>
        protected const string CommandDeleteWithKey = @" DELETE FROM		[dbo].[DataFile]
 WHERE 
   [Emp_No] = {0}
   AND [Date] = {1}
   AND [Time] = {2}";

        /// <summary>
        /// Changes only PrevDay, {0}, on rows that match the key {1} to {3}.
        /// </summary>
        protected const string CommandUpdatePrevDayWithKey = @" UPDATE		[dbo].[DataFile]
 SET 
   [PrevDay] = {0}
 WHERE 
   [Emp_No] = {1}
   AND [Date] = {2}
   AND [Time] = {3}";
        #endregion
        #region Stored Procedure names
        /// <summary>
        /// Names of stored procedures, run by name rather than built from the templates above.
        /// </summary>
        protected const string CommandProcedureSelectByKey = "dalnoro_datafile_SelectByKey";
        protected const string CommandProcedureSelectByEmployeeNumberAndDate = "dalnoro_datafile_SelectByEmployeeNumberAndDate";
        protected const string CommandProcedureInsertForUnknown = "dalnoro_datafile_InsertUnknown";
        #endregion
        #region Concat String
        /// <summary>
        /// Joins three values with '%', for example 5, 7 and 9 give "5%7%9"; the second format
        /// joins two values the same way.
        /// </summary>
        protected const string ConcatKeyString = "{0}%{1}%{2}";
        protected const string ConcatKeyStringForEmployeeNumberandDate = "{0}%{1}";
        #endregion
        #region Constructor
        /// <summary>
        /// Only reachable from derived classes, since the class is abstract and the constructor
        /// protected.
        /// </summary>
        protected DataFileBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        #endregion
        #region SortExpression
        /// <summary>
        /// Runs once, before the first use of the type; Dictionary.Add throws if a key is added
        /// twice.
        /// </summary>
        static DataFileBaseRepository()
        {
            Dictionary<DataFileSortEnumeration, string> dictionary = new Dictionary<DataFileSortEnumeration, string>();
            dictionary.Add(DataFileSortEnumeration.Id, "[Id]");
            dictionary.Add(DataFileSortEnumeration.ApplicationId, "[ApplicationId]");
            dictionary.Add(DataFileSortEnumeration.Date, "[Date]");
            dictionary.Add(DataFileSortEnumeration.DeviceNumber, "[DeviceNumber]");
            dictionary.Add(DataFileSortEnumeration.Duration, "[Duration]");
            dictionary.Add(DataFileSortEnumeration.EmployeeNumber, "[Emp_No]");
            dictionary.Add(DataFileSortEnumeration.Status, "[Status]");
            dictionary.Add(DataFileSortEnumeration.Time, "[Time]");

            SortColumnNames = dictionary;
        }
        #endregion

        /// <summary>
        /// Returns an empty string when filter is null or sets nothing, leaving "WHERE 1 = 1"
        /// unchanged. tableAlias prefixes every column, so it must match the alias in the template.
        /// </summary>
        internal static string BuildFilterClause(DataFileFilter filter, string tableAlias)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (filter != null)
            {
                if (filter.Ids.IsCollectionNotNullOrEmpty<long>())
                {
                    // Ids are written as literals; Ids {3, 8} with alias "df" give " AND df.[Id]
                    // IN  ( 3, 8 )".
                    string joinedIds = string.Join(", ", filter.Ids.Select<long, string>(Id => Id.ToString()));
                    var retString = " AND " + tableAlias + ".[Id] IN  ( " + joinedIds + " )";
                    stringBuilder.Append(retString);
                }
                if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty<long>())
                {
                    string joinedEmployeeNumbers = string.Join(", ", filter.EmployeeNumbers.Select<long, string>(EmpNos => EmpNos.ToString()));
                    var retString = " AND " + tableAlias + ".[Emp_No] IN  ( " + joinedEmployeeNumbers + " )";
                    stringBuilder.Append(retString);
                }

                // The numeric value follows LIKE directly, with no quotes and no wildcard added.
                if (filter.EmployeeNumberLike.HasValue)
                    stringBuilder.Append(" AND " + tableAlias + ".[Emp_No] LIKE  " + filter.EmployeeNumberLike.Value.ToString());


                // Only the parameter name goes into the text; the caller must add @DateFrom, and
                // likewise the other bounds below.
                if (filter.DateFrom.HasValue)
                    stringBuilder.Append(" AND " + tableAlias + ".[Date] >= @DateFrom");
                if (filter.DateTo.HasValue)
                    stringBuilder.Append(" AND " + tableAlias + ".[Date] <= @DateTo");
                if (filter.TimeFrom.HasValue)
                    stringBuilder.Append(" AND " + tableAlias + ".[Time] >= @TimeFrom");
                if (filter.TimeTo.HasValue)
                    stringBuilder.Append(" AND " + tableAlias + ".[Time] <= @TimeTo");
                // Date and time are merged into one number as Date * 10000 + Time, so Date 3 and
                // Time 1345 give 31345; Time is treated as four digits.
                if (filter.DateTimeFrom.HasValue)
                    stringBuilder.Append(" AND (" + tableAlias + ".[Date] * 10000) + " + tableAlias + ".[Time] >= @DateTimeFrom");
                if (filter.DateTimeTo.HasValue)
                    stringBuilder.Append(" AND (" + tableAlias + ".[Date] * 10000) + " + tableAlias + ".[Time] <= @DateTimeTo");
                // Written as "IN @Statuses" without parentheses, so the command runner must expand
                // the parameter into a list; the same holds for the next two conditions.
                if (filter.Statuses.IsCollectionNotNullOrEmpty<short>())
                    stringBuilder.Append(" AND " + tableAlias + ".[Status] IN @Statuses");
                if (filter.ApplicationIds.IsCollectionNotNullOrEmpty<int>())
                    stringBuilder.Append(" AND " + tableAlias + ".[ApplicationId] IN @ApplicationIds");
                if (filter.DeviceNumbers.IsCollectionNotNullOrEmpty<int>())
                    stringBuilder.Append(" AND " + tableAlias + ".[DeviceNumber] IN @DeviceNumbers");
            }
            // Conditions come out in a fixed order, each joined by AND.
            return stringBuilder.ToString();
        }
    }

}
