/*
 * Holds the SQL Server command text and shared helpers that derived repositories run through
 * Dapper to read and write shift rows and their child rows, using connections from the stored
 * factory. The shifts table has a count, a full select, a shorter summary select and paged forms
 * of both selects, each with composite format slots for a search clause, an ordering clause and a
 * paging clause. BuildSearchClause produces the search text; the caller must bind the parameter
 * names it emits. SortColumnNames supplies the ordering columns. Parts, rest parts and overtime
 * rows are loaded in bulk by shift numbers, inserted one at a time and changed or removed by Id.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Provides a way to access the store shift that is independent of storage methods.
    /// </summary>
    public abstract class ShiftBaseRepository
    {
        /// <summary>
        /// Kept for derived repositories to obtain connections; nothing in this base class opens a
        /// connection itself.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps each supported sort choice to the column text placed into an ORDER BY clause. It is
        /// filled once by the static constructor and holds only Shift_No and Title, so any other
        /// ShiftSortEnumeration value has no entry and an indexer lookup with it throws
        /// KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<ShiftSortEnumeration, string> SortColumnNames;        
        #region Store shift Command definitions.

        #region Columns
        /// <summary>
        /// Each Column constant is the alias the select commands give a result column, and Dapper
        /// matches result columns to members by that name. Every value here equals its table column
        /// name, and the paged commands depend on that (see CommandSelectShiftWithPaging).
        /// </summary>
        internal const string ShiftNoColumn = "Shift_No";
        internal const string TitleColumn = "Title";
        internal const string ShiftIdColumn = "Shift_Id";
        internal const string HpShiftIdColumn = "HpShiftId";
        internal const string ShiftTypeColumn = "Shift_Type";
        internal const string DelayTimeColumn = "DelayTime";
        internal const string HurryTimeColumn = "HurryTime";
        internal const string MaxShiftOverColumn = "MaxShiftOver";
        internal const string MaxAbsSColumn = "MaxAbsS";
        internal const string MaxMorSColumn = "MaxMorS";
        internal const string StartTimeColumn = "Start_Time";
        internal const string StartTime5Column = "Start_Time5";
        internal const string StartTimeRzColumn = "Start_TimeRz";
        internal const string StartTime5RzColumn = "Start_Time5Rz";
        internal const string EndTimeColumn = "End_Time";
        internal const string EndTime5Column = "End_Time5";
        internal const string EndTimeRzColumn = "End_TimeRz";
        internal const string EndTime5RzColumn = "End_Time5Rz";
        internal const string AddedDayColumn = "AddedDay";
        internal const string AddedDay5Column = "AddedDay5";
        internal const string AddedDayRzColumn = "AddedDayRz";
        internal const string AddedDay5RzColumn = "AddedDay5Rz";
        internal const string ShiftTimeColumn = "Shift_Time";
        internal const string ShiftTime5Column = "Shift_Time5";
        internal const string ShiftTimeRzColumn = "Shift_TimeRz";
        internal const string ShiftTime5RzColumn = "Shift_Time5Rz";
        internal const string ShiftLengthColumn = "Shift_Length";
        internal const string ShiftLength5Column = "Shift_Length5";
        internal const string ShiftLengthRzColumn = "Shift_LengthRz";
        internal const string ShiftLength5RzColumn = "Shift_Length5Rz";
        internal const string KasrGhColumn = "Kasr_Gh";
        internal const string KasrGh5Column = "Kasr_Gh5";
        internal const string KasrGhRzColumn = "Kasr_GhRz";
        internal const string KasrGh5RzColumn = "Kasr_Gh5Rz";
        internal const string KasrBhColumn = "Kasr_Bh";
        internal const string KasrBh5Column = "Kasr_Bh5";
        internal const string KasrBhRzColumn = "Kasr_BhRz";
        internal const string KasrBh5RzColumn = "Kasr_Bh5Rz";
        internal const string KasrBimColumn = "Kasr_Bim";
        internal const string KasrBim5Column = "Kasr_Bim5";
        internal const string KasrBimRzColumn = "Kasr_BimRz";
        internal const string KasrBim5RzColumn = "Kasr_Bim5Rz";
        internal const string MaxPrevOverColumn = "MaxPrevOver";
        internal const string MaxBainOverColumn = "MaxBainOver";
        internal const string MaxAfterOverColumn = "MaxAfterOver";
        internal const string MinPrevOverColumn = "MinPrevOver";
        internal const string MinBainOverColumn = "MinBainOver";
        internal const string MinAfterOverColumn = "MinAfterOver";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string SysActiveColumn = "SysActive";
        internal const string AfterOverTimeTypeColumn = "AfterOverTimeType";
        internal const string PrevBnOverColumn = "Prev_BNOver";
        internal const string BainBnOverColumn = "Bain_BNOver";
        internal const string AfterBnOverColumn = "After_BNOver";
        #endregion

        #region Columns with alliance
        /// <summary>
        /// Each Alias pairs the bracketed table column with its Column constant; for example,
        /// ShiftNoAlias is "[Shift_No] AS Shift_No". The bracketed name carries no table prefix, so
        /// the same text works in the plain select, in the inner query of a paged select, and after
        /// the tmp. prefix in the outer select.
        /// </summary>
        internal const string ShiftNoAlias = "[Shift_No] AS " + ShiftNoColumn;
        internal const string TitleAlias = "[Title] AS " + TitleColumn;
        internal const string ShiftIdAlias = "[Shift_Id] AS " + ShiftIdColumn;
        internal const string HpShiftIdAlias = "[HpShiftId] AS " + HpShiftIdColumn;
        internal const string ShiftTypeAlias = "[Shift_Type] AS " + ShiftTypeColumn;
        internal const string DelayTimeAlias = "[DelayTime] AS " + DelayTimeColumn;
        internal const string HurryTimeAlias = "[HurryTime] AS " + HurryTimeColumn;
        internal const string MaxShiftOverAlias = "[MaxShiftOver] AS " + MaxShiftOverColumn;
        internal const string MaxAbsSAlias = "[MaxAbsS] AS " + MaxAbsSColumn;
        internal const string MaxMorSAlias = "[MaxMorS] AS " + MaxMorSColumn;
        internal const string StartTimeAlias = "[Start_Time] AS " + StartTimeColumn;
        internal const string StartTime5Alias = "[Start_Time5] AS " + StartTime5Column;
        internal const string StartTimeRzAlias = "[Start_TimeRz] AS " + StartTimeRzColumn;
        internal const string StartTime5RzAlias = "[Start_Time5Rz] AS " + StartTime5RzColumn;
        internal const string EndTimeAlias = "[End_Time] AS " + EndTimeColumn;
        internal const string EndTime5Alias = "[End_Time5] AS " + EndTime5Column;
        internal const string EndTimeRzAlias = "[End_TimeRz] AS " + EndTimeRzColumn;
        internal const string EndTime5RzAlias = "[End_Time5Rz] AS " + EndTime5RzColumn;
        internal const string AddedDayAlias = "[AddedDay] AS " + AddedDayColumn;
        internal const string AddedDay5Alias = "[AddedDay5] AS " + AddedDay5Column;
        internal const string AddedDayRzAlias = "[AddedDayRz] AS " + AddedDayRzColumn;
        internal const string AddedDay5RzAlias = "[AddedDay5Rz] AS " + AddedDay5RzColumn;
        internal const string ShiftTimeAlias = "[Shift_Time] AS " + ShiftTimeColumn;
        internal const string ShiftTime5Alias = "[Shift_Time5] AS " + ShiftTime5Column;
        internal const string ShiftTimeRzAlias = "[Shift_TimeRz] AS " + ShiftTimeRzColumn;
        internal const string ShiftTime5RzAlias = "[Shift_Time5Rz] AS " + ShiftTime5RzColumn;
        internal const string ShiftLengthAlias = "[Shift_Length] AS " + ShiftLengthColumn;
        internal const string ShiftLength5Alias = "[Shift_Length5] AS " + ShiftLength5Column;
        internal const string ShiftLengthRzAlias = "[Shift_LengthRz] AS " + ShiftLengthRzColumn;
        internal const string ShiftLength5RzAlias = "[Shift_Length5Rz] AS " + ShiftLength5RzColumn;
        internal const string KasrGhAlias = "[Kasr_Gh] AS " + KasrGhColumn;
        internal const string KasrGh5Alias = "[Kasr_Gh5] AS " + KasrGh5Column;
        internal const string KasrGhRzAlias = "[Kasr_GhRz] AS " + KasrGhRzColumn;
        internal const string KasrGh5RzAlias = "[Kasr_Gh5Rz] AS " + KasrGh5RzColumn;
        internal const string KasrBhAlias = "[Kasr_Bh] AS " + KasrBhColumn;
        internal const string KasrBh5Alias = "[Kasr_Bh5] AS " + KasrBh5Column;
        internal const string KasrBhRzAlias = "[Kasr_BhRz] AS " + KasrBhRzColumn;
        internal const string KasrBh5RzAlias = "[Kasr_Bh5Rz] AS " + KasrBh5RzColumn;
        internal const string KasrBimAlias = "[Kasr_Bim] AS " + KasrBimColumn;
        internal const string KasrBim5Alias = "[Kasr_Bim5] AS " + KasrBim5Column;
        internal const string KasrBimRzAlias = "[Kasr_BimRz] AS " + KasrBimRzColumn;
        internal const string KasrBim5RzAlias = "[Kasr_Bim5Rz] AS " + KasrBim5RzColumn;
        internal const string MaxPrevOverAlias = "[MaxPrevOver] AS " + MaxPrevOverColumn;
        internal const string MaxBainOverAlias = "[MaxBainOver] AS " + MaxBainOverColumn;
        internal const string MaxAfterOverAlias = "[MaxAfterOver] AS " + MaxAfterOverColumn;
        internal const string MinPrevOverAlias = "[MinPrevOver] AS " + MinPrevOverColumn;
        internal const string MinBainOverAlias = "[MinBainOver] AS " + MinBainOverColumn;
        internal const string MinAfterOverAlias = "[MinAfterOver] AS " + MinAfterOverColumn;
        internal const string BranchCodeAlias = "[BranchCode] AS " + BranchCodeColumn;
        internal const string SysActiveAlias = "[SysActive] AS " + SysActiveColumn;
        internal const string AfterOverTimeTypeAlias = "[AfterOverTimeType] AS " + AfterOverTimeTypeColumn;
        internal const string PrevBnOverAlias = "[Prev_BNOver] AS " + PrevBnOverColumn;
        internal const string BainBnOverAlias = "[Bain_BNOver] AS " + BainBnOverColumn;
        internal const string AfterBnOverAlias = "[After_BNOver] AS " + AfterBnOverColumn;
        #endregion

        /// <summary>
        /// Counts the rows that match the same search text the selects use, so a total computed
        /// here agrees with the paged rows. {0} takes the search clause, and the table alias is s,
        /// which is the alias BuildSearchClause must be given. With an empty {0}, the 1 = 1
        /// predicate counts every row.
        /// </summary>
        protected const string ShiftCommandSelectCount = 
                        @" SELECT		 COUNT(1) 
	FROM [dbo].[Shifts] AS s
 	WHERE  1 = 1			
	{0}	-- Search			";

        /// <summary>
        /// Returns every mapped column of the shifts table. {0} takes search text that starts with
        /// " AND ", which is why the WHERE opens with the always-true 1 = 1. {1} takes a whole
        /// ORDER BY clause or nothing. This is a composite format string, so any literal brace
        /// added to the SQL would need doubling.
        /// </summary>
        protected const string CommandSelectShift = 
                            @" SELECT		
   " + ShiftNoAlias + @"
 , " + TitleAlias + @"
 , " + ShiftIdAlias + @"
 , " + HpShiftIdAlias + @"
 , " + ShiftTypeAlias + @"
 , " + DelayTimeAlias + @"
 , " + HurryTimeAlias + @"
 , " + MaxShiftOverAlias + @"
 , " + MaxAbsSAlias + @"
 , " + MaxMorSAlias + @"
 , " + StartTimeAlias + @"
 , " + StartTime5Alias + @"
 , " + StartTimeRzAlias + @"
 , " + StartTime5RzAlias + @"
 , " + AddedDayAlias + @"
 , " + AddedDay5Alias + @"
 , " + AddedDayRzAlias + @"
 , " + AddedDay5RzAlias + @"
 , " + EndTimeAlias + @"
 , " + EndTime5Alias + @"
 , " + EndTimeRzAlias + @"
 , " + EndTime5RzAlias + @"
 , " + ShiftTimeAlias + @"
 , " + ShiftTime5Alias + @"
 , " + ShiftTimeRzAlias + @"
 , " + ShiftTime5RzAlias + @"
 , " + ShiftLengthAlias + @"
 , " + ShiftLength5Alias + @"
 , " + ShiftLengthRzAlias + @"
 , " + ShiftLength5RzAlias + @"
 , " + KasrGhAlias + @"
 , " + KasrGh5Alias + @"
 , " + KasrGhRzAlias + @"
 , " + KasrGh5RzAlias + @"
 , " + KasrBhAlias + @"
 , " + KasrBh5Alias + @"
 , " + KasrBhRzAlias + @"
 , " + KasrBh5RzAlias + @"
 , " + KasrBimAlias + @"
 , " + KasrBim5Alias + @"
 , " + KasrBimRzAlias + @"
 , " + KasrBim5RzAlias + @"
 , " + MaxPrevOverAlias + @"
 , " + MaxBainOverAlias + @"
 , " + MaxAfterOverAlias + @"
 , " + MinPrevOverAlias + @"
 , " + MinBainOverAlias + @"
 , " + MinAfterOverAlias + @"
 , " + BranchCodeAlias + @"
 , " + SysActiveAlias + @"
 , " + AfterOverTimeTypeAlias + @"
 , " + PrevBnOverAlias + @"
 , " + BainBnOverAlias + @"
 , " + AfterBnOverAlias + 
 @"
	FROM [dbo].[Shifts] AS s
 	WHERE 1 = 1				
 	{0}	-- Search			
  {1}	-- Order By			";
        
        /// <summary>
        /// Pages the same column set by numbering the filtered rows inside a derived table named
        /// tmp. {1} goes inside ROW_NUMBER() OVER (...), so it must be a complete ORDER BY clause,
        /// unlike the plain select where it may be empty. {2} follows the derived table and can
        /// filter on tmp.RowNumber, which is computed but not returned. The outer
        /// tmp.[Shift_No]-style references resolve only because each inner alias equals its column
        /// name. Example: with ORDER BY [Shift_No] and shifts 3, 7 and 9 matching, RowNumber runs
        /// 1, 2, 3.
        /// </summary>
        protected const string CommandSelectShiftWithPaging = 
                        @" SELECT 		
   tmp." + ShiftNoAlias + @"
 , tmp." + TitleAlias + @"
 , tmp." + ShiftIdAlias + @"
 , tmp." + HpShiftIdAlias + @"
 , tmp." + ShiftTypeAlias + @"
 , tmp." + DelayTimeAlias + @"
 , tmp." + HurryTimeAlias + @"
 , tmp." + MaxShiftOverAlias + @"
 , tmp." + MaxAbsSAlias + @"
 , tmp." + MaxMorSAlias + @"
 , tmp." + StartTimeAlias + @"
 , tmp." + StartTime5Alias + @"
 , tmp." + StartTimeRzAlias + @"
 , tmp." + StartTime5RzAlias + @"
 , tmp." + AddedDayAlias + @"
 , tmp." + AddedDay5Alias + @"
 , tmp." + AddedDayRzAlias + @"
 , tmp." + AddedDay5RzAlias + @"
 , tmp." + EndTimeAlias + @"
 , tmp." + EndTime5Alias + @"
 , tmp." + EndTimeRzAlias + @"
 , tmp." + EndTime5RzAlias + @"
 , tmp." + ShiftTimeAlias + @"
 , tmp." + ShiftTime5Alias + @"
 , tmp." + ShiftTimeRzAlias + @"
 , tmp." + ShiftTime5RzAlias + @"
 , tmp." + ShiftLengthAlias + @"
 , tmp." + ShiftLength5Alias + @"
 , tmp." + ShiftLengthRzAlias + @"
 , tmp." + ShiftLength5RzAlias + @"
 , tmp." + KasrGhAlias + @"
 , tmp." + KasrGh5Alias + @"
 , tmp." + KasrGhRzAlias + @"
 , tmp." + KasrGh5RzAlias + @"
 , tmp." + KasrBhAlias + @"
 , tmp." + KasrBh5Alias + @"
 , tmp." + KasrBhRzAlias + @"
 , tmp." + KasrBh5RzAlias + @"
 , tmp." + KasrBimAlias + @"
 , tmp." + KasrBim5Alias + @"
 , tmp." + KasrBimRzAlias + @"
 , tmp." + KasrBim5RzAlias + @"
 , tmp." + MaxPrevOverAlias + @"
 , tmp." + MaxBainOverAlias + @"
 , tmp." + MaxAfterOverAlias + @"
 , tmp." + MinPrevOverAlias + @"
 , tmp." + MinBainOverAlias + @"
 , tmp." + MinAfterOverAlias + @"
 , tmp." + BranchCodeAlias + @"
 , tmp." + SysActiveAlias + @"
 , tmp." + AfterOverTimeTypeAlias + @"
 , tmp." + PrevBnOverAlias + @"
 , tmp." + BainBnOverAlias + @"
 , tmp." + AfterBnOverAlias + 
 @"
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ," + ShiftNoAlias + @"
 ," + TitleAlias + @"
 ," + ShiftIdAlias + @"
 ," + HpShiftIdAlias + @"
 ," + ShiftTypeAlias + @"
 ," + DelayTimeAlias + @"
 ," + HurryTimeAlias + @"
 ," + MaxShiftOverAlias + @"
 ," + MaxAbsSAlias + @"
 ," + MaxMorSAlias + @"
 ," + StartTimeAlias + @"
 ," + StartTime5Alias + @"
 ," + StartTimeRzAlias + @"
 ," + StartTime5RzAlias + @"
 ," + AddedDayAlias + @"
 ," + AddedDay5Alias + @"
 ," + AddedDayRzAlias + @"
 ," + AddedDay5RzAlias + @"
 ," + EndTimeAlias + @"
 ," + EndTime5Alias + @"
 ," + EndTimeRzAlias + @"
 ," + EndTime5RzAlias + @"
 ," + ShiftTimeAlias + @"
 ," + ShiftTime5Alias + @"
 ," + ShiftTimeRzAlias + @"
 ," + ShiftTime5RzAlias + @"
 ," + ShiftLengthAlias + @"
 ," + ShiftLength5Alias + @"
 ," + ShiftLengthRzAlias + @"
 ," + ShiftLength5RzAlias + @"
 ," + KasrGhAlias + @"
 ," + KasrGh5Alias + @"
 ," + KasrGhRzAlias + @"
 ," + KasrGh5RzAlias + @"
 ," + KasrBhAlias + @"
 ," + KasrBh5Alias + @"
 ," + KasrBhRzAlias + @"
 ," + KasrBh5RzAlias + @"
 ," + KasrBimAlias + @"
 ," + KasrBim5Alias + @"
 ," + KasrBimRzAlias + @"
 ," + KasrBim5RzAlias + @"
 ," + MaxPrevOverAlias + @"
 ," + MaxBainOverAlias + @"
 ," + MaxAfterOverAlias + @"
 ," + MinPrevOverAlias + @"
 ," + MinBainOverAlias + @"
 ," + MinAfterOverAlias + @"
 ," + BranchCodeAlias + @"
 ," + SysActiveAlias + @"
 ," + AfterOverTimeTypeAlias + @"
 ," + PrevBnOverAlias + @"
 ," + BainBnOverAlias + @"
 ," + AfterBnOverAlias +
 @"
			FROM [dbo].[Shifts] AS s
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// A narrower select for listing shifts. It returns the identity and type columns, the
        /// start, end and added-day sets, and Shift_Length, but leaves out the Shift_Time, Kasr,
        /// over-limit and other settings columns. An object read through Dapper from this select
        /// keeps those members at their default values. Its slots work as in CommandSelectShift.
        /// </summary>
        protected const string CommandSelectShiftSummaryInfo =
@" SELECT		
   " + ShiftNoAlias + @"
 , " + TitleAlias + @"
 , " + ShiftIdAlias + @"
 , " + ShiftTypeAlias + @"
 , " + StartTimeAlias + @"
 , " + StartTime5Alias + @"
 , " + StartTimeRzAlias + @"
 , " + StartTime5RzAlias + @"
 , " + AddedDayAlias + @"
 , " + AddedDay5Alias + @"
 , " + AddedDayRzAlias + @"
 , " + AddedDay5RzAlias + @"
 , " + EndTimeAlias + @"
 , " + EndTime5Alias + @"
 , " + EndTimeRzAlias + @"
 , " + EndTime5RzAlias + @"
 , " + ShiftLengthAlias +
@"
	FROM [dbo].[Shifts] AS s
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

/// <summary>
/// Paged form of the summary select, built like CommandSelectShiftWithPaging: {0} is the search
/// clause, {1} is an ORDER BY for ROW_NUMBER, and {2} is text placed after the derived table. The
/// inner and outer column lists must stay in step, because the outer list reads each column from
/// tmp by its alias.
/// </summary>
protected const string CommandSelectShiftSummaryInfoWithPaging =
@" SELECT 		
   tmp." + ShiftNoAlias + @"
 , tmp." + TitleAlias + @"
 , tmp." + ShiftIdAlias + @"
 , tmp." + ShiftTypeAlias + @"
 , tmp." + StartTimeAlias + @"
 , tmp." + StartTime5Alias + @"
 , tmp." + StartTimeRzAlias + @"
 , tmp." + StartTime5RzAlias + @"
 , tmp." + AddedDayAlias + @"
 , tmp." + AddedDay5Alias + @"
 , tmp." + AddedDayRzAlias + @"
 , tmp." + AddedDay5RzAlias + @"
 , tmp." + EndTimeAlias + @"
 , tmp." + EndTime5Alias + @"
 , tmp." + EndTimeRzAlias + @"
 , tmp." + EndTime5RzAlias + @"
 , tmp." + ShiftLengthAlias + 
@"
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ," + ShiftNoAlias + @"
 ," + TitleAlias + @"
 ," + ShiftIdAlias + @"
 ," + ShiftTypeAlias + @"
 ," + StartTimeAlias + @"
 ," + StartTime5Alias + @"
 ," + StartTimeRzAlias + @"
 ," + StartTime5RzAlias + @"
 ," + AddedDayAlias + @"
 ," + AddedDay5Alias + @"
 ," + AddedDayRzAlias + @"
 ," + AddedDay5RzAlias + @"
 ," + EndTimeAlias + @"
 ," + EndTime5Alias + @"
 ," + EndTimeRzAlias + @"
 ," + EndTime5RzAlias + @"
 ," + ShiftLengthAlias +
 @"
 			FROM [dbo].[Shifts] AS s
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Inserts one shift with every column, including Shift_No, which the update and delete
        /// commands then use as the key. Each @ name matches a column, and Dapper binds it from the
        /// parameter object's member of that name. If a member is missing, its @ name stays
        /// undeclared and the statement fails when executed.
        /// </summary>
        protected const string CommandInsertShift = 
            @" INSERT INTO 		[dbo].[Shifts]
 (
   [Shift_No]
 , [Title]
 , [Shift_Id]
 , [HpShiftId]
 , [Shift_Type]
 , [DelayTime]
 , [HurryTime]
 , [MaxShiftOver]
 , [MaxAbsS]
 , [MaxMorS]
 , [Start_Time]
 , [Start_Time5]
 , [Start_TimeRz]
 , [Start_Time5Rz]
 , [End_Time]
 , [End_Time5]
 , [End_TimeRz]
 , [End_Time5Rz]
 , [AddedDay]
 , [AddedDay5]
 , [AddedDayRz]
 , [AddedDay5Rz]
 , [Shift_Time]
 , [Shift_Time5]
 , [Shift_TimeRz]
 , [Shift_Time5Rz]
 , [Shift_Length]
 , [Shift_Length5]
 , [Shift_LengthRz]
 , [Shift_Length5Rz]
 , [Kasr_Gh]
 , [Kasr_Gh5]
 , [Kasr_GhRz]
 , [Kasr_Gh5Rz]
 , [Kasr_Bh]
 , [Kasr_Bh5]
 , [Kasr_BhRz]
 , [Kasr_Bh5Rz]
 , [Kasr_Bim]
 , [Kasr_Bim5]
 , [Kasr_BimRz]
 , [Kasr_Bim5Rz]
 , [MaxPrevOver]
 , [MaxBainOver]
 , [MaxAfterOver]
 , [MinPrevOver]
 , [MinBainOver]
 , [MinAfterOver]
 , [BranchCode]
 , [SysActive]
 , [AfterOverTimeType]
 , [Prev_BNOver]
 , [Bain_BNOver]
 , [After_BNOver]
 )
 VALUES
 (
  @Shift_No
 , @Title
 , @Shift_Id
 , @HpShiftId
 , @Shift_Type
 , @DelayTime
 , @HurryTime
 , @MaxShiftOver
 , @MaxAbsS
 , @MaxMorS
 , @Start_Time
 , @Start_Time5
 , @Start_TimeRz
 , @Start_Time5Rz
 , @End_Time
 , @End_Time5
 , @End_TimeRz
 , @End_Time5Rz
 , @AddedDay
 , @AddedDay5
 , @AddedDayRz
 , @AddedDay5Rz
 , @Shift_Time
 , @Shift_Time5
 , @Shift_TimeRz
 , @Shift_Time5Rz
 , @Shift_Length
 , @Shift_Length5
 , @Shift_LengthRz
 , @Shift_Length5Rz
 , @Kasr_Gh
 , @Kasr_Gh5
 , @Kasr_GhRz
 , @Kasr_Gh5Rz
 , @Kasr_Bh
 , @Kasr_Bh5
 , @Kasr_BhRz
 , @Kasr_Bh5Rz
 , @Kasr_Bim
 , @Kasr_Bim5
 , @Kasr_BimRz
 , @Kasr_Bim5Rz
 , @MaxPrevOver
 , @MaxBainOver
 , @MaxAfterOver
 , @MinPrevOver
 , @MinBainOver
 , @MinAfterOver
 , @BranchCode
 , @SysActive
 , @AfterOverTimeType
 , @Prev_BNOver
 , @Bain_BNOver
 , @After_BNOver
 )";

        /// <summary>
        /// Rewrites every column except Shift_No, which only selects the row, so this command
        /// cannot renumber a shift; CommandChangeShiftNumber names a separate database object for
        /// that. If no row has the given number, nothing changes and the affected-row count is
        /// zero, with no error raised.
        /// </summary>
        protected const string CommandUpdateShift = 
            @" UPDATE		[dbo].[Shifts]
 SET 
   [Title] = @Title
 , [Shift_Id] = @Shift_Id
 , [HpShiftId] = @HpShiftId
 , [Shift_Type] = @Shift_Type
 , [DelayTime] = @DelayTime
 , [HurryTime] = @HurryTime
 , [MaxShiftOver] = @MaxShiftOver
 , [MaxAbsS] = @MaxAbsS
 , [MaxMorS] = @MaxMorS
 , [Start_Time] = @Start_Time
 , [Start_Time5] = @Start_Time5
 , [Start_TimeRz] = @Start_TimeRz
 , [Start_Time5Rz] = @Start_Time5Rz
 , [End_Time] = @End_Time
 , [End_Time5] = @End_Time5
 , [End_TimeRz] = @End_TimeRz
 , [End_Time5Rz] = @End_Time5Rz
 , [AddedDay] = @AddedDay
 , [AddedDay5] = @AddedDay5
 , [AddedDayRz] = @AddedDayRz
 , [AddedDay5Rz] = @AddedDay5Rz
 , [Shift_Time] = @Shift_Time
 , [Shift_Time5] = @Shift_Time5
 , [Shift_TimeRz] = @Shift_TimeRz
 , [Shift_Time5Rz] = @Shift_Time5Rz
 , [Shift_Length] = @Shift_Length
 , [Shift_Length5] = @Shift_Length5
 , [Shift_LengthRz] = @Shift_LengthRz
 , [Shift_Length5Rz] = @Shift_Length5Rz
 , [Kasr_Gh] = @Kasr_Gh
 , [Kasr_Gh5] = @Kasr_Gh5
 , [Kasr_GhRz] = @Kasr_GhRz
 , [Kasr_Gh5Rz] = @Kasr_Gh5Rz
 , [Kasr_Bh] = @Kasr_Bh
 , [Kasr_Bh5] = @Kasr_Bh5
 , [Kasr_BhRz] = @Kasr_BhRz
 , [Kasr_Bh5Rz] = @Kasr_Bh5Rz
 , [Kasr_Bim] = @Kasr_Bim
 , [Kasr_Bim5] = @Kasr_Bim5
 , [Kasr_BimRz] = @Kasr_BimRz
 , [Kasr_Bim5Rz] = @Kasr_Bim5Rz
 , [MaxPrevOver] = @MaxPrevOver
 , [MaxBainOver] = @MaxBainOver
 , [MaxAfterOver] = @MaxAfterOver
 , [MinPrevOver] = @MinPrevOver
 , [MinBainOver] = @MinBainOver
 , [MinAfterOver] = @MinAfterOver
 , [BranchCode] = @BranchCode
 , [SysActive] = @SysActive
 , [AfterOverTimeType] = @AfterOverTimeType
 , [Prev_BNOver] = @Prev_BNOver
 , [Bain_BNOver] = @Bain_BNOver
 , [After_BNOver] = @After_BNOver
 WHERE [Shift_No]= @Shift_No";

        /// <summary>
        /// Deletes only the shift row itself. Rows in ShiftParts, ShiftRestParts and ShiftOverTimes
        /// share its Shift_No, and this statement does not touch them.
        /// </summary>
        protected const string CommandDeleteShift = 
            @" DELETE FROM		[dbo].[Shifts]
 WHERE [Shift_No]= @Shift_No";

        /// <summary>
        /// A bare database object name rather than SQL text, so the check it performs is defined in
        /// the database, not here.
        /// </summary>
        protected const string CommandCanDeleteShift = "dalnoro_shf_CanDelete";

        /// <summary>
        /// Also a bare object name. It pairs with CommandUpdateShift, which never changes Shift_No.
        /// </summary>
        protected const string CommandChangeShiftNumber = "dalnoro_shf_ChangeNumber";

        #region ShiftPart

        #region Columns
        /// <summary>
        /// Some values here, such as Shift_No and Start_Time, match those on the shifts table.
        /// These constants describe the ShiftParts table, so changing one set does not alter the
        /// other set's queries.
        /// </summary>
        internal const string ShiftPartIdColumn = "Id";
        internal const string ShiftPartShiftNoColumn = "Shift_No";
        internal const string ShiftPartDayTypeColumn = "DayType";
        internal const string ShiftPartStartTimeColumn = "Start_Time";
        internal const string ShiftPartEndTimeColumn = "End_Time";
        internal const string ShiftPartDelayTimeColumn = "DelayTime";
        internal const string ShiftPartHurryTimeColumn = "HurryTime";
        #endregion

        #region Columns with alliance
        /// <summary>
        /// As with the shift aliases, each alias equals its column name; for example, "[DayType] AS
        /// DayType".
        /// </summary>
        internal const string ShiftPartIdAlias = "[Id] AS " + ShiftPartIdColumn;
        internal const string ShiftPartShiftNoAlias = "[Shift_No] AS " + ShiftPartShiftNoColumn;
        internal const string ShiftPartDayTypeAlias = "[DayType] AS " + ShiftPartDayTypeColumn;
        internal const string ShiftPartStartTimeAlias = "[Start_Time] AS " + ShiftPartStartTimeColumn;
        internal const string ShiftPartEndTimeAlias = "[End_Time] AS " + ShiftPartEndTimeColumn;
        internal const string ShiftPartDelayTimeAlias = "[DelayTime] AS " + ShiftPartDelayTimeColumn;
        internal const string ShiftPartHurryTimeAlias = "[HurryTime] AS " + ShiftPartHurryTimeColumn;
        #endregion

        protected const string CommandSelectShiftPart = 
            @" SELECT		
   " + ShiftPartIdAlias + @"
 , " + ShiftPartShiftNoAlias + @"
 , " + ShiftPartDayTypeAlias + @"
 , " + ShiftPartStartTimeAlias + @"
 , " + ShiftPartEndTimeAlias + @"
 , " + ShiftPartDelayTimeAlias + @"
 , " + ShiftPartHurryTimeAlias + @"
	FROM [dbo].[ShiftParts] AS sp
 	WHERE [Shift_No] IN @ShiftNumbers";

        protected const string CommandInsertShiftPart = 
            @" INSERT INTO 		[dbo].[ShiftParts]
 (
   [Shift_No]
 , [DayType]
 , [Start_Time]
 , [End_Time]
 , [DelayTime]
 , [HurryTime]
 )
 VALUES
 (
  @Shift_No
 , @DayType
 , @Start_Time
 , @End_Time
 , @DelayTime
 , @HurryTime
 )";

        /// <summary>
        /// Edits a part found by Id. Shift_No is not in the SET list, so a part stays with the
        /// shift it was inserted under.
        /// </summary>
        protected const string CommandUpdateShiftPart = 
            @" UPDATE		[dbo].[ShiftParts]
 SET 
   [DayType] = @DayType
 , [Start_Time] = @Start_Time
 , [End_Time] = @End_Time
 , [DelayTime] = @DelayTime
 , [HurryTime] = @HurryTime
 WHERE [Id] = @Id";

        /// <summary>
        /// Removes a single part by Id. Removing every part of a shift takes one execution per Id,
        /// for example by passing Dapper a list of parameter objects.
        /// </summary>
        protected const string CommandDeleteShiftPart = 
            @" DELETE FROM		[dbo].[ShiftParts]
 WHERE [Id] = @Id";

        #endregion

        #region ShiftRestPart

        #region Columns
        /// <summary>
        /// Rest parts use the same DayType and time pair as parts but carry no delay or hurry
        /// values.
        /// </summary>
        internal const string ShiftRestPartIdColumn = "Id";
        internal const string ShiftRestPartDayTypeColumn = "DayType";
        internal const string ShiftRestPartShiftNoColumn = "Shift_No";
        internal const string ShiftRestPartStartTimeColumn = "Start_Time";
        internal const string ShiftRestPartEndTimeColumn = "End_Time";
        #endregion

        #region Columns with alliance
        internal const string ShiftRestPartIdAlias = "[Id] AS " + ShiftRestPartIdColumn;
        internal const string ShiftRestPartShiftNoAlias = "[Shift_No] AS " + ShiftRestPartShiftNoColumn;
        internal const string ShiftRestPartDayTypeAlias = "[DayType] AS " + ShiftRestPartDayTypeColumn;
        internal const string ShiftRestPartStartTimeAlias = "[Start_Time] AS " + ShiftRestPartStartTimeColumn;
        internal const string ShiftRestPartEndTimeAlias = "[End_Time] AS " + ShiftRestPartEndTimeColumn;
        #endregion

        protected const string CommandSelectShiftRestPart = 
            @" SELECT		
   " + ShiftRestPartIdAlias + @"
 , " + ShiftRestPartShiftNoAlias + @"
 , " + ShiftRestPartDayTypeAlias + @"
 , " + ShiftRestPartStartTimeAlias + @"
 , " + ShiftRestPartEndTimeAlias + 
 @"
	FROM [dbo].[ShiftRestParts] AS srp
 	WHERE [Shift_No] IN @ShiftNumbers";

        /// <summary>
        /// Inserts one rest part. As with parts, Id is omitted and must come from the table.
        /// </summary>
        protected const string CommandInsertShiftRestPart = 
            @" INSERT INTO 		[dbo].[ShiftRestParts]
 (
   [Shift_No]
 , [DayType]
 , [Start_Time]
 , [End_Time]
 )
 VALUES
 (
   @Shift_No
 , @DayType
 , @Start_Time
 , @End_Time
 )";

        /// <summary>
        /// Updates a rest part by Id and leaves its Shift_No unchanged.
        /// </summary>
        protected const string CommandUpdateShiftRestPart = 
            @" UPDATE		[dbo].[ShiftRestParts]
 SET 
   [DayType] = @DayType
 , [Start_Time] = @Start_Time
 , [End_Time] = @End_Time
 WHERE [Id] = @Id";

        /// <summary>
        /// Deletes one rest part by Id; other rest parts of the same shift stay.
        /// </summary>
        protected const string CommandDeleteShiftRestPart = 
            @" DELETE FROM		[dbo].[ShiftRestParts]
 WHERE [Id] = @Id";

        #endregion

        #region ShiftOverTime

        #region Columns
        /// <summary>
        /// These columns are named StartTime and EndTime without underscores, unlike the shifts and
        /// parts tables, and each time has its own added-day column. The constants must keep this
        /// spelling for the aliases to match the ShiftOverTimes table.
        /// </summary>
        internal const string ShiftOverTimeIdColumn = "Id";
        internal const string ShiftOverTimeShiftNoColumn = "Shift_No";
        internal const string ShiftOverTimeStartTimeColumn = "StartTime";
        internal const string ShiftOverTimeAddedDayColumn = "AddedDay";
        internal const string ShiftOverTimeEndTimeColumn = "EndTime";
        internal const string ShiftOverTimeEndAddedDayColumn = "EndAddedDay";
        internal const string ShiftOverTimeMojazColumn = "Mojaz";
        #endregion

        #region Columns with alliance
        internal const string ShiftOverTimeIdAlias = "[Id] AS " + ShiftOverTimeIdColumn;
        internal const string ShiftOverTimeShiftNoAlias = "[Shift_No] AS " + ShiftOverTimeShiftNoColumn;
        internal const string ShiftOverTimeStartTimeAlias = "[StartTime] AS " + ShiftOverTimeStartTimeColumn;
        internal const string ShiftOverTimeAddedDayAlias = "[AddedDay] AS " + ShiftOverTimeAddedDayColumn;
        internal const string ShiftOverTimeEndTimeAlias = "[EndTime] AS " + ShiftOverTimeEndTimeColumn;
        internal const string ShiftOverTimeEndAddedDayAlias = "[EndAddedDay] AS " + ShiftOverTimeEndAddedDayColumn;
        internal const string ShiftOverTimeMojazAlias = "[Mojaz] AS " + ShiftOverTimeMojazColumn;
        #endregion

        protected const string CommandSelectShiftOverTime = 
            @" SELECT		
   " + ShiftOverTimeIdAlias + @"
 , " + ShiftOverTimeShiftNoAlias + @"
 , " + ShiftOverTimeStartTimeAlias + @"
 , " + ShiftOverTimeAddedDayAlias + @"
 , " + ShiftOverTimeEndTimeAlias + @"
 , " + ShiftOverTimeEndAddedDayAlias + @"
 , " + ShiftOverTimeMojazAlias + 
 
 @"
	FROM [dbo].[ShiftOverTimes] AS sot
 	WHERE [Shift_No] IN @ShiftNumbers";

        protected const string CommandInsertShiftOverTime = 
            @" INSERT INTO 		[dbo].[ShiftOverTimes]
 (
   [Shift_No]
 , [StartTime]
 , [AddedDay]
 , [EndTime]
 , [EndAddedDay]
 , [Mojaz]
 )
 VALUES
 (
   @Shift_No
 , @StartTime
 , @AddedDay
 , @EndTime
 , @EndAddedDay
 , @Mojaz
 )";

        /// <summary>
        /// Updates an overtime row by Id. All start, end, added-day and Mojaz values are rewritten
        /// together, so the parameter object must carry every one of them, not just the changed
        /// ones.
        /// </summary>
        protected const string CommandUpdateShiftOverTime = 
            @" UPDATE		[dbo].[ShiftOverTimes]
 SET 
   [StartTime] = @StartTime
 , [AddedDay] = @AddedDay
 , [EndTime] = @EndTime
 , [EndAddedDay] = @EndAddedDay
 , [Mojaz] = @Mojaz
 WHERE [Id] = @Id";

        /// <summary>
        /// Deletes one overtime row by Id.
        /// </summary>
        protected const string CommandDeleteShiftOverTime = 
            @" DELETE FROM		[dbo].[ShiftOverTimes]
 WHERE [Id] = @Id";

        #endregion

        #endregion

        #region Constructions and destructor.
        
        /// <summary>
        /// Derived repositories pass in the factory they use to obtain connections; it is stored as
        /// given, with no check here.
        /// </summary>
        protected ShiftBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once before the type is first used, so SortColumnNames is ready for any static or
        /// instance access.
        /// </summary>
        static ShiftBaseRepository()
        {
            // The map is fully built in a local before the field is assigned, so the field never
            // refers to a half-filled dictionary.
            var result = new Dictionary<ShiftSortEnumeration, string>();

            // The values are bare bracketed names with no s. prefix, so they are valid in every
            // select here, including the inner query of the paged forms. Add throws on a duplicate
            // key, so a second entry for the same enum value would make first use of the type fail
            // with TypeInitializationException.
            result.Add(ShiftSortEnumeration.Shift_No, "[Shift_No]");
            result.Add(ShiftSortEnumeration.Title, "[Title]");
            SortColumnNames = result;
        }

        #endregion

        #region Protected .

        /// <summary>
        /// creates search string from shift searching items.
        /// </summary>
        internal static string BuildSearchClause(ShiftFilter shiftFilter, string shiftTableAlias)
        {
            // Each condition is appended with a leading " AND " so the result can follow WHERE 1 =
            // 1 directly. The caller must bind @ShiftNumbers, @BranchCodes and @ShiftTitle
            // whenever their condition appears, for example by passing the filter object itself,
            // whose members carry those names.
            var stringBuilder = new StringBuilder();

            // For a null filter, the method returns an empty string, which leaves the templates'
            // WHERE 1 = 1 alone and so matches every row.
            if (shiftFilter != null)
            {
                // Converts ShiftTitle in place, so the caller's filter object changes and
                // @ShiftTitle binds the converted text. This is the same conversion
                // SetDerivedShiftValues applies to stored titles, and the title check below tests
                // the converted value, not the original.
                shiftFilter.ShiftTitle = CommonExtensions.PersianCharsToUnicode(shiftFilter.ShiftTitle);

                // shift number search.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftFilter.ShiftNumbers))
                    stringBuilder.Append(" AND " + shiftTableAlias +
                                         ".[Shift_No] IN  @ShiftNumbers");

                // BranchCode
                if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftFilter.BranchCodes))
                    stringBuilder.Append(" AND " + shiftTableAlias +
                                         ".[BranchCode] IN  @BranchCodes");

                // ShiftNo
                if (shiftFilter.ShiftNumberLike != null)
                    stringBuilder.Append(" AND " + shiftTableAlias +
                                         ".[Shift_No] LIKE  " +
                                         (shiftFilter.ShiftNumberLike.GetValueOrDefault().ToString()));

                // Title
                if (!String.IsNullOrEmpty(shiftFilter.ShiftTitle))
                    stringBuilder.Append(" AND " + shiftTableAlias +
                                         ".[Title] LIKE  " +
                                         "N'%' + @ShiftTitle + N'%'");
            }

            // Example: ShiftNumbers {2, 5}, ShiftNumberLike 12 and a title with alias s give " AND
            // s.[Shift_No] IN  @ShiftNumbers AND s.[Shift_No] LIKE  12 AND s.[Title] LIKE  N'%' +
            // @ShiftTitle + N'%'". The number is written into the text as a literal with no
            // wildcard, so it matches only a Shift_No whose text equals it. The title is wrapped
            // in %, so it matches anywhere, and a % or _ inside it still acts as a LIKE wildcard.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Rewrites the shift's Title and Shift_Id in place, using the conversion BuildSearchClause
        /// applies to searched titles, so stored text and searched text follow one rule. It returns
        /// nothing and must run before the shift is written for the stored text to be converted. A
        /// null shift throws NullReferenceException.
        /// </summary>
        internal static void SetDerivedShiftValues(NewShift newShift)
        {
            newShift.Title = CommonExtensions.PersianCharsToUnicode(newShift.Title);
            // Shift_Id is converted as well as Title, although only Title is matched by
            // BuildSearchClause.
            newShift.Shift_Id = CommonExtensions.PersianCharsToUnicode(newShift.Shift_Id);
        }
        #endregion
    }
}
