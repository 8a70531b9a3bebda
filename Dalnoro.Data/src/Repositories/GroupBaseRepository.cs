/*
 * Builds the SQL text that repositories for [dbo].[Groups] use to count, read, insert, update and
 * delete group rows, with parameters bound by Dapper. The select commands are string.Format
 * templates: {0} takes the clause from BuildFilterClause, {1} takes an ordering clause, and the
 * paged variants also take {2}, a clause placed after a derived table that numbers rows. Each row
 * has two sets of columns: general settings, written by CommandInsert and CommandUpdate, and the
 * cycle-program columns P_SDate, P_Days, P_Tat and Sh1 to Sh40, which insert leaves NULL and only
 * CommandUpdateCycleProgram sets. BuildFilterClause and BuildInsertParameters overwrite title text
 * on the objects passed to them, so they must run before those objects are bound as parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using GroupFilter = Dalnoro.SharedConcepts.FilterDefinition.GroupFilter;
using GroupSort = Dalnoro.SharedConcepts.FilterDefinition.GroupSortEnumeration;
using NewGroup = Dalnoro.ServiceShared.Dto.Dalnoro.NewGroup;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract holder of shared SQL templates and helpers; it has no query methods, so derived
    /// classes format these templates and run them over connections from _connectionFactory.
    /// </summary>
    public abstract class GroupBaseRepository
    {
        /// <summary>
        /// Connection source for derived classes, stored as given by the constructor; this class
        /// itself never opens a connection.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps each sortable GroupSort value to a bracketed column name with no table alias, so
        /// the same text works in a plain ORDER BY and inside ROW_NUMBER() OVER in the inner query
        /// of the paged templates.
        /// </summary>
        internal static readonly Dictionary<GroupSort, string> GroupSortColumnNames;

        /// <summary>
        /// Raw column names of [dbo].[Groups]; Grp_No is the key that CommandUpdate,
        /// CommandUpdateCycleProgram and CommandDelete match on.
        /// </summary>
        internal const string GroupNumberColumn = "Grp_No";
        internal const string TitleColumn = "Title";
        /// <summary>
        /// P_SDate, P_Days and P_Tat belong to the cycle-program set together with Sh1 to Sh40, not
        /// to the general settings set.
        /// </summary>
        internal const string CycleStartDateColumn = "P_SDate";
        internal const string CycleDaysColumn = "P_Days";
        internal const string CycleTatColumn = "P_Tat";
        internal const string EasyTypeColumn = "Ez_Type";
        internal const string AuctionTimeColumn = "Mazad_Time";
        internal const string AuctionTimeRColumn = "Mazad_TimeR";
        internal const string AuctionTimeRzColumn = "Mazad_TimeRz";
        internal const string MaxHolidayWeeksColumn = "MaxHolidayW";
        internal const string MinHolidayOverColumn = "MinHolidOver";
        internal const string MaxHolidayOverColumn = "MaxHolidOver";
        internal const string HolidayStartTimeColumn = "H_S_Time";
        internal const string HolidayEndTimeColumn = "H_E_Time";
        internal const string HolidayStartTimeRzColumn = "H_S_TimeRz";
        internal const string HolidayEndTimeRzColumn = "H_E_TimeRz";
        internal const string DeductionTypeColumn = "Kasr_EsthType";
        internal const string DeductionColumn = "Kasr_Esth";
        internal const string HolidayDeductionColumn = "Holiday_KasrEsth";
        internal const string HolidayDeductionHoursColumn = "Holiday_KasrBh";
        internal const string SingleAbsenceColumn = "Fard_Absnt";
        internal const string SingleAbsenceTimeColumn = "Fard_Abs_T";
        internal const string DifferenceColumn = "Peldavia_Dif";
        internal const string ShiftDifferenceColumn = "Peldavia_Shabka";
        internal const string BetweenDeductionColumn = "Bain_Esth";
        internal const string BetweenWeeklyColumn = "Bain_Bim";
        internal const string BetweenHoursColumn = "Bain_Bh";
        internal const string BetweenHolidayColumn = "Bain_Gh";
        internal const string AfterHolidayColumn = "After_Gh_Holiday";
        internal const string HolidayMissionOvertimeColumn = "HolidayMissionOvertime";
        internal const string OfficialMissionOvertimeColumn = "RasmiMissionOvertime";
        internal const string HolidayMissionTimeColumn = "HolidayMissionTime";
        internal const string HolidayOffOvertimeColumn = "HolidayOffOvertime";
        internal const string HolidayOtherMorningTimeColumn = "HolidayOtherMorTime";
        internal const string PresentColumn = "Peldavia_Prsnt";
        internal const string BranchCodeColumn = "BranchCode";
        /// <summary>
        /// Sh3_Shabka is a general setting written by insert and update, unlike the numbered Sh1 to
        /// Sh40 columns that follow, which belong to the cycle program.
        /// </summary>
        internal const string Shift3ShabkaColumn = "Sh3_Shabka";
        /// <summary>
        /// Sh1 to Sh40 are forty numbered cycle columns; the cycle select, paged cycle select and
        /// cycle update templates list all forty explicitly, so changing the count means editing
        /// each of those templates.
        /// </summary>
        internal const string Shift1Column = "Sh1";
        internal const string Shift2Column = "Sh2";
        internal const string Shift3Column = "Sh3";
        internal const string Shift4Column = "Sh4";
        internal const string Shift5Column = "Sh5";
        internal const string Shift6Column = "Sh6";
        internal const string Shift7Column = "Sh7";
        internal const string Shift8Column = "Sh8";
        internal const string Shift9Column = "Sh9";
        internal const string Shift10Column = "Sh10";
        internal const string Shift11Column = "Sh11";
        internal const string Shift12Column = "Sh12";
        internal const string Shift13Column = "Sh13";
        internal const string Shift14Column = "Sh14";
        internal const string Shift15Column = "Sh15";
        internal const string Shift16Column = "Sh16";
        internal const string Shift17Column = "Sh17";
        internal const string Shift18Column = "Sh18";
        internal const string Shift19Column = "Sh19";
        internal const string Shift20Column = "Sh20";
        internal const string Shift21Column = "Sh21";
        internal const string Shift22Column = "Sh22";
        internal const string Shift23Column = "Sh23";
        internal const string Shift24Column = "Sh24";
        internal const string Shift25Column = "Sh25";
        internal const string Shift26Column = "Sh26";
        internal const string Shift27Column = "Sh27";
        internal const string Shift28Column = "Sh28";
        internal const string Shift29Column = "Sh29";
        internal const string Shift30Column = "Sh30";
        internal const string Shift31Column = "Sh31";
        internal const string Shift32Column = "Sh32";
        internal const string Shift33Column = "Sh33";
        internal const string Shift34Column = "Sh34";
        internal const string Shift35Column = "Sh35";
        internal const string Shift36Column = "Sh36";
        internal const string Shift37Column = "Sh37";
        internal const string Shift38Column = "Sh38";
        internal const string Shift39Column = "Sh39";
        internal const string Shift40Column = "Sh40";

        /// <summary>
        /// Select items alias every column to its own name, so Dapper can map each result column to
        /// a property of that exact name on the target type.
        /// </summary>
        internal const string GroupNumberSelectItem = "[Grp_No] AS Grp_No";
        internal const string TitleSelectItem = "[Title] AS Title";
        internal const string CycleStartDateSelectItem = "[P_SDate] AS P_SDate";
        internal const string CycleDaysSelectItem = "[P_Days] AS P_Days";
        internal const string CycleTatSelectItem = "[P_Tat] AS P_Tat";
        internal const string EasyTypeSelectItem = "[Ez_Type] AS Ez_Type";
        internal const string AuctionTimeSelectItem = "[Mazad_Time] AS Mazad_Time";
        internal const string AuctionTimeRSelectItem = "[Mazad_TimeR] AS Mazad_TimeR";
        internal const string AuctionTimeRzSelectItem = "[Mazad_TimeRz] AS Mazad_TimeRz";
        internal const string MaxHolidayWeeksSelectItem = "[MaxHolidayW] AS MaxHolidayW";
        internal const string MinHolidayOverSelectItem = "[MinHolidOver] AS MinHolidOver";
        internal const string MaxHolidayOverSelectItem = "[MaxHolidOver] AS MaxHolidOver";
        internal const string HolidayStartTimeSelectItem = "[H_S_Time] AS H_S_Time";
        internal const string HolidayEndTimeSelectItem = "[H_E_Time] AS H_E_Time";
        internal const string HolidayStartTimeRzSelectItem = "[H_S_TimeRz] AS H_S_TimeRz";
        internal const string HolidayEndTimeRzSelectItem = "[H_E_TimeRz] AS H_E_TimeRz";
        internal const string DeductionTypeSelectItem = "[Kasr_EsthType] AS Kasr_EsthType";
        internal const string DeductionSelectItem = "[Kasr_Esth] AS Kasr_Esth";
        internal const string HolidayDeductionSelectItem = "[Holiday_KasrEsth] AS Holiday_KasrEsth";
        internal const string HolidayDeductionHoursSelectItem = "[Holiday_KasrBh] AS Holiday_KasrBh";
        internal const string SingleAbsenceSelectItem = "[Fard_Absnt] AS Fard_Absnt";
        internal const string SingleAbsenceTimeSelectItem = "[Fard_Abs_T] AS Fard_Abs_T";
        internal const string DifferenceSelectItem = "[Peldavia_Dif] AS Peldavia_Dif";
        internal const string ShiftDifferenceSelectItem = "[Peldavia_Shabka] AS Peldavia_Shabka";
        internal const string BetweenDeductionSelectItem = "[Bain_Esth] AS Bain_Esth";
        internal const string BetweenWeeklySelectItem = "[Bain_Bim] AS Bain_Bim";
        internal const string BetweenHoursSelectItem = "[Bain_Bh] AS Bain_Bh";
        internal const string BetweenHolidaySelectItem = "[Bain_Gh] AS Bain_Gh";
        internal const string AfterHolidaySelectItem = "[After_Gh_Holiday] AS After_Gh_Holiday";
        internal const string HolidayMissionOvertimeSelectItem = "[HolidayMissionOvertime] AS HolidayMissionOvertime";
        internal const string OfficialMissionOvertimeSelectItem = "[RasmiMissionOvertime] AS RasmiMissionOvertime";
        internal const string HolidayMissionTimeSelectItem = "[HolidayMissionTime] AS HolidayMissionTime";
        internal const string HolidayOffOvertimeSelectItem = "[HolidayOffOvertime] AS HolidayOffOvertime";
        internal const string HolidayOtherMorningTimeSelectItem = "[HolidayOtherMorTime] AS HolidayOtherMorTime";
        internal const string PresentSelectItem = "[Peldavia_Prsnt] AS Peldavia_Prsnt";
        internal const string BranchCodeSelectItem = "[BranchCode] AS BranchCode";
        internal const string Shift3ShabkaSelectItem = "[Sh3_Shabka] AS Sh3_Shabka";
        /// <summary>
        /// Select items for the forty numbered cycle columns, with the same self-aliasing as the
        /// general columns above.
        /// </summary>
        internal const string Shift1SelectItem = "[Sh1] AS Sh1";
        internal const string Shift2SelectItem = "[Sh2] AS Sh2";
        internal const string Shift3SelectItem = "[Sh3] AS Sh3";
        internal const string Shift4SelectItem = "[Sh4] AS Sh4";
        internal const string Shift5SelectItem = "[Sh5] AS Sh5";
        internal const string Shift6SelectItem = "[Sh6] AS Sh6";
        internal const string Shift7SelectItem = "[Sh7] AS Sh7";
        internal const string Shift8SelectItem = "[Sh8] AS Sh8";
        internal const string Shift9SelectItem = "[Sh9] AS Sh9";
        internal const string Shift10SelectItem = "[Sh10] AS Sh10";
        internal const string Shift11SelectItem = "[Sh11] AS Sh11";
        internal const string Shift12SelectItem = "[Sh12] AS Sh12";
        internal const string Shift13SelectItem = "[Sh13] AS Sh13";
        internal const string Shift14SelectItem = "[Sh14] AS Sh14";
        internal const string Shift15SelectItem = "[Sh15] AS Sh15";
        internal const string Shift16SelectItem = "[Sh16] AS Sh16";
        internal const string Shift17SelectItem = "[Sh17] AS Sh17";
        internal const string Shift18SelectItem = "[Sh18] AS Sh18";
        internal const string Shift19SelectItem = "[Sh19] AS Sh19";
        internal const string Shift20SelectItem = "[Sh20] AS Sh20";
        internal const string Shift21SelectItem = "[Sh21] AS Sh21";
        internal const string Shift22SelectItem = "[Sh22] AS Sh22";
        internal const string Shift23SelectItem = "[Sh23] AS Sh23";
        internal const string Shift24SelectItem = "[Sh24] AS Sh24";
        internal const string Shift25SelectItem = "[Sh25] AS Sh25";
        internal const string Shift26SelectItem = "[Sh26] AS Sh26";
        internal const string Shift27SelectItem = "[Sh27] AS Sh27";
        internal const string Shift28SelectItem = "[Sh28] AS Sh28";
        internal const string Shift29SelectItem = "[Sh29] AS Sh29";
        internal const string Shift30SelectItem = "[Sh30] AS Sh30";
        internal const string Shift31SelectItem = "[Sh31] AS Sh31";
        internal const string Shift32SelectItem = "[Sh32] AS Sh32";
        internal const string Shift33SelectItem = "[Sh33] AS Sh33";
        internal const string Shift34SelectItem = "[Sh34] AS Sh34";
        internal const string Shift35SelectItem = "[Sh35] AS Sh35";
        internal const string Shift36SelectItem = "[Sh36] AS Sh36";
        internal const string Shift37SelectItem = "[Sh37] AS Sh37";
        internal const string Shift38SelectItem = "[Sh38] AS Sh38";
        internal const string Shift39SelectItem = "[Sh39] AS Sh39";
        internal const string Shift40SelectItem = "[Sh40] AS Sh40";

        /// <summary>
        /// Stores the factory without checking it; a null factory would only fail later, when a
        /// derived class uses it.
        /// </summary>
        protected GroupBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Counts the rows matching {0}; it has no ordering or paging slot, so it is formatted with
        /// the filter clause alone. The "WHERE 1 = 1" lets every filter condition start with "
        /// AND", and an empty filter leaves a valid statement that counts the whole table.
        /// </summary>
        protected const string CommandSelectCount =
            " SELECT\t\t COUNT(1) " +
            "\n\tFROM [dbo].[Groups] AS g\n \tWHERE  1 = 1\t\t\t\n\t\t\t{0}\t-- Search\t\t\t";
        /// <summary>
        /// Unpaged read of the key, title, branch and cycle-program columns. The "\n" after "--
        /// Search" is required: the SQL line comment runs to the end of the line, so without the
        /// break the {1} ordering text would be commented out. Because the placeholders come before
        /// each "--", the inserted text remains live SQL.
        /// </summary>
        protected const string CommandSelectCycleProgram =
            " SELECT\t\t\n" +
            " [Grp_No] AS Grp_No\n" +
            " , [Title] AS Title\n" +
            " , [BranchCode] AS BranchCode\n" +
            " , [P_Days] AS P_Days\n" +
            " , [P_SDate] AS P_SDate\n" +
            " , [P_Tat] AS P_Tat\n" +
            " , [Sh1] AS Sh1\n" +
            " , [Sh2] AS Sh2\n" +
            " , [Sh3] AS Sh3\n" +
            " , [Sh4] AS Sh4\n" +
            " , [Sh5] AS Sh5\n" +
            " , [Sh6] AS Sh6\n" +
            " , [Sh7] AS Sh7\n" +
            " , [Sh8] AS Sh8\n" +
            " , [Sh9] AS Sh9\n" +
            " , [Sh10] AS Sh10\n" +
            " , [Sh11] AS Sh11\n" +
            " , [Sh12] AS Sh12\n" +
            " , [Sh13] AS Sh13\n" +
            " , [Sh14] AS Sh14\n" +
            " , [Sh15] AS Sh15\n" +
            " , [Sh16] AS Sh16\n" +
            " , [Sh17] AS Sh17\n" +
            " , [Sh18] AS Sh18\n" +
            " , [Sh19] AS Sh19\n" +
            " , [Sh20] AS Sh20\n" +
            " , [Sh21] AS Sh21\n" +
            " , [Sh22] AS Sh22\n" +
            " , [Sh23] AS Sh23\n" +
            " , [Sh24] AS Sh24\n" +
            " , [Sh25] AS Sh25\n" +
            " , [Sh26] AS Sh26\n" +
            " , [Sh27] AS Sh27\n" +
            " , [Sh28] AS Sh28\n" +
            " , [Sh29] AS Sh29\n" +
            " , [Sh30] AS Sh30\n" +
            " , [Sh31] AS Sh31\n" +
            " , [Sh32] AS Sh32\n" +
            " , [Sh33] AS Sh33\n" +
            " , [Sh34] AS Sh34\n" +
            " , [Sh35] AS Sh35\n" +
            " , [Sh36] AS Sh36\n" +
            " , [Sh37] AS Sh37\n" +
            " , [Sh38] AS Sh38\n" +
            " , [Sh39] AS Sh39\n" +
            " , [Sh40] AS Sh40\n" +
            " \tFROM [dbo].[Groups] AS g\n \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";
        /// <summary>
        /// Paged form of the cycle-program read. The inner query, aliased g, numbers the filtered
        /// rows with ROW_NUMBER() OVER ({1}); SQL Server requires an ORDER BY there, so {1} must be
        /// a full "ORDER BY ..." clause, not just column names. {2} follows the derived table tmp,
        /// where the RowNumber column is visible, so a paging clause can restrict on it. The outer
        /// list omits RowNumber, so it is not returned.
        /// </summary>
        protected const string CommandSelectCycleProgramWithPaging =
            " SELECT \t\t\n" +
            " tmp.[Grp_No] AS Grp_No\n" +
            " , tmp.[BranchCode] AS BranchCode\n" +
            " , tmp.[Title] AS Title\n" +
            " , tmp.[P_Days] AS P_Days\n" +
            " , tmp.[P_SDate] AS P_SDate\n" +
            " , tmp.[P_Tat] AS P_Tat\n" +
            " , tmp.[Sh1] AS Sh1\n" +
            " , tmp.[Sh2] AS Sh2\n" +
            " , tmp.[Sh3] AS Sh3\n" +
            " , tmp.[Sh4] AS Sh4\n" +
            " , tmp.[Sh5] AS Sh5\n" +
            " , tmp.[Sh6] AS Sh6\n" +
            " , tmp.[Sh7] AS Sh7\n" +
            " , tmp.[Sh8] AS Sh8\n" +
            " , tmp.[Sh9] AS Sh9\n" +
            " , tmp.[Sh10] AS Sh10\n" +
            " , tmp.[Sh11] AS Sh11\n" +
            " , tmp.[Sh12] AS Sh12\n" +
            " , tmp.[Sh13] AS Sh13\n" +
            " , tmp.[Sh14] AS Sh14\n" +
            " , tmp.[Sh15] AS Sh15\n" +
            " , tmp.[Sh16] AS Sh16\n" +
            " , tmp.[Sh17] AS Sh17\n" +
            " , tmp.[Sh18] AS Sh18\n" +
            " , tmp.[Sh19] AS Sh19\n" +
            " , tmp.[Sh20] AS Sh20\n" +
            " , tmp.[Sh21] AS Sh21\n" +
            " , tmp.[Sh22] AS Sh22\n" +
            " , tmp.[Sh23] AS Sh23\n" +
            " , tmp.[Sh24] AS Sh24\n" +
            " , tmp.[Sh25] AS Sh25\n" +
            " , tmp.[Sh26] AS Sh26\n" +
            " , tmp.[Sh27] AS Sh27\n" +
            " , tmp.[Sh28] AS Sh28\n" +
            " , tmp.[Sh29] AS Sh29\n" +
            " , tmp.[Sh30] AS Sh30\n" +
            " , tmp.[Sh31] AS Sh31\n" +
            " , tmp.[Sh32] AS Sh32\n" +
            " , tmp.[Sh33] AS Sh33\n" +
            " , tmp.[Sh34] AS Sh34\n" +
            " , tmp.[Sh35] AS Sh35\n" +
            " , tmp.[Sh36] AS Sh36\n" +
            " , tmp.[Sh37] AS Sh37\n" +
            " , tmp.[Sh38] AS Sh38\n" +
            " , tmp.[Sh39] AS Sh39\n" +
            " , tmp.[Sh40] AS Sh40\n" +
            "  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS " + " RowNumber " + " \n" +
            " , [Grp_No] AS Grp_No\n" +
            " ,[BranchCode] AS BranchCode\n" +
            " ,[Title] AS Title\n" +
            " ,[P_Days] AS P_Days\n" +
            " ,[P_SDate] AS P_SDate\n" +
            " ,[P_Tat] AS P_Tat\n" +
            " ,[Sh1] AS Sh1\n" +
            " ,[Sh2] AS Sh2\n" +
            " ,[Sh3] AS Sh3\n" +
            " ,[Sh4] AS Sh4\n" +
            " ,[Sh5] AS Sh5\n" +
            " ,[Sh6] AS Sh6\n" +
            " ,[Sh7] AS Sh7\n" +
            " ,[Sh8] AS Sh8\n" +
            " ,[Sh9] AS Sh9\n" +
            " ,[Sh10] AS Sh10\n" +
            " ,[Sh11] AS Sh11\n" +
            " ,[Sh12] AS Sh12\n" +
            " ,[Sh13] AS Sh13\n" +
            " ,[Sh14] AS Sh14\n" +
            " ,[Sh15] AS Sh15\n" +
            " ,[Sh16] AS Sh16\n" +
            " ,[Sh17] AS Sh17\n" +
            " ,[Sh18] AS Sh18\n" +
            " ,[Sh19] AS Sh19\n" +
            " ,[Sh20] AS Sh20\n" +
            " ,[Sh21] AS Sh21\n" +
            " ,[Sh22] AS Sh22\n" +
            " ,[Sh23] AS Sh23\n" +
            " ,[Sh24] AS Sh24\n" +
            " ,[Sh25] AS Sh25\n" +
            " ,[Sh26] AS Sh26\n" +
            " ,[Sh27] AS Sh27\n" +
            " ,[Sh28] AS Sh28\n" +
            " ,[Sh29] AS Sh29\n" +
            " ,[Sh30] AS Sh30\n" +
            " ,[Sh31] AS Sh31\n" +
            " ,[Sh32] AS Sh32\n" +
            " ,[Sh33] AS Sh33\n" +
            " ,[Sh34] AS Sh34\n" +
            " ,[Sh35] AS Sh35\n" +
            " ,[Sh36] AS Sh36\n" +
            " ,[Sh37] AS Sh37\n" +
            " ,[Sh38] AS Sh38\n" +
            " ,[Sh39] AS Sh39\n" +
            " ,[Sh40] AS Sh40\n" +
            " \t\t\tFROM [dbo].[Groups] AS g\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// Unpaged read of the general settings; it returns no cycle columns, so a type filled from
        /// it sees none of P_SDate, P_Days, P_Tat or Sh1 to Sh40. Placeholders {0} and {1} work as
        /// in the cycle read.
        /// </summary>
        protected const string CommandSelect =
            " SELECT\t\t\n" +
            " [Grp_No] AS Grp_No\n" +
            " , [Title] AS Title\n" +
            " , [Ez_Type] AS Ez_Type\n" +
            " , [Mazad_Time] AS Mazad_Time\n" +
            " , [Mazad_TimeR] AS Mazad_TimeR\n" +
            " , [Mazad_TimeRz] AS Mazad_TimeRz\n" +
            " , [MaxHolidayW] AS MaxHolidayW\n" +
            " , [MinHolidOver] AS MinHolidOver\n" +
            " , [MaxHolidOver] AS MaxHolidOver\n" +
            " , [H_S_Time] AS H_S_Time\n" +
            " , [H_E_Time] AS H_E_Time\n" +
            " , [H_S_TimeRz] AS H_S_TimeRz\n" +
            " , [H_E_TimeRz] AS H_E_TimeRz\n" +
            " , [Kasr_EsthType] AS Kasr_EsthType\n" +
            " , [Kasr_Esth] AS Kasr_Esth\n" +
            " , [Holiday_KasrEsth] AS Holiday_KasrEsth\n" +
            " , [Holiday_KasrBh] AS Holiday_KasrBh\n" +
            " , [Fard_Absnt] AS Fard_Absnt\n" +
            " , [Fard_Abs_T] AS Fard_Abs_T\n" +
            " , [Peldavia_Dif] AS Peldavia_Dif\n" +
            " , [Peldavia_Shabka] AS Peldavia_Shabka\n" +
            " , [Bain_Esth] AS Bain_Esth\n" +
            " , [Bain_Bim] AS Bain_Bim\n" +
            " , [Bain_Bh] AS Bain_Bh\n" +
            " , [Bain_Gh] AS Bain_Gh\n" +
            " , [After_Gh_Holiday] AS After_Gh_Holiday\n" +
            " , [HolidayMissionOvertime] AS HolidayMissionOvertime\n" +
            " , [RasmiMissionOvertime] AS RasmiMissionOvertime\n" +
            " , [HolidayMissionTime] AS HolidayMissionTime\n" +
            " , [HolidayOffOvertime] AS HolidayOffOvertime\n" +
            " , [HolidayOtherMorTime] AS HolidayOtherMorTime\n" +
            " , [Peldavia_Prsnt] AS Peldavia_Prsnt\n" +
            " , [BranchCode] AS BranchCode\n" +
            " , [Sh3_Shabka] AS Sh3_Shabka\n" +
            "\tFROM [dbo].[Groups] AS g\n \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";
        /// <summary>
        /// Paged form of CommandSelect, built the same way as the paged cycle read: filter {0} and
        /// ordering {1} apply inside the numbered derived table, and paging {2} applies outside it
        /// against RowNumber. The inner and outer column lists must name the same columns, because
        /// the outer query can read only what tmp exposes.
        /// </summary>
        protected const string CommandSelectWithPaging =
            " SELECT \t\t\n" +
            " tmp.[Grp_No] AS Grp_No\n" +
            " , tmp.[Title] AS Title\n" +
            " , tmp.[Ez_Type] AS Ez_Type\n" +
            " , tmp.[Mazad_Time] AS Mazad_Time\n" +
            " , tmp.[Mazad_TimeR] AS Mazad_TimeR\n" +
            " , tmp.[Mazad_TimeRz] AS Mazad_TimeRz\n" +
            " , tmp.[MaxHolidayW] AS MaxHolidayW\n" +
            " , tmp.[MinHolidOver] AS MinHolidOver\n" +
            " , tmp.[MaxHolidOver] AS MaxHolidOver\n" +
            " , tmp.[H_S_Time] AS H_S_Time\n" +
            " , tmp.[H_E_Time] AS H_E_Time\n" +
            " , tmp.[H_S_TimeRz] AS H_S_TimeRz\n" +
            " , tmp.[H_E_TimeRz] AS H_E_TimeRz\n" +
            " , tmp.[Kasr_EsthType] AS Kasr_EsthType\n" +
            " , tmp.[Kasr_Esth] AS Kasr_Esth\n" +
            " , tmp.[Holiday_KasrEsth] AS Holiday_KasrEsth\n" +
            " , tmp.[Holiday_KasrBh] AS Holiday_KasrBh\n" +
            " , tmp.[Fard_Absnt] AS Fard_Absnt\n" +
            " , tmp.[Fard_Abs_T] AS Fard_Abs_T\n" +
            " , tmp.[Peldavia_Dif] AS Peldavia_Dif\n" +
            " , tmp.[Peldavia_Shabka] AS Peldavia_Shabka\n" +
            " , tmp.[Bain_Esth] AS Bain_Esth\n" +
            " , tmp.[Bain_Bim] AS Bain_Bim\n" +
            " , tmp.[Bain_Bh] AS Bain_Bh\n" +
            " , tmp.[Bain_Gh] AS Bain_Gh\n" +
            " , tmp.[After_Gh_Holiday] AS After_Gh_Holiday\n" +
            " , tmp.[HolidayMissionOvertime] AS HolidayMissionOvertime\n" +
            " , tmp.[RasmiMissionOvertime] AS RasmiMissionOvertime\n" +
            " , tmp.[HolidayMissionTime] AS HolidayMissionTime\n" +
            " , tmp.[HolidayOffOvertime] AS HolidayOffOvertime\n" +
            " , tmp.[HolidayOtherMorTime] AS HolidayOtherMorTime\n" +
            " , tmp.[Peldavia_Prsnt] AS Peldavia_Prsnt\n" +
            " , tmp.[BranchCode] AS BranchCode\n" +
            " , tmp.[Sh3_Shabka] AS Sh3_Shabka\n" +
            "  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS " + " RowNumber " + " \n" +
            " , [Grp_No] AS Grp_No\n" +
            " , [Title] AS Title\n" +
            " , [Ez_Type] AS Ez_Type\n" +
            " , [Mazad_Time] AS Mazad_Time\n" +
            " , [Mazad_TimeR] AS Mazad_TimeR\n" +
            " , [Mazad_TimeRz] AS Mazad_TimeRz\n" +
            " , [MaxHolidayW] AS MaxHolidayW\n" +
            " , [MinHolidOver] AS MinHolidOver\n" +
            " , [MaxHolidOver] AS MaxHolidOver\n" +
            " , [H_S_Time] AS H_S_Time\n" +
            " , [H_E_Time] AS H_E_Time\n" +
            " , [H_S_TimeRz] AS H_S_TimeRz\n" +
            " , [H_E_TimeRz] AS H_E_TimeRz\n" +
            " , [Kasr_EsthType] AS Kasr_EsthType\n" +
            " , [Kasr_Esth] AS Kasr_Esth\n" +
            " , [Holiday_KasrEsth] AS Holiday_KasrEsth\n" +
            " , [Holiday_KasrBh] AS Holiday_KasrBh\n" +
            " , [Fard_Absnt] AS Fard_Absnt\n" +
            " , [Fard_Abs_T] AS Fard_Abs_T\n" +
            " , [Peldavia_Dif] AS Peldavia_Dif\n" +
            " , [Peldavia_Shabka] AS Peldavia_Shabka\n" +
            " , [Bain_Esth] AS Bain_Esth\n" +
            " , [Bain_Bim] AS Bain_Bim\n" +
            " , [Bain_Bh] AS Bain_Bh\n" +
            " , [Bain_Gh] AS Bain_Gh\n" +
            " , [After_Gh_Holiday] AS After_Gh_Holiday\n" +
            " , [HolidayMissionOvertime] AS HolidayMissionOvertime\n" +
            " , [RasmiMissionOvertime] AS RasmiMissionOvertime\n" +
            " , [HolidayMissionTime] AS HolidayMissionTime\n" +
            " , [HolidayOffOvertime] AS HolidayOffOvertime\n" +
            " , [HolidayOtherMorTime] AS HolidayOtherMorTime\n" +
            " , [Peldavia_Prsnt] AS Peldavia_Prsnt\n" +
            " , [BranchCode] AS BranchCode\n" +
            " , [Sh3_Shabka] AS Sh3_Shabka\n" +
            "\t\t\tFROM [dbo].[Groups] AS g\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// Lightweight read of only key, title and branch, for lists that need no settings; it
        /// takes the same {0} and {1} slots.
        /// </summary>
        protected const string CommandSelectSummary =
            " SELECT \t\t\n" +
            " [Grp_No] AS Grp_No\n" +
            " , [Title] AS Title\n" +
            " , [BranchCode] AS BranchCode\n" +
            "\tFROM [dbo].[Groups] AS g\n \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";
        /// <summary>
        /// Paged form of the summary read, with the same {0}, {1} and {2} roles as the other paged
        /// templates; order only fits inside OVER, so an ordering clause passed to the unpaged
        /// template cannot be reused here without an ORDER BY keyword.
        /// </summary>
        protected const string CommandSelectSummaryWithPaging =
            " SELECT \t\t\n" +
            " tmp.[Grp_No] AS Grp_No\n" +
            " , tmp.[Title] AS Title\n" +
            " , tmp.[BranchCode] AS BranchCode\n" +
            "  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS " + " RowNumber " + " \n" +
            " , [Grp_No] AS Grp_No\n" +
            " , [Title] AS Title\n" +
            " , [BranchCode] AS BranchCode\n" +
            "\t\t\tFROM [dbo].[Groups] AS g\n \t\t\tWHERE  1 = 1\t\t\t\n \t\t\t{0}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// Inserts one group with every general setting taken from parameters whose names match the
        /// columns, so the bound object needs a property for each one, including Grp_No, which is
        /// supplied and not generated. The values list pairs with the column list by position: the
        /// trailing NULL literals fill P_SDate, P_Days, P_Tat and Sh1 to Sh40, so a new group has
        /// no cycle program until CommandUpdateCycleProgram runs. Adding a column means adding it
        /// to both lists at the same position.
        /// </summary>
        protected const string CommandInsert =
            " INSERT INTO \t\t[dbo].[Groups]\n" +
            " (\n" +
            " [Grp_No]\n" +
            " , [Title]\n" +
            " , [Ez_Type]\n" +
            " , [Mazad_Time]\n" +
            " , [Mazad_TimeR]\n" +
            " , [Mazad_TimeRz]\n" +
            " , [MaxHolidayW]\n" +
            " , [MinHolidOver]\n" +
            " , [MaxHolidOver]\n" +
            " , [H_S_Time]\n" +
            " , [H_E_Time]\n" +
            " , [H_S_TimeRz]\n" +
            " , [H_E_TimeRz]\n" +
            " , [Kasr_EsthType]\n" +
            " , [Kasr_Esth]\n" +
            " , [Holiday_KasrEsth]\n" +
            " , [Holiday_KasrBh]\n" +
            " , [Fard_Absnt]\n" +
            " , [Fard_Abs_T]\n" +
            " , [Peldavia_Dif]\n" +
            " , [Peldavia_Shabka]\n" +
            " , [Bain_Esth]\n" +
            " , [Bain_Bim]\n" +
            " , [Bain_Bh]\n" +
            " , [Bain_Gh]\n" +
            " , [After_Gh_Holiday]\n" +
            " , [HolidayMissionOvertime]\n" +
            " , [RasmiMissionOvertime]\n" +
            " , [HolidayMissionTime]\n" +
            " , [HolidayOffOvertime]\n" +
            " , [HolidayOtherMorTime]\n" +
            " , [Peldavia_Prsnt]\n" +
            " , [BranchCode]\n" +
            " , [Sh3_Shabka]\n" +
            " , [P_SDate]\n" +
            " , [P_Days]\n" +
            " , [P_Tat]\n" +
            " , [Sh1]\n" +
            " , [Sh2]\n" +
            " , [Sh3]\n" +
            " , [Sh4]\n" +
            " , [Sh5]\n" +
            " , [Sh6]\n" +
            " , [Sh7]\n" +
            " , [Sh8]\n" +
            " , [Sh9]\n" +
            " , [Sh10]\n" +
            " , [Sh11]\n" +
            " , [Sh12]\n" +
            " , [Sh13]\n" +
            " , [Sh14]\n" +
            " , [Sh15]\n" +
            " , [Sh16]\n" +
            " , [Sh17]\n" +
            " , [Sh18]\n" +
            " , [Sh19]\n" +
            " , [Sh20]\n" +
            " , [Sh21]\n" +
            " , [Sh22]\n" +
            " , [Sh23]\n" +
            " , [Sh24]\n" +
            " , [Sh25]\n" +
            " , [Sh26]\n" +
            " , [Sh27]\n" +
            " , [Sh28]\n" +
            " , [Sh29]\n" +
            " , [Sh30]\n" +
            " , [Sh31]\n" +
            " , [Sh32]\n" +
            " , [Sh33]\n" +
            " , [Sh34]\n" +
            " , [Sh35]\n" +
            " , [Sh36]\n" +
            " , [Sh37]\n" +
            " , [Sh38]\n" +
            " , [Sh39]\n" +
            " , [Sh40]\n" +
            " )\n" +
            " VALUES\n" +
            " (\n" +
            " @Grp_No\n" +
            " , @Title\n" +
            " , @Ez_Type\n" +
            " , @Mazad_Time\n" +
            " , @Mazad_TimeR\n" +
            " , @Mazad_TimeRz\n" +
            " , @MaxHolidayW\n" +
            " , @MinHolidOver\n" +
            " , @MaxHolidOver\n" +
            " , @H_S_Time\n" +
            " , @H_E_Time\n" +
            " , @H_S_TimeRz\n" +
            " , @H_E_TimeRz\n" +
            " , @Kasr_EsthType\n" +
            " , @Kasr_Esth\n" +
            " , @Holiday_KasrEsth\n" +
            " , @Holiday_KasrBh\n" +
            " , @Fard_Absnt\n" +
            " , @Fard_Abs_T\n" +
            " , @Peldavia_Dif\n" +
            " , @Peldavia_Shabka\n" +
            " , @Bain_Esth\n" +
            " , @Bain_Bim\n" +
            " , @Bain_Bh\n" +
            " , @Bain_Gh\n" +
            " , @After_Gh_Holiday\n" +
            " , @HolidayMissionOvertime\n" +
            " , @RasmiMissionOvertime\n" +
            " , @HolidayMissionTime\n" +
            " , @HolidayOffOvertime\n" +
            " , @HolidayOtherMorTime\n" +
            " , @Peldavia_Prsnt\n" +
            " , @BranchCode\n" +
            " , @Sh3_Shabka\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " , NULL\n" +
            " )";
        protected const string CommandUpdate =
            " UPDATE\t\t[dbo].[Groups]\n" +
            " SET \n" +
            "   [Title] = @Title\n" +
            " , [Mazad_Time] = @Mazad_Time\n" +
            " , [Mazad_TimeR] = @Mazad_TimeR\n" +
            " , [Mazad_TimeRz] = @Mazad_TimeRz\n" +
            " , [MaxHolidayW] = @MaxHolidayW\n" +
            " , [MinHolidOver] = @MinHolidOver\n" +
            " , [MaxHolidOver] = @MaxHolidOver\n" +
            " , [H_S_Time] = @H_S_Time\n" +
            " , [H_E_Time] = @H_E_Time\n" +
            " , [H_S_TimeRz] = @H_S_TimeRz\n" +
            " , [H_E_TimeRz] = @H_E_TimeRz\n" +
            " , [Kasr_EsthType] = @Kasr_EsthType\n" +
            " , [Kasr_Esth] = @Kasr_Esth\n" +
            " , [Holiday_KasrEsth] = @Holiday_KasrEsth\n" +
            " , [Holiday_KasrBh] = @Holiday_KasrBh\n" +
            " , [Fard_Absnt] = @Fard_Absnt\n" +
            " , [Fard_Abs_T] = @Fard_Abs_T\n" +
            " , [Peldavia_Dif] = @Peldavia_Dif\n" +
            " , [Peldavia_Shabka] = @Peldavia_Shabka\n" +
            " , [Bain_Esth] = @Bain_Esth\n" +
            " , [Bain_Bim] = @Bain_Bim\n" +
            " , [Bain_Bh] = @Bain_Bh\n" +
            " , [Bain_Gh] = @Bain_Gh\n" +
            " , [After_Gh_Holiday] = @After_Gh_Holiday\n" +
            " , [HolidayMissionOvertime] = @HolidayMissionOvertime\n" +
            " , [RasmiMissionOvertime] = @RasmiMissionOvertime\n" +
            " , [HolidayMissionTime] = @HolidayMissionTime\n" +
            " , [HolidayOffOvertime] = @HolidayOffOvertime\n" +
            " , [HolidayOtherMorTime] = @HolidayOtherMorTime\n" +
            " , [Peldavia_Prsnt] = @Peldavia_Prsnt\n" +
            " , [BranchCode] = @BranchCode\n" +
            " , [Sh3_Shabka] = @Sh3_Shabka\n" +
            " WHERE [Grp_No]= @Grp_No";
        protected const string CommandUpdateCycleProgram =
            " UPDATE\t\t[dbo].[Groups]\n" +
            " SET \n" +
            "   [P_SDate] = @P_SDate\n" +
            " , [P_Days] = @P_Days\n" +
            " , [P_Tat] = @P_Tat\n" +
            " , [Sh1] = @Sh1\n" +
            " , [Sh2] = @Sh2\n" +
            " , [Sh3] = @Sh3\n" +
            " , [Sh4] = @Sh4\n" +
            " , [Sh5] = @Sh5\n" +
            " , [Sh6] = @Sh6\n" +
            " , [Sh7] = @Sh7\n" +
            " , [Sh8] = @Sh8\n" +
            " , [Sh9] = @Sh9\n" +
            " , [Sh10] = @Sh10\n" +
            " , [Sh11] = @Sh11\n" +
            " , [Sh12] = @Sh12\n" +
            " , [Sh13] = @Sh13\n" +
            " , [Sh14] = @Sh14\n" +
            " , [Sh15] = @Sh15\n" +
            " , [Sh16] = @Sh16\n" +
            " , [Sh17] = @Sh17\n" +
            " , [Sh18] = @Sh18\n" +
            " , [Sh19] = @Sh19\n" +
            " , [Sh20] = @Sh20\n" +
            " , [Sh21] = @Sh21\n" +
            " , [Sh22] = @Sh22\n" +
            " , [Sh23] = @Sh23\n" +
            " , [Sh24] = @Sh24\n" +
            " , [Sh25] = @Sh25\n" +
            " , [Sh26] = @Sh26\n" +
            " , [Sh27] = @Sh27\n" +
            " , [Sh28] = @Sh28\n" +
            " , [Sh29] = @Sh29\n" +
            " , [Sh30] = @Sh30\n" +
            " , [Sh31] = @Sh31\n" +
            " , [Sh32] = @Sh32\n" +
            " , [Sh33] = @Sh33\n" +
            " , [Sh34] = @Sh34\n" +
            " , [Sh35] = @Sh35\n" +
            " , [Sh36] = @Sh36\n" +
            " , [Sh37] = @Sh37\n" +
            " , [Sh38] = @Sh38\n" +
            " , [Sh39] = @Sh39\n" +
            " , [Sh40] = @Sh40\n" +
            " WHERE [Grp_No]= @Grp_No";
        /// <summary>
        /// Removes the row with the given Grp_No; a missing key simply affects zero rows.
        /// </summary>
        protected const string CommandDelete =
            " DELETE FROM\t\t[dbo].[Groups]\n" +
            " WHERE [Grp_No]= @Grp_No";

        /// <summary>
        /// Static constructor, which runs once before the first use of the class, so
        /// GroupSortColumnNames is filled before any reader sees it.
        /// </summary>
        static GroupBaseRepository()
        {
            // The map is filled in a local and only then published to the static field.
            Dictionary<GroupSort, string> sortDefinition = new Dictionary<GroupSort, string>();
            // Only Grp_No and Title have entries, so any other GroupSort value has no column
            // mapping here.
            sortDefinition.Add(GroupSort.Grp_No, "[Grp_No]");
            sortDefinition.Add(GroupSort.Title, "[Title]");
            GroupSortColumnNames = sortDefinition;
        }

        /// <summary>
        /// Returns the text for the {0} slot: zero or more " AND" conditions, each qualified by
        /// tableAlias. Every template here aliases [dbo].[Groups] as g, so "g" is the alias that
        /// matches them. Values are never put into the SQL; each condition names a Dapper
        /// parameter, so the object bound at execution, normally the same filter, must expose
        /// GroupNumbers, BranchCodes, GroupNumberLike and GroupTitle.
        /// </summary>
        internal static string BuildFilterClause(GroupFilter filter, string tableAlias)
        {
            // The builder stays empty for a null filter or one with no active condition, so the
            // method returns an empty string and the query keeps only "WHERE 1 = 1", matching
            // every row.
            var stringBuilder = new StringBuilder();
            if (filter != null)
            {
                // Rewrites the title on the caller's filter object before the emptiness check
                // below, so both the check and the value Dapper later binds see the converted
                // text; the caller's object is changed as a side effect.
                filter.GroupTitle = CommonExtensions.PersianCharsToUnicode(filter.GroupTitle);

                // With Dapper, "IN @GroupNumbers" over a collection expands into a parenthesised
                // list of parameters, one per element; for GroupNumbers {5, 9} and alias "g", the
                // clause is " AND g.[Grp_No] IN  @GroupNumbers". The condition is added only when
                // IsCollectionNotNullOrEmpty holds.
                if (filter.GroupNumbers.IsCollectionNotNullOrEmpty())
                {
                    stringBuilder.Append($" AND {tableAlias}.[Grp_No] IN  @GroupNumbers");
                }
                // The same list form for branch codes, so a filter can combine a group list with a
                // branch list, and both must hold.
                if (filter.BranchCodes.IsCollectionNotNullOrEmpty())
                {
                    stringBuilder.Append($" AND {tableAlias}.[BranchCode] IN  @BranchCodes");
                }
                // Only null skips this condition, so any non-null GroupNumberLike, even an empty
                // string, adds a LIKE test. No wildcards are added here; the caller's value is
                // used as the whole pattern, and without % it matches like equality.
                if (filter.GroupNumberLike != null)
                {
                    stringBuilder.Append($" AND {tableAlias}.[Grp_No] LIKE  @GroupNumberLike");
                }
                // A title that is null, empty or only whitespace after conversion adds no
                // condition. As with GroupNumberLike, the value is bound as the LIKE pattern
                // exactly as given.
                if (!string.IsNullOrWhiteSpace(filter.GroupTitle))
                {
                    stringBuilder.Append($" AND {tableAlias}.[Title] LIKE  @GroupTitle");
                }
            }

            // Conditions appear in a fixed order, group numbers, branches, number pattern and
            // title, and are joined by AND, so each added field narrows the result further.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Prepares a NewGroup before it is bound to CommandInsert by rewriting its Title in place;
        /// call it before the insert runs, or the unconverted title is stored.
        /// </summary>
        internal static void BuildInsertParameters(NewGroup newGroup)
        {
            // Runs the same conversion as the filter title, so titles are stored and searched in
            // the same form.
            newGroup.Title = CommonExtensions.PersianCharsToUnicode(newGroup.Title);
        }
    }
}
