/*
 * Reads and updates monthly GrpShift rows, keyed by group number, year and month, with one column
 * per day of the month. All SQL runs through Dapper on the Entity Framework context's connection.
 * Two searches return every row whose month falls in a Persian year-and-month interval for the
 * given groups. The first reads the columns as they are named in the table. The second reads
 * columns named with a GrpShift_ prefix, then renames and recodes them into the same shape. The
 * update writes one status value into the day column of a date for several groups at once. The
 * entity hooks defer to the base for add and update, and reject a null entity on remove.
 */
using Dapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.EntityFrameworkBase;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class GrpShiftBusinessObject : BaseBusinessObject<GrpShift, int>
    {
        /// <summary>
        /// The context is passed to the base class. The methods below read its Database connection
        /// and its command timeout.
        /// </summary>
        public GrpShiftBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        /// <summary>
        /// Tells the base class that the identifier column of GrpShift is named Id.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        /// <summary>
        /// Adds no checks of its own before an insert and only calls the base hook.
        /// </summary>
        protected override void BeforeAddOrInsert(GrpShift entity)
        {
            base.BeforeAddOrInsert(entity);
        }

        /// <summary>
        /// Adds no checks of its own before an update and only calls the base hook.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(GrpShift entity)
        {
            base.BeforeUpdateOrSaveChanges(entity);
        }

        /// <summary>
        /// Unlike the other two hooks, this one does not call the base method. A null entity throws
        /// the exception built from OperationResultStatus.EntityNotFound, and any non-null entity
        /// passes with no further checks.
        /// </summary>
        protected override void BeforeRemoveOrDelete(GrpShift entity)
        {
            if (entity == null)
            {
                throw UtilityMethods.CreateOperationResultException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.EntityNotFound);
            }
        }

        /// <summary>
        /// Returns, as a list, every GrpShift row whose group number is in groupNumbers and whose
        /// year and month lie inclusively between those of the two dates. The day parts of the
        /// dates are ignored. For example, groups 2 and 5 from 1402/12/10 to 1403/01/03 return the
        /// 1402/12 and 1403/01 rows of each group. groupNumbers must hold at least one entry,
        /// because an empty list gives an empty IN list that SQL Server rejects. The query has no
        /// ORDER BY, so rows come back in whatever order the server produces.
        /// </summary>
        public List<GrpShift> SearchInGrpShiftInIntervalWithDapper(List<short> groupNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // The query runs on the connection that the Entity Framework context already holds, so
            // it uses the same database. The connection stays with the context and is not disposed
            // here.
            var con = this.Context.Database.Connection as System.Data.SqlClient.SqlConnection;
            {
                // gs.* returns the columns under their table names, such as Grp_No, Year and
                // Month. The year*100+month key makes the comparison work across a year boundary:
                // 1402/12 becomes 140212 and sorts before 1403/01, which becomes 140301.
                string sql = @"SELECT gs.*
                               FROM   GrpShift gs
                               WHERE  (gs.[Year] * 100) + gs.[Month] BETWEEN (@StartYear * 100) + @StartMonth AND (@EndYear * 100) + @EndMonth
                                      AND gs.Grp_No IN ({0})";
                // The shorts are formatted into the text of the IN list. Groups 4 and 9 give
                // gs.Grp_No IN (4,9).
                sql = string.Format(sql, string.Join(",", groupNumbers));
                // Dapper maps the returned columns onto GrpShift by name. Passing true buffers the
                // whole result before the method returns. The timeout is taken from the
                // Entity Framework context so that both paths behave the same.
                return con.Query<GrpShift>(sql, new
                {
                    StartYear = startDatePersian.Year,
                    StartMonth = startDatePersian.Month,
                    EndYear = endDatePersian.Year,
                    EndMonth = endDatePersian.Month
                },
                null, true, this.Context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// Applies the same group and month-interval filter as the search above, but reads columns
        /// named GrpShift_GrpNo, GrpShift_Year, GrpShift_Month, GrpShift_Day1 to GrpShift_Day31 and
        /// GrpShift_DaysNo. It returns GrpShift objects in the shape the other queries use, with
        /// the day codes 50, 51 and 52 replaced. The same rules apply as for the plain search: the
        /// day parts of the dates are ignored and at least one group is needed.
        /// </summary>
        public List<GrpShift> SearchInZaltaVelGrpShiftInIntervalWithDapper(List<short> groupNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // The cast needs the context to run on SQL Server; for any other connection type it
            // yields null.
            var con = this.Context.Database.Connection as System.Data.SqlClient.SqlConnection;
            {
                // Each alias renames a prefixed column to the name that the other queries in this
                // class use for GrpShift (Grp_No, Year, Month, D1 to D31), plus Days. Dapper
                // matches column names to members regardless of case, so YEAR and MONTH fill the
                // same members as Year and Month. In each of the 31 day columns the CASE maps 50
                // to 501, 51 to 503 and 52 to 502, and passes every other value through unchanged.
                // A GrpShift_Day4 of 51 returns D4 = 503, and one of 7 returns 7. Any change to
                // this mapping must be repeated in all 31 CASE blocks to keep the days consistent.
                string sql = @"SELECT [GrpShift_GrpNo]   AS Grp_No,
                                                                        [GrpShift_Year]    AS YEAR,
                                                                        [GrpShift_Month]   AS MONTH,
                                                                        CASE GrpShift_Day1
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day1
                                                                        END                AS D1,
                                                                        CASE GrpShift_Day2
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day2
                                                                        END                AS D2,
                                                                        CASE GrpShift_Day3
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day3
                                                                        END                AS D3,
                                                                        CASE GrpShift_Day4
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day4
                                                                        END                AS D4,
                                                                        CASE GrpShift_Day5
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day5
                                                                        END                AS D5,
                                                                        CASE GrpShift_Day6
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day6
                                                                        END                AS D6,
                                                                        CASE GrpShift_Day7
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day7
                                                                        END                AS D7,
                                                                        CASE GrpShift_Day8
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day8
                                                                        END                AS D8,
                                                                        CASE GrpShift_Day9
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day9
                                                                        END                AS D9,
                                                                        CASE GrpShift_Day10
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day10
                                                                        END                AS D10,
                                                                        CASE GrpShift_Day11
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day11
                                                                        END                AS D11,
                                                                        CASE GrpShift_Day12
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day12
                                                                        END                AS D12,
                                                                        CASE GrpShift_Day13
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day13
                                                                        END                AS D13,
                                                                        CASE GrpShift_Day14
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day14
                                                                        END                AS D14,
                                                                        CASE GrpShift_Day15
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day15
                                                                        END                AS D15,
                                                                        CASE GrpShift_Day16
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day16
                                                                        END                AS D16,
                                                                        CASE GrpShift_Day17
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day17
                                                                        END                AS D17,
                                                                        CASE GrpShift_Day18
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day18
                                                                        END                AS D18,
                                                                        CASE GrpShift_Day19
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day19
                                                                        END                AS D19,
                                                                        CASE GrpShift_Day20
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day20
                                                                        END                AS D20,
                                                                        CASE GrpShift_Day21
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day21
                                                                        END                AS D21,
                                                                        CASE GrpShift_Day22
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day22
                                                                        END                AS D22,
                                                                        CASE GrpShift_Day23
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day23
                                                                        END                AS D23,
                                                                        CASE GrpShift_Day24
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day24
                                                                        END                AS D24,
                                                                        CASE GrpShift_Day25
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day25
                                                                        END                AS D25,
                                                                        CASE GrpShift_Day26
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day26
                                                                        END                AS D26,
                                                                        CASE GrpShift_Day27
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day27
                                                                        END                AS D27,
                                                                        CASE GrpShift_Day28
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day28
                                                                        END                AS D28,
                                                                        CASE GrpShift_Day29
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day29
                                                                        END                AS D29,
                                                                        CASE GrpShift_Day30
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day30
                                                                        END                AS D30,
                                                                        CASE GrpShift_Day31
                                                                             WHEN 50 THEN 501
                                                                             WHEN 51 THEN 503
                                                                             WHEN 52 THEN 502
                                                                             ELSE GrpShift_Day31
                                                                        END                AS D31,
                                                                        [GrpShift_DaysNo]  AS Days
                                                                 FROM   [GrpShift]
                                                                 WHERE  (GrpShift_Year * 100) + GrpShift_Month BETWEEN (@StartYear * 100) + @StartMonth AND (@EndYear * 100) + @EndMonth
                                                                        AND GrpShift_GrpNo IN ({0})";
                // The group list filters on GrpShift_GrpNo, the prefixed column and not its alias,
                // because a WHERE clause cannot see SELECT aliases. The year and month bounds
                // likewise compare the raw prefixed columns.
                sql = string.Format(sql, string.Join(",", groupNumbers));
                // A month shorter than 31 days still returns all 31 D columns. The later day
                // columns carry whatever the table stores, recoded in the same way.
                return con.Query<GrpShift>(sql, new
                {
                    StartYear = startDatePersian.Year,
                    StartMonth = startDatePersian.Month,
                    EndYear = endDatePersian.Year,
                    EndMonth = endDatePersian.Month
                },
                null, true, this.Context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// Sets one day's status for several groups in a single statement and returns the number of
        /// rows changed. Only rows for exactly the year and month of datePersian are touched, and
        /// the day of the date picks the column. Groups with no row for that month are skipped
        /// without error, so the count can differ from groupNumbers.Count. Example: groups 3 and 8
        /// with date 1402/07/15 and a status whose value is 2 set D15 = 2 in their 1402/07 rows,
        /// and return 2 if both rows exist.
        /// </summary>
        public int UpdateGrpShiftForSpecificDate(List<short> groupNumbers, PersianDateTime datePersian, global::Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration dayStatus)
        {
            // The column name is built from the day number, so day 15 gives D15. Persian days run
            // from 1 to 31, the same range as the D1 to D31 columns that the prefixed search
            // returns.
            var columnName = "D";
            var columnDay = datePersian.Day;
            var columnNameToChange = columnName + columnDay;
            // As in the searches, the context's connection is used directly and must be a
            // SqlConnection; any other type yields null here.
            var con = this.Context.Database.Connection as System.Data.SqlClient.SqlConnection;
            {
                // Groups 3 and 8 give "3,8". An empty list leaves Grp_No IN (), which the server
                // rejects, so at least one group is required.
                string grpNumbersCommaSeperated = string.Join(",", groupNumbers);
                // The column name cannot be sent as a parameter, so it goes into the text through
                // {1}. The UPDATE and the SELECT run as one batch. SELECT @@ROWCOUNT must come
                // directly after the UPDATE, because any statement placed between them would reset
                // the count it reads.
                var sql = @"UPDATE GrpShift
                                                           SET    {1} = @ColumnValue
                                                           WHERE  Grp_No IN ({0})
                                                                  AND [Year] = @Year
                                                                  AND [Month] = @Month;
                                                           
                                                           SELECT @@ROWCOUNT;";
                // {0} receives the group list and {1} the column name, so the order of the Format
                // arguments must match these placeholders.
                sql = string.Format(sql, grpNumbersCommaSeperated, columnNameToChange);
                // QueryFirst reads the single value that SELECT @@ROWCOUNT returns. The status
                // enum is sent as its int value, so the day column stores the number, not the
                // name.
                return con.QueryFirst<int>(sql, new
                {
                    ColumnValue = (int)dayStatus,
                    Year = datePersian.Year,
                    Month = datePersian.Month
                },
                null, this.Context.Database.CommandTimeout);
            }
        }
    }
}
