/*
 * Defines the shared SQL text for repositories over the DailyWork table: bare column names,
 * aliased select fragments, numbered-placeholder command templates, a sort-column map and a helper
 * that turns a DailyWorkFilter into extra WHERE conditions. A derived repository gets its
 * connection factory through the protected constructor. It builds a filter clause with
 * BuildFilterClause and picks a sort column from SortColumnNames. It then fills the templates: {0}
 * of the SELECT and COUNT templates takes the filter clause, and {1} of the SELECT takes the
 * ordering text. The insert and update templates each take 124 positional values, but in different
 * orders, so arguments must be arranged for the template being filled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract, so only derived repositories are ever built. Members are either protected, for
    /// those subclasses, or internal, for the rest of the assembly. Apart from the connection
    /// factory it holds no per-instance state, and every query string is a constant or comes from a
    /// static map.
    /// </summary>
    public abstract class DailyWorkBaseRepository
    {
        #region Fields

        /// <summary>
        /// Readonly and assigned only in the constructor, so a derived repository keeps the single
        /// factory it was created with for its whole lifetime.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps each supported sort choice to a bracketed column name. Only Id, Date and
        /// EmployeeNumber are entered, so indexing with any other DailyWorkSortEnumeration member
        /// throws KeyNotFoundException, while TryGetValue returns false for it.
        /// </summary>
        internal static readonly Dictionary<DailyWorkSortEnumeration, string> SortColumnNames;

        #endregion

        /// <summary>
        /// Protected, so only subclasses can call it. The factory is stored exactly as passed, with
        /// no check here.
        /// </summary>
        protected DailyWorkBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once, before the type is first used, so SortColumnNames is filled before any
        /// derived repository can read it.
        /// </summary>
        static DailyWorkBaseRepository()
        {
            // Built in a local and published only by the final assignment, so the static field
            // never holds a half-filled map. A duplicate key would make Add throw
            // ArgumentException; inside a static constructor that surfaces as
            // TypeInitializationException on every later use of the type.
            var sortMapper = new Dictionary<DailyWorkSortEnumeration, string>();

            // Values carry square brackets but no table alias, so they fit straight into ordering
            // text for the single-table templates below. For example, EmployeeNumber yields
            // [Emp_No] rather than dw.[Emp_No].
            sortMapper.Add(DailyWorkSortEnumeration.Id, "[Id]");
            sortMapper.Add(DailyWorkSortEnumeration.Date, "[Date]");
            sortMapper.Add(DailyWorkSortEnumeration.EmployeeNumber, "[Emp_No]");

            SortColumnNames = sortMapper;
        }

        internal static string BuildFilterClause(DailyWorkFilter filter, string tableAlias)
        {
            // A new builder on each call keeps the method free of shared state, so calls from
            // different repositories do not affect one another.
            var builder = new StringBuilder();

            // Guards every property access below. Because of it, a null filter means "no extra
            // conditions" and the method returns the empty string instead of throwing
            // NullReferenceException.
            if (filter != null)
            {
                // Ids are not written into the text. The clause names a parameter @Ids, so the
                // command that runs this SQL must bind a value called Ids, or the server rejects
                // the undeclared variable.
                if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.Ids))
                {
                    // With alias dw this branch alone contributes " AND dw.[Id] IN  @Ids". The
                    // double space after IN is only whitespace to SQL.
                    builder.Append(" AND " + tableAlias + ".[Id] IN  @Ids");
                }

                // Employee numbers are treated differently from Ids: they are typed long and
                // rendered into the SQL text itself, so this branch needs no bound parameter.
                if (CollectionHelper.IsCollectionNotNullOrEmpty<long>(filter.EmployeeNumbers))
                {
                    // Each number's ToString output is joined with ", ". For example {7, 300}
                    // becomes "7, 300", and a single element gives just that number with no
                    // separator.
                    string employeeIds = string.Join(", ", filter.EmployeeNumbers.Select(id => id.ToString()));
                    // Wraps the joined list in parentheses because, unlike the @Ids case, this is
                    // a literal value list written into the statement. For {7, 300} with alias dw
                    // it appends " AND dw.[Emp_No] IN  ( 7, 300 )".
                    builder.Append(" AND " + tableAlias + ".[Emp_No] IN  ( " + employeeIds + " )");
                }

                // DateFrom and DateTo are checked independently. Setting only one gives an
                // open-ended range, and setting both gives a range that includes both ends,
                // because >= and <= are used.
                if (filter.DateFrom.HasValue)
                {
                    // The bound's ToString text is written unquoted after >=, so the comparison
                    // only works when that text reads as a value the server can compare with
                    // [Date]. The insert template annotates [Date] as int.
                    builder.Append(" AND " + tableAlias + ".[Date] >= " + filter.DateFrom.Value.ToString());
                }

                // A separate if rather than an else, so both bounds are appended when both are
                // set.
                if (filter.DateTo.HasValue)
                {
                    // Same shape as the lower bound but with <=, so a row whose [Date] equals
                    // DateTo is kept.
                    builder.Append(" AND " + tableAlias + ".[Date] <= " + filter.DateTo.Value.ToString());
                }
            }

            // Returns the empty string when no condition applied. The templates accept this, since
            // "WHERE 1 = 1" stands alone.
            return builder.ToString();
        }


        #region Column constants

        /// <summary>
        /// Bare names without brackets. Each one equals the alias given by its matching *Select
        /// fragment and by CommandSelect, so it also works as the key for reading that column from
        /// a result row.
        /// </summary>
        internal const string IdColumn = "Id";

        /// <summary>
        /// Emp_No and Date are the pair the update template matches in its WHERE clause. Among the
        /// data columns, they are the only two it never sets.
        /// </summary>
        internal const string EmpNoColumn = "Emp_No";
        internal const string DateColumn = "Date";
        /// <summary>
        /// From DayAbsentState onward, each column's update placeholder is two lower than its
        /// insert placeholder, because the update leaves out Emp_No and Date. For example,
        /// DayAbsentState is {2} in the insert and {0} in the update, and Mor_Mam is {4} and {2}.
        /// </summary>
        internal const string DayAbsentStateColumn = "DayAbsentState";
        /// <summary>
        /// Shift_No, Mor_Mam, Status1 to Status24 and OverType are annotated smallint in the insert
        /// template; most other numeric columns there are int.
        /// </summary>
        internal const string ShiftNoColumn = "Shift_No";
        internal const string MorMamColumn = "Mor_Mam";
        /// <summary>
        /// The Card and Status series each run from 1 to 24 in every template. Adding another
        /// column means editing all four templates and renumbering every later insert and update
        /// placeholder.
        /// </summary>
        internal const string Card1Column = "Card1";
        internal const string Card2Column = "Card2";
        internal const string Card3Column = "Card3";
        internal const string Card4Column = "Card4";
        internal const string Card5Column = "Card5";
        internal const string Card6Column = "Card6";
        internal const string Card7Column = "Card7";
        internal const string Card8Column = "Card8";
        internal const string Card9Column = "Card9";
        internal const string Card10Column = "Card10";
        internal const string Card11Column = "Card11";
        internal const string Card12Column = "Card12";
        internal const string Card13Column = "Card13";
        internal const string Card14Column = "Card14";
        internal const string Card15Column = "Card15";
        internal const string Card16Column = "Card16";
        internal const string Card17Column = "Card17";
        internal const string Card18Column = "Card18";
        internal const string Card19Column = "Card19";
        internal const string Card20Column = "Card20";
        internal const string Card21Column = "Card21";
        internal const string Card22Column = "Card22";
        internal const string Card23Column = "Card23";
        internal const string Card24Column = "Card24";
        internal const string Status1Column = "Status1";
        internal const string Status2Column = "Status2";
        internal const string Status3Column = "Status3";
        internal const string Status4Column = "Status4";
        internal const string Status5Column = "Status5";
        internal const string Status6Column = "Status6";
        internal const string Status7Column = "Status7";
        internal const string Status8Column = "Status8";
        internal const string Status9Column = "Status9";
        internal const string Status10Column = "Status10";
        internal const string Status11Column = "Status11";
        internal const string Status12Column = "Status12";
        internal const string Status13Column = "Status13";
        internal const string Status14Column = "Status14";
        internal const string Status15Column = "Status15";
        internal const string Status16Column = "Status16";
        internal const string Status17Column = "Status17";
        internal const string Status18Column = "Status18";
        internal const string Status19Column = "Status19";
        internal const string Status20Column = "Status20";
        internal const string Status21Column = "Status21";
        internal const string Status22Column = "Status22";
        internal const string Status23Column = "Status23";
        internal const string Status24Column = "Status24";
        /// <summary>
        /// CommandSelect returns this column under the alias Holiday_w, with a lowercase w,
        /// matching this constant's casing.
        /// </summary>
        internal const string HolidayWColumn = "Holiday_w";
        internal const string ShabkariColumn = "Shabkari";
        internal const string TotalWColumn = "Total_W";
        internal const string TimeHozorColumn = "TimeHozor";
        internal const string SMa1Column = "S_Ma1";
        internal const string SMa2Column = "S_Ma2";
        internal const string SMa3Column = "S_Ma3";
        internal const string SMa4Column = "S_Ma4";
        internal const string SMa5Column = "S_Ma5";
        internal const string SMa6Column = "S_Ma6";
        internal const string SAbsColumn = "S_Abs";
        internal const string SShaColumn = "S_Sha";
        internal const string SJanColumn = "S_Jan";
        internal const string STahsColumn = "S_Tahs";
        internal const string SEsteColumn = "S_Este";
        internal const string SBh1Column = "S_Bh1";
        internal const string SBh2Column = "S_Bh2";
        internal const string SBh3Column = "S_Bh3";
        internal const string SVarColumn = "S_Var";
        internal const string SBa1Column = "S_Ba1";
        internal const string SBa2Column = "S_Ba2";
        /// <summary>
        /// Ezafe1 and Ezafe2 take insert slots {74} and {75} and update slots {72} and {73},
        /// following the two-slot offset between the templates.
        /// </summary>
        internal const string Ezafe1Column = "Ezafe1";
        internal const string Ezafe2Column = "Ezafe2";
        internal const string PrevEzColumn = "Prev_Ez";
        internal const string PrevEz2Column = "Prev_Ez2";
        internal const string AfterEzColumn = "After_Ez";
        internal const string AfterEz2Column = "After_Ez2";
        internal const string TakhirSColumn = "Takhir_S";
        internal const string AbsSColumn = "Abs_S";
        /// <summary>
        /// The insert annotates Delay, Hurry and Absence as int. The related Delay2Null and
        /// Hurry2Null columns are separate bit columns.
        /// </summary>
        internal const string DelayColumn = "Delay";
        internal const string HurryColumn = "Hurry";
        internal const string AbsenceColumn = "Absence";
        internal const string MilkTimeColumn = "MilkTime";
        internal const string MilkTimeToEzafeColumn = "MilkTimeToEzafe";
        internal const string DelayFloatingTimeColumn = "DelayFloatingTime";
        internal const string HurryFloatingTimeColumn = "HurryFloatingTime";
        /// <summary>
        /// The insert template annotates IsRamezan and the five columns ending in 2Null as bit, so
        /// their formatted values must be text SQL Server accepts for bit, such as 0, 1 or NULL.
        /// </summary>
        internal const string IsRamezanColumn = "IsRamezan";
        internal const string Delay2NullColumn = "Delay2Null";
        internal const string Hurry2NullColumn = "Hurry2Null";
        internal const string Mor2NullColumn = "Mor2Null";
        internal const string Ezafe2NullColumn = "Ezafe2Null";
        internal const string Abs2NullColumn = "Abs2Null";
        internal const string Abs2MorColumn = "Abs2Mor";
        /// <summary>
        /// OverType fills insert slot {96} and update slot {94}.
        /// </summary>
        internal const string OverTypeColumn = "OverType";
        internal const string OverTimeColumn = "OverTime";
        internal const string PrevTimeColumn = "PrevTime";
        internal const string BainTimeColumn = "BainTime";
        internal const string AfterTimeColumn = "AfterTime";
        internal const string DayHozoorColumn = "DayHozoor";
        internal const string NightHozoorColumn = "NightHozoor";
        internal const string TotalHozoorColumn = "TotalHozoor";
        /// <summary>
        /// Counter1 to Counter9 take insert slots {104} to {112} and update slots {102} to {110}.
        /// </summary>
        internal const string Counter1Column = "Counter1";
        internal const string Counter2Column = "Counter2";
        internal const string Counter3Column = "Counter3";
        internal const string Counter4Column = "Counter4";
        internal const string Counter5Column = "Counter5";
        internal const string Counter6Column = "Counter6";
        internal const string Counter7Column = "Counter7";
        internal const string Counter8Column = "Counter8";
        internal const string Counter9Column = "Counter9";
        /// <summary>
        /// Timer1 to Timer9 take insert slots {113} to {121} and update slots {111} to {119}.
        /// </summary>
        internal const string Timer1Column = "Timer1";
        internal const string Timer2Column = "Timer2";
        internal const string Timer3Column = "Timer3";
        internal const string Timer4Column = "Timer4";
        internal const string Timer5Column = "Timer5";
        internal const string Timer6Column = "Timer6";
        internal const string Timer7Column = "Timer7";
        internal const string Timer8Column = "Timer8";
        internal const string Timer9Column = "Timer9";
        internal const string MovajahDelayColumn = "MovajahDelay";
        /// <summary>
        /// SHoz is the last data column in every template. It takes {123} in the insert and {121}
        /// in the update, where {122} and {123} then carry the Emp_No and Date keys.
        /// </summary>
        internal const string SHozColumn = "SHoz";

        #endregion


        #region Selected Columns

        /// <summary>
        /// Each fragment selects one column under an alias equal to its own name. These are
        /// independent constants, so editing one does not change CommandSelect, which spells out
        /// the same text separately.
        /// </summary>
        internal const string IdSelect = "[Id] AS Id";
        internal const string EmpNoSelect = "[Emp_No] AS Emp_No";
        internal const string DateSelect = "[Date] AS Date";
        internal const string DayAbsentStateSelect = "[DayAbsentState] AS DayAbsentState";
        internal const string ShiftNoSelect = "[Shift_No] AS Shift_No";
        internal const string MorMamSelect = "[Mor_Mam] AS Mor_Mam";
        internal const string Card1Select = "[Card1] AS Card1";
        internal const string Card2Select = "[Card2] AS Card2";
        internal const string Card3Select = "[Card3] AS Card3";
        internal const string Card4Select = "[Card4] AS Card4";
        internal const string Card5Select = "[Card5] AS Card5";
        internal const string Card6Select = "[Card6] AS Card6";
        internal const string Card7Select = "[Card7] AS Card7";
        internal const string Card8Select = "[Card8] AS Card8";
        internal const string Card9Select = "[Card9] AS Card9";
        internal const string Card10Select = "[Card10] AS Card10";
        internal const string Card11Select = "[Card11] AS Card11";
        internal const string Card12Select = "[Card12] AS Card12";
        internal const string Card13Select = "[Card13] AS Card13";
        internal const string Card14Select = "[Card14] AS Card14";
        internal const string Card15Select = "[Card15] AS Card15";
        internal const string Card16Select = "[Card16] AS Card16";
        internal const string Card17Select = "[Card17] AS Card17";
        internal const string Card18Select = "[Card18] AS Card18";
        internal const string Card19Select = "[Card19] AS Card19";
        internal const string Card20Select = "[Card20] AS Card20";
        internal const string Card21Select = "[Card21] AS Card21";
        internal const string Card22Select = "[Card22] AS Card22";
        internal const string Card23Select = "[Card23] AS Card23";
        internal const string Card24Select = "[Card24] AS Card24";
        internal const string Status1Select = "[Status1] AS Status1";
        internal const string Status2Select = "[Status2] AS Status2";
        internal const string Status3Select = "[Status3] AS Status3";
        internal const string Status4Select = "[Status4] AS Status4";
        internal const string Status5Select = "[Status5] AS Status5";
        internal const string Status6Select = "[Status6] AS Status6";
        internal const string Status7Select = "[Status7] AS Status7";
        internal const string Status8Select = "[Status8] AS Status8";
        internal const string Status9Select = "[Status9] AS Status9";
        internal const string Status10Select = "[Status10] AS Status10";
        internal const string Status11Select = "[Status11] AS Status11";
        internal const string Status12Select = "[Status12] AS Status12";
        internal const string Status13Select = "[Status13] AS Status13";
        internal const string Status14Select = "[Status14] AS Status14";
        internal const string Status15Select = "[Status15] AS Status15";
        internal const string Status16Select = "[Status16] AS Status16";
        internal const string Status17Select = "[Status17] AS Status17";
        internal const string Status18Select = "[Status18] AS Status18";
        internal const string Status19Select = "[Status19] AS Status19";
        internal const string Status20Select = "[Status20] AS Status20";
        internal const string Status21Select = "[Status21] AS Status21";
        internal const string Status22Select = "[Status22] AS Status22";
        internal const string Status23Select = "[Status23] AS Status23";
        internal const string Status24Select = "[Status24] AS Status24";
        internal const string HolidayWSelect = "[Holiday_w] AS Holiday_w";
        internal const string ShabkariSelect = "[Shabkari] AS Shabkari";
        internal const string TotalWSelect = "[Total_W] AS Total_W";
        internal const string TimeHozorSelect = "[TimeHozor] AS TimeHozor";
        internal const string SMa1Select = "[S_Ma1] AS S_Ma1";
        internal const string SMa2Select = "[S_Ma2] AS S_Ma2";
        internal const string SMa3Select = "[S_Ma3] AS S_Ma3";
        internal const string SMa4Select = "[S_Ma4] AS S_Ma4";
        internal const string SMa5Select = "[S_Ma5] AS S_Ma5";
        internal const string SMa6Select = "[S_Ma6] AS S_Ma6";
        internal const string SAbsSelect = "[S_Abs] AS S_Abs";
        internal const string SShaSelect = "[S_Sha] AS S_Sha";
        internal const string SJanSelect = "[S_Jan] AS S_Jan";
        internal const string STahsSelect = "[S_Tahs] AS S_Tahs";
        internal const string SEsteSelect = "[S_Este] AS S_Este";
        internal const string SBh1Select = "[S_Bh1] AS S_Bh1";
        internal const string SBh2Select = "[S_Bh2] AS S_Bh2";
        internal const string SBh3Select = "[S_Bh3] AS S_Bh3";
        internal const string SVarSelect = "[S_Var] AS S_Var";
        internal const string SBa1Select = "[S_Ba1] AS S_Ba1";
        internal const string SBa2Select = "[S_Ba2] AS S_Ba2";
        internal const string Ezafe1Select = "[Ezafe1] AS Ezafe1";
        internal const string Ezafe2Select = "[Ezafe2] AS Ezafe2";
        internal const string PrevEzSelect = "[Prev_Ez] AS Prev_Ez";
        internal const string PrevEz2Select = "[Prev_Ez2] AS Prev_Ez2";
        internal const string AfterEzSelect = "[After_Ez] AS After_Ez";
        internal const string AfterEz2Select = "[After_Ez2] AS After_Ez2";
        internal const string TakhirSSelect = "[Takhir_S] AS Takhir_S";
        internal const string AbsSSelect = "[Abs_S] AS Abs_S";
        internal const string DelaySelect = "[Delay] AS Delay";
        internal const string HurrySelect = "[Hurry] AS Hurry";
        internal const string AbsenceSelect = "[Absence] AS Absence";
        internal const string MilkTimeSelect = "[MilkTime] AS MilkTime";
        internal const string MilkTimeToEzafeSelect = "[MilkTimeToEzafe] AS MilkTimeToEzafe";
        internal const string DelayFloatingTimeSelect = "[DelayFloatingTime] AS DelayFloatingTime";
        internal const string HurryFloatingTimeSelect = "[HurryFloatingTime] AS HurryFloatingTime";
        internal const string IsRamezanSelect = "[IsRamezan] AS IsRamezan";
        internal const string Delay2NullSelect = "[Delay2Null] AS Delay2Null";
        internal const string Hurry2NullSelect = "[Hurry2Null] AS Hurry2Null";
        internal const string Mor2NullSelect = "[Mor2Null] AS Mor2Null";
        internal const string Ezafe2NullSelect = "[Ezafe2Null] AS Ezafe2Null";
        internal const string Abs2NullSelect = "[Abs2Null] AS Abs2Null";
        internal const string Abs2MorSelect = "[Abs2Mor] AS Abs2Mor";
        internal const string OverTypeSelect = "[OverType] AS OverType";
        internal const string OverTimeSelect = "[OverTime] AS OverTime";
        internal const string PrevTimeSelect = "[PrevTime] AS PrevTime";
        internal const string BainTimeSelect = "[BainTime] AS BainTime";
        internal const string AfterTimeSelect = "[AfterTime] AS AfterTime";
        internal const string DayHozoorSelect = "[DayHozoor] AS DayHozoor";
        internal const string NightHozoorSelect = "[NightHozoor] AS NightHozoor";
        internal const string TotalHozoorSelect = "[TotalHozoor] AS TotalHozoor";
        internal const string Counter1Select = "[Counter1] AS Counter1";
        internal const string Counter2Select = "[Counter2] AS Counter2";
        internal const string Counter3Select = "[Counter3] AS Counter3";
        internal const string Counter4Select = "[Counter4] AS Counter4";
        internal const string Counter5Select = "[Counter5] AS Counter5";
        internal const string Counter6Select = "[Counter6] AS Counter6";
        internal const string Counter7Select = "[Counter7] AS Counter7";
        internal const string Counter8Select = "[Counter8] AS Counter8";
        internal const string Counter9Select = "[Counter9] AS Counter9";
        internal const string Timer1Select = "[Timer1] AS Timer1";
        internal const string Timer2Select = "[Timer2] AS Timer2";
        internal const string Timer3Select = "[Timer3] AS Timer3";
        internal const string Timer4Select = "[Timer4] AS Timer4";
        internal const string Timer5Select = "[Timer5] AS Timer5";
        internal const string Timer6Select = "[Timer6] AS Timer6";
        internal const string Timer7Select = "[Timer7] AS Timer7";
        internal const string Timer8Select = "[Timer8] AS Timer8";
        internal const string Timer9Select = "[Timer9] AS Timer9";
        internal const string MovajahDelaySelect = "[MovajahDelay] AS MovajahDelay";
        internal const string SHozSelect = "[SHoz] AS SHoz";

        #endregion

        #region Commands


        /// <summary>
        /// Uses the same FROM, the alias dw and "WHERE 1 = 1" as CommandSelect, with {0} for the
        /// filter clause, so a count and a select filled with the same clause cover the same rows.
        /// "-- Search" is a SQL line comment: the filter text lands before it on that line and
        /// runs, and the comment ends at the string's end.
        /// </summary>
        protected const string CommandSelectCount = " SELECT\t\t COUNT(1) " +
                                                "\n\tFROM [dbo].[DailyWork] AS dw" +
                                                "\n \tWHERE  1 = 1\t\t\t" +
                                                "\n \t{0}\t-- Search\t\t\t";

        /// <summary>
        /// Selects Id plus the 124 data columns, each aliased to its own name, from DailyWork
        /// aliased dw. {0} takes a BuildFilterClause result and {1} takes ordering text. The
        /// template has no ORDER BY keyword, so {1} must supply it, for example " ORDER BY [Date]"
        /// built from a SortColumnNames value, or be empty. The newline before {1} ends the "--
        /// Search" comment; without it the ordering would be commented out.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t" +
   "\n   [Id] AS Id" +
   "\n , [Emp_No] AS Emp_No" +
   "\n , [Date] AS Date" +
   "\n , [DayAbsentState] AS DayAbsentState" +
   "\n , [Shift_No] AS Shift_No" +
   "\n , [Mor_Mam] AS Mor_Mam" +
   "\n , [Card1] AS Card1" +
   "\n , [Card2] AS Card2" +
   "\n , [Card3] AS Card3" +
   "\n , [Card4] AS Card4" +
   "\n , [Card5] AS Card5" +
   "\n , [Card6] AS Card6" +
   "\n , [Card7] AS Card7" +
   "\n , [Card8] AS Card8" +
   "\n , [Card9] AS Card9" +
   "\n , [Card10] AS Card10" +
   "\n , [Card11] AS Card11" +
   "\n , [Card12] AS Card12" +
   "\n , [Card13] AS Card13" +
   "\n , [Card14] AS Card14" +
   "\n , [Card15] AS Card15" +
   "\n , [Card16] AS Card16" +
   "\n , [Card17] AS Card17" +
   "\n , [Card18] AS Card18" +
   "\n , [Card19] AS Card19" +
   "\n , [Card20] AS Card20" +
   "\n , [Card21] AS Card21" +
   "\n , [Card22] AS Card22" +
   "\n , [Card23] AS Card23" +
   "\n , [Card24] AS Card24" +
   "\n , [Status1] AS Status1" +
   "\n , [Status2] AS Status2" +
   "\n , [Status3] AS Status3" +
   "\n , [Status4] AS Status4" +
   "\n , [Status5] AS Status5" +
   "\n , [Status6] AS Status6" +
   "\n , [Status7] AS Status7" +
   "\n , [Status8] AS Status8" +
   "\n , [Status9] AS Status9" +
   "\n , [Status10] AS Status10" +
   "\n , [Status11] AS Status11" +
   "\n , [Status12] AS Status12" +
   "\n , [Status13] AS Status13" +
   "\n , [Status14] AS Status14" +
   "\n , [Status15] AS Status15" +
   "\n , [Status16] AS Status16" +
   "\n , [Status17] AS Status17" +
   "\n , [Status18] AS Status18" +
   "\n , [Status19] AS Status19" +
   "\n , [Status20] AS Status20" +
   "\n , [Status21] AS Status21" +
   "\n , [Status22] AS Status22" +
   "\n , [Status23] AS Status23" +
   "\n , [Status24] AS Status24" +
   "\n , [Holiday_w] AS Holiday_w" +
   "\n , [Shabkari] AS Shabkari" +
   "\n , [Total_W] AS Total_W" +
   "\n , [TimeHozor] AS TimeHozor" +
   "\n , [S_Ma1] AS S_Ma1" +
   "\n , [S_Ma2] AS S_Ma2" +
   "\n , [S_Ma3] AS S_Ma3" +
   "\n , [S_Ma4] AS S_Ma4" +
   "\n , [S_Ma5] AS S_Ma5" +
   "\n , [S_Ma6] AS S_Ma6" +
   "\n , [S_Abs] AS S_Abs" +
   "\n , [S_Sha] AS S_Sha" +
   "\n , [S_Jan] AS S_Jan" +
   "\n , [S_Tahs] AS S_Tahs" +
   "\n , [S_Este] AS S_Este" +
   "\n , [S_Bh1] AS S_Bh1" +
   "\n , [S_Bh2] AS S_Bh2" +
   "\n , [S_Bh3] AS S_Bh3" +
   "\n , [S_Var] AS S_Var" +
   "\n , [S_Ba1] AS S_Ba1" +
   "\n , [S_Ba2] AS S_Ba2" +
   "\n , [Ezafe1] AS Ezafe1" +
   "\n , [Ezafe2] AS Ezafe2" +
   "\n , [Prev_Ez] AS Prev_Ez" +
   "\n , [Prev_Ez2] AS Prev_Ez2" +
   "\n , [After_Ez] AS After_Ez" +
   "\n , [After_Ez2] AS After_Ez2" +
   "\n , [Takhir_S] AS Takhir_S" +
   "\n , [Abs_S] AS Abs_S" +
   "\n , [Delay] AS Delay" +
   "\n , [Hurry] AS Hurry" +
   "\n , [Absence] AS Absence" +
   "\n , [MilkTime] AS MilkTime" +
   "\n , [MilkTimeToEzafe] AS MilkTimeToEzafe" +
   "\n , [DelayFloatingTime] AS DelayFloatingTime" +
   "\n , [HurryFloatingTime] AS HurryFloatingTime" +
   "\n , [IsRamezan] AS IsRamezan" +
   "\n , [Delay2Null] AS Delay2Null" +
   "\n , [Hurry2Null] AS Hurry2Null" +
   "\n , [Mor2Null] AS Mor2Null" +
   "\n , [Ezafe2Null] AS Ezafe2Null" +
   "\n , [Abs2Null] AS Abs2Null" +
   "\n , [Abs2Mor] AS Abs2Mor" +
   "\n , [OverType] AS OverType" +
   "\n , [OverTime] AS OverTime" +
   "\n , [PrevTime] AS PrevTime" +
   "\n , [BainTime] AS BainTime" +
   "\n , [AfterTime] AS AfterTime" +
   "\n , [DayHozoor] AS DayHozoor" +
   "\n , [NightHozoor] AS NightHozoor" +
   "\n , [TotalHozoor] AS TotalHozoor" +
   "\n , [Counter1] AS Counter1" +
   "\n , [Counter2] AS Counter2" +
   "\n , [Counter3] AS Counter3" +
   "\n , [Counter4] AS Counter4" +
   "\n , [Counter5] AS Counter5" +
   "\n , [Counter6] AS Counter6" +
   "\n , [Counter7] AS Counter7" +
   "\n , [Counter8] AS Counter8" +
   "\n , [Counter9] AS Counter9" +
   "\n , [Timer1] AS Timer1" +
   "\n , [Timer2] AS Timer2" +
   "\n , [Timer3] AS Timer3" +
   "\n , [Timer4] AS Timer4" +
   "\n , [Timer5] AS Timer5" +
   "\n , [Timer6] AS Timer6" +
   "\n , [Timer7] AS Timer7" +
   "\n , [Timer8] AS Timer8" +
   "\n , [Timer9] AS Timer9" +
   "\n , [MovajahDelay] AS MovajahDelay" +
   "\n , [SHoz] AS SHoz" +
                                    "\n \tFROM [dbo].[DailyWork] AS dw" +
                                    "\n \tWHERE  1 = 1\t\t\t" +
                                    "\n \t{0}\t-- Search\t\t\t" +
                                    "\n  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Inserts one row with every data column except Id, taking 124 positional values, {0} to
        /// {123}, in column order with Emp_No first and Date second. Arguments are pasted in as
        /// text, so each must already be valid SQL, such as a number, NULL, a quoted string or a
        /// parameter name. Each value is followed by a "--" comment naming its column and type, and
        /// the newline opening the next line ends that comment; dropping one would comment out the
        /// values after it.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[DailyWork]" +
    "\n (" +
    "\n   [Emp_No]" +
    "\n , [Date]" +
    "\n , [DayAbsentState]" +
    "\n , [Shift_No]" +
    "\n , [Mor_Mam]" +
    "\n , [Card1]" +
    "\n , [Card2]" +
    "\n , [Card3]" +
    "\n , [Card4]" +
    "\n , [Card5]" +
    "\n , [Card6]" +
    "\n , [Card7]" +
    "\n , [Card8]" +
    "\n , [Card9]" +
    "\n , [Card10]" +
    "\n , [Card11]" +
    "\n , [Card12]" +
    "\n , [Card13]" +
    "\n , [Card14]" +
    "\n , [Card15]" +
    "\n , [Card16]" +
    "\n , [Card17]" +
    "\n , [Card18]" +
    "\n , [Card19]" +
    "\n , [Card20]" +
    "\n , [Card21]" +
    "\n , [Card22]" +
    "\n , [Card23]" +
    "\n , [Card24]" +
    "\n , [Status1]" +
    "\n , [Status2]" +
    "\n , [Status3]" +
    "\n , [Status4]" +
    "\n , [Status5]" +
    "\n , [Status6]" +
    "\n , [Status7]" +
    "\n , [Status8]" +
    "\n , [Status9]" +
    "\n , [Status10]" +
    "\n , [Status11]" +
    "\n , [Status12]" +
    "\n , [Status13]" +
    "\n , [Status14]" +
    "\n , [Status15]" +
    "\n , [Status16]" +
    "\n , [Status17]" +
    "\n , [Status18]" +
    "\n , [Status19]" +
    "\n , [Status20]" +
    "\n , [Status21]" +
    "\n , [Status22]" +
    "\n , [Status23]" +
    "\n , [Status24]" +
    "\n , [Holiday_w]" +
    "\n , [Shabkari]" +
    "\n , [Total_W]" +
    "\n , [TimeHozor]" +
    "\n , [S_Ma1]" +
    "\n , [S_Ma2]" +
    "\n , [S_Ma3]" +
    "\n , [S_Ma4]" +
    "\n , [S_Ma5]" +
    "\n , [S_Ma6]" +
    "\n , [S_Abs]" +
    "\n , [S_Sha]" +
    "\n , [S_Jan]" +
    "\n , [S_Tahs]" +
    "\n , [S_Este]" +
    "\n , [S_Bh1]" +
    "\n , [S_Bh2]" +
    "\n , [S_Bh3]" +
    "\n , [S_Var]" +
    "\n , [S_Ba1]" +
    "\n , [S_Ba2]" +
    "\n , [Ezafe1]" +
    "\n , [Ezafe2]" +
    "\n , [Prev_Ez]" +
    "\n , [Prev_Ez2]" +
    "\n , [After_Ez]" +
    "\n , [After_Ez2]" +
    "\n , [Takhir_S]" +
    "\n , [Abs_S]" +
    "\n , [Delay]" +
    "\n , [Hurry]" +
    "\n , [Absence]" +
    "\n , [MilkTime]" +
    "\n , [MilkTimeToEzafe]" +
    "\n , [DelayFloatingTime]" +
    "\n , [HurryFloatingTime]" +
    "\n , [IsRamezan]" +
    "\n , [Delay2Null]" +
    "\n , [Hurry2Null]" +
    "\n , [Mor2Null]" +
    "\n , [Ezafe2Null]" +
    "\n , [Abs2Null]" +
    "\n , [Abs2Mor]" +
    "\n , [OverType]" +
    "\n , [OverTime]" +
    "\n , [PrevTime]" +
    "\n , [BainTime]" +
    "\n , [AfterTime]" +
    "\n , [DayHozoor]" +
    "\n , [NightHozoor]" +
    "\n , [TotalHozoor]" +
    "\n , [Counter1]" +
    "\n , [Counter2]" +
    "\n , [Counter3]" +
    "\n , [Counter4]" +
    "\n , [Counter5]" +
    "\n , [Counter6]" +
    "\n , [Counter7]" +
    "\n , [Counter8]" +
    "\n , [Counter9]" +
    "\n , [Timer1]" +
    "\n , [Timer2]" +
    "\n , [Timer3]" +
    "\n , [Timer4]" +
    "\n , [Timer5]" +
    "\n , [Timer6]" +
    "\n , [Timer7]" +
    "\n , [Timer8]" +
    "\n , [Timer9]" +
    "\n , [MovajahDelay]" +
    "\n , [SHoz]" +
    "\n)\t\t" +
    "\n VALUES\t" +
    "\n\t  ({0} -- <Emp_No, int,>" +
    "\n\t  ,{1} -- <Date, int,>\t" +
    "\n\t  ,{2} -- <DayAbsentState, int,>" +
    "\n\t  ,{3} -- <Shift_No, smallint,>\t" +
    "\n\t  ,{4} -- <Mor_Mam, smallint,>\t" +
    "\n\t  ,{5} -- <Card1, int,>\t" +
    "\n\t  ,{6} -- <Card2, int,>\t" +
    "\n\t  ,{7} -- <Card3, int,>\t" +
    "\n\t  ,{8} -- <Card4, int,>\t" +
    "\n\t  ,{9} -- <Card5, int,>\t" +
    "\n\t  ,{10} -- <Card6, int,>\t" +
    "\n\t  ,{11} -- <Card7, int,>\t" +
    "\n\t  ,{12} -- <Card8, int,>\t" +
    "\n\t  ,{13} -- <Card9, int,>\t" +
    "\n\t  ,{14} -- <Card10, int,>\t" +
    "\n\t  ,{15} -- <Card11, int,>\t" +
    "\n\t  ,{16} -- <Card12, int,>\t" +
    "\n\t  ,{17} -- <Card13, int,>\t" +
    "\n\t  ,{18} -- <Card14, int,>\t" +
    "\n\t  ,{19} -- <Card15, int,>\t" +
    "\n\t  ,{20} -- <Card16, int,>\t" +
    "\n\t  ,{21} -- <Card17, int,>\t" +
    "\n\t  ,{22} -- <Card18, int,>\t" +
    "\n\t  ,{23} -- <Card19, int,>\t" +
    "\n\t  ,{24} -- <Card20, int,>\t" +
    "\n\t  ,{25} -- <Card21, int,>\t" +
    "\n\t  ,{26} -- <Card22, int,>\t" +
    "\n\t  ,{27} -- <Card23, int,>\t" +
    "\n\t  ,{28} -- <Card24, int,>\t" +
    "\n\t  ,{29} -- <Status1, smallint,>\t" +
    "\n\t  ,{30} -- <Status2, smallint,>\t" +
    "\n\t  ,{31} -- <Status3, smallint,>\t" +
    "\n\t  ,{32} -- <Status4, smallint,>\t" +
    "\n\t  ,{33} -- <Status5, smallint,>\t" +
    "\n\t  ,{34} -- <Status6, smallint,>\t" +
    "\n\t  ,{35} -- <Status7, smallint,>\t" +
    "\n\t  ,{36} -- <Status8, smallint,>\t" +
    "\n\t  ,{37} -- <Status9, smallint,>\t" +
    "\n\t  ,{38} -- <Status10, smallint,>" +
    "\n\t  ,{39} -- <Status11, smallint,>" +
    "\n\t  ,{40} -- <Status12, smallint,>" +
    "\n\t  ,{41} -- <Status13, smallint,>" +
    "\n\t  ,{42} -- <Status14, smallint,>" +
    "\n\t  ,{43} -- <Status15, smallint,>" +
    "\n\t  ,{44} -- <Status16, smallint,>" +
    "\n\t  ,{45} -- <Status17, smallint,>" +
    "\n\t  ,{46} -- <Status18, smallint,>" +
    "\n\t  ,{47} -- <Status19, smallint,>" +
    "\n\t  ,{48} -- <Status20, smallint,>" +
    "\n\t  ,{49} -- <Status21, smallint,>" +
    "\n\t  ,{50} -- <Status22, smallint,>" +
    "\n\t  ,{51} -- <Status23, smallint,>" +
    "\n\t  ,{52} -- <Status24, smallint,>" +
    "\n\t  ,{53} -- <Holiday_w, int,>" +
    "\n\t  ,{54} -- <Shabkari, int,>\t" +
    "\n\t  ,{55} -- <Total_W, int,>\t" +
    "\n\t  ,{56} -- <TimeHozor, int,>" +
    "\n\t  ,{57} -- <S_Ma1, int,>\t" +
    "\n\t  ,{58} -- <S_Ma2, int,>\t" +
    "\n\t  ,{59} -- <S_Ma3, int,>\t" +
    "\n\t  ,{60} -- <S_Ma4, int,>\t" +
    "\n\t  ,{61} -- <S_Ma5, int,>\t" +
    "\n\t  ,{62} -- <S_Ma6, int,>\t" +
    "\n\t  ,{63} -- <S_Abs, int,>\t" +
    "\n\t  ,{64} -- <S_Sha, int,>\t" +
    "\n\t  ,{65} -- <S_Jan, int,>\t" +
    "\n\t  ,{66} -- <S_Tahs, int,>\t" +
    "\n\t  ,{67} -- <S_Este, int,>\t" +
    "\n\t  ,{68} -- <S_Bh1, int,>\t" +
    "\n\t  ,{69} -- <S_Bh2, int,>\t" +
    "\n\t  ,{70} -- <S_Bh3, int,>\t" +
    "\n\t  ,{71} -- <S_Var, int,>\t" +
    "\n\t  ,{72} -- <S_Ba1, int,>\t" +
    "\n\t  ,{73} -- <S_Ba2, int,>\t" +
    "\n\t  ,{74} -- <Ezafe1, int,>\t" +
    "\n\t  ,{75} -- <Ezafe2, int,>\t" +
    "\n\t  ,{76} -- <Prev_Ez, int,>\t" +
    "\n\t  ,{77} -- <Prev_Ez2, int,>\t" +
    "\n\t  ,{78} -- <After_Ez, int,>\t" +
    "\n\t  ,{79} -- <After_Ez2, int,>" +
    "\n\t  ,{80} -- <Takhir_S, int,>\t" +
    "\n\t  ,{81} -- <Abs_S, int,>\t" +
    "\n\t  ,{82} -- <Delay, int,>\t" +
    "\n\t  ,{83} -- <Hurry, int,>\t" +
    "\n\t  ,{84} -- <Absence, int,>\t" +
    "\n\t  ,{85} -- <MilkTime, int,>\t" +
    "\n\t  ,{86} -- <MilkTimeToEzafe, int,>\t\t" +
    "\n\t  ,{87} -- <DelayFloatingTime, int,>\t" +
    "\n\t  ,{88} -- <HurryFloatingTime, int,>\t" +
    "\n\t  ,{89} -- <IsRamezan, bit,>\t" +
    "\n\t  ,{90} -- <Delay2Null, bit,>\t" +
    "\n\t  ,{91} -- <Hurry2Null, bit,>\t" +
    "\n\t  ,{92} -- <Mor2Null, bit,>\t\t" +
    "\n\t  ,{93} -- <Ezafe2Null, bit,>\t" +
    "\n\t  ,{94} -- <Abs2Null, bit,>\t\t" +
    "\n\t  ,{95} -- <Abs2Mor, int,>\t\t" +
    "\n\t  ,{96} -- <OverType, smallint,>" +
    "\n\t  ,{97} -- <OverTime, int,>\t\t" +
    "\n\t  ,{98} -- <PrevTime, int,>\t\t" +
    "\n\t  ,{99} -- <BainTime, int,>\t\t" +
    "\n\t  ,{100} -- <AfterTime, int,>\t" +
    "\n\t  ,{101} -- <DayHozoor, int,>\t" +
    "\n\t  ,{102} -- <NightHozoor, int,>\t" +
    "\n\t  ,{103} -- <TotalHozoor, int,>\t" +
    "\n\t  ,{104} -- <Counter1, int,>" +
    "\n\t  ,{105} -- <Counter2, int,>" +
    "\n\t  ,{106} -- <Counter3, int,>" +
    "\n\t  ,{107} -- <Counter4, int,>" +
    "\n\t  ,{108} -- <Counter5, int,>" +
    "\n\t  ,{109} -- <Counter6, int,>" +
    "\n\t  ,{110} -- <Counter7, int,>" +
    "\n\t  ,{111} -- <Counter8, int,>" +
    "\n\t  ,{112} -- <Counter9, int,>" +
    "\n\t  ,{113} -- <Timer1, int,>\t" +
    "\n\t  ,{114} -- <Timer2, int,>\t" +
    "\n\t  ,{115} -- <Timer3, int,>\t" +
    "\n\t  ,{116} -- <Timer4, int,>\t" +
    "\n\t  ,{117} -- <Timer5, int,>\t" +
    "\n\t  ,{118} -- <Timer6, int,>\t" +
    "\n\t  ,{119} -- <Timer7, int,>\t" +
    "\n\t  ,{120} -- <Timer8, int,>\t" +
    "\n\t  ,{121} -- <Timer9, int,>\t" +
    "\n\t  ,{122} -- <MovajahDelay, int,>\t" +
    "\n\t  ,{123} -- <SHoz, int,>\t" +
    "\n\t  )\t;\t\t\t\t\t\t";

        /// <summary>
        /// Overwrites the 122 non-key data columns of rows whose Emp_No equals {122} and Date
        /// equals {123}; [Id], [Emp_No] and [Date] are never assigned. Because the keys sit at the
        /// end here but at the front of the insert, the same argument list cannot serve both
        /// templates. If no row matches, nothing changes; if several match, all of them are
        /// overwritten.
        /// </summary>
        protected const string CommandUpdate = "\tUPDATE \t\t[dbo].[DailyWork] SET " +
    "\n   [DayAbsentState] = \t{0} " +
    "\n , [Shift_No] = {1} " +
    "\n , [Mor_Mam] = \t{2} " +
    "\n , [Card1] = \t{3} " +
    "\n , [Card2] = \t{4} " +
    "\n , [Card3] = \t{5} " +
    "\n , [Card4] = \t{6} " +
    "\n , [Card5] = \t{7} " +
    "\n , [Card6] = \t{8}" +
    "\n , [Card7] = \t{9}" +
    "\n , [Card8] = \t{10}" +
    "\n , [Card9] = \t{11}" +
    "\n , [Card10] = \t{12}" +
    "\n , [Card11] = \t{13}" +
    "\n , [Card12] = \t{14}" +
    "\n , [Card13] = \t{15}" +
    "\n , [Card14] = \t{16}" +
    "\n , [Card15] = \t{17}" +
    "\n , [Card16] = \t{18}" +
    "\n , [Card17] = \t{19}" +
    "\n , [Card18] = \t{20}" +
    "\n , [Card19] = \t{21}" +
    "\n , [Card20] = \t{22}" +
    "\n , [Card21] = \t{23}" +
    "\n , [Card22] = \t{24}" +
    "\n , [Card23] = \t{25}" +
    "\n , [Card24] = \t{26}" +
    "\n , [Status1] = {27}" +
    "\n , [Status2] = {28}" +
    "\n , [Status3] = {29}" +
    "\n , [Status4] = {30}" +
    "\n , [Status5] = {31}" +
    "\n , [Status6] = {32}" +
    "\n , [Status7] = {33}" +
    "\n , [Status8] = {34}" +
    "\n , [Status9] = {35}" +
    "\n , [Status10] = {36}" +
    "\n , [Status11] = {37}" +
    "\n , [Status12] = {38}" +
    "\n , [Status13] = {39}" +
    "\n , [Status14] = {40}" +
    "\n , [Status15] = {41}" +
    "\n , [Status16] = {42}" +
    "\n , [Status17] = {43}" +
    "\n , [Status18] = {44}" +
    "\n , [Status19] = {45}" +
    "\n , [Status20] = {46}" +
    "\n , [Status21] = {47}" +
    "\n , [Status22] = {48}" +
    "\n , [Status23] = {49}" +
    "\n , [Status24] = {50}" +
    "\n , [Holiday_w] ={51}" +
    "\n , [Shabkari] = {52}" +
    "\n , [Total_W] =  {53}" +
    "\n , [TimeHozor] ={54}" +
    "\n , [S_Ma1] = {55}" +
    "\n , [S_Ma2] = {56}" +
    "\n , [S_Ma3] = {57}" +
    "\n , [S_Ma4] = {58}" +
    "\n , [S_Ma5] = {59}" +
    "\n , [S_Ma6] = {60}" +
    "\n , [S_Abs] = {61}" +
    "\n , [S_Sha] = {62}" +
    "\n , [S_Jan] = {63}" +
    "\n , [S_Tahs] = {64}" +
    "\n , [S_Este] = {65}" +
    "\n , [S_Bh1] = {66}" +
    "\n , [S_Bh2] = {67}" +
    "\n , [S_Bh3] = {68}" +
    "\n , [S_Var] = {69}" +
    "\n , [S_Ba1] = {70}" +
    "\n , [S_Ba2] = {71}" +
    "\n , [Ezafe1] = {72}" +
    "\n , [Ezafe2] = {73}" +
    "\n , [Prev_Ez] =\t{74}" +
    "\n , [Prev_Ez2] = {75}" +
    "\n , [After_Ez] = {76}" +
    "\n , [After_Ez2] ={77}" +
    "\n , [Takhir_S] = {78}" +
    "\n , [Abs_S] = {79}" +
    "\n , [Delay] = {80}" +
    "\n , [Hurry] = {81}" +
    "\n , [Absence] =\t{82}" +
    "\n , [MilkTime] = {83}" +
    "\n , [MilkTimeToEzafe] =\t{84}" +
    "\n , [DelayFloatingTime] ={85}" +
    "\n , [HurryFloatingTime] ={86}" +
    "\n , [IsRamezan] = {87}" +
    "\n , [Delay2Null] = {88}" +
    "\n , [Hurry2Null] = {89}" +
    "\n , [Mor2Null] = {90}" +
    "\n , [Ezafe2Null] = {91}" +
    "\n , [Abs2Null] = {92}" +
    "\n , [Abs2Mor] = {93}" +
    "\n , [OverType] = {94}" +
    "\n , [OverTime] = {95}" +
    "\n , [PrevTime] = {96}" +
    "\n , [BainTime] = {97}" +
    "\n , [AfterTime] = {98}" +
    "\n , [DayHozoor] = {99}" +
    "\n , [NightHozoor] =\t{100}" +
    "\n , [TotalHozoor] =\t{101}" +
    "\n , [Counter1] = {102}" +
    "\n , [Counter2] = {103}" +
    "\n , [Counter3] = {104}" +
    "\n , [Counter4] = {105}" +
    "\n , [Counter5] = {106}" +
    "\n , [Counter6] = {107}" +
    "\n , [Counter7] = {108}" +
    "\n , [Counter8] = {109}" +
    "\n , [Counter9] = {110}" +
    "\n , [Timer1] = {111}" +
    "\n , [Timer2] = {112}" +
    "\n , [Timer3] = {113}" +
    "\n , [Timer4] = {114}" +
    "\n , [Timer5] = {115}" +
    "\n , [Timer6] = {116}" +
    "\n , [Timer7] = {117}" +
    "\n , [Timer8] = {118}" +
    "\n , [Timer9] = {119}" +
    "\n , [MovajahDelay] = {120}" +
    "\n , [SHoz] = {121}" +
    "\n  WHERE [Emp_No] = {122} " +
    "\n\t\tAND [Date] = {123} ";

        #endregion

        #region Procedures

        /// <summary>
        /// Names a stored procedure to be invoked by name. Unlike the templates above, it has no
        /// placeholders to fill.
        /// </summary>
        internal const string SelectByKeyProcedureName = "dalnoro_dw_SelectByKey";

        #endregion
    }
}
