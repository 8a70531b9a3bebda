/*
 * Reads rows of the Calen table for a range of whole months through Dapper rather than through the
 * entity context, and returns them as Calen objects. The constructor hands the entity context to
 * BaseBusinessObject. Each search takes that context's connection string and command timeout and
 * opens its own SqlConnection. The SQL constant shapes the rows on the server. It casts year,
 * month and Days to INT and recodes the values 1, 2 and 3 in each of the columns D1 to D31. It
 * sets to 0 any column past the row's Days count and puts BranchCode 1 on every row.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Data;
using MD.PersianDateTime;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    /// <summary>
    /// Typed over Calen with an int key. The search method below builds its Calen instances from
    /// query columns with Dapper, so the entity context does not track them. Edits made to the
    /// returned objects are not saved by saving the context; they would have to be attached or
    /// written back some other way.
    /// </summary>
    public class ZaltaVelCalenBusinessObject : BaseBusinessObject<Calen, int>
    {
        /// <summary>
        /// Columns D1 to D28 each go through the same CASE: a stored 1 becomes 0, 2 becomes 500, 3
        /// becomes 502, and any other value, NULL included, passes through unchanged. For example,
        /// a stored 2 comes back as 500 and a stored 7 as 7. D29, D30 and D31 are recoded the same
        /// way only when Days is greater than 28, 29 and 30 respectively; otherwise they come back
        /// as 0 whatever is stored. With Days = 30, D29 and D30 are recoded and D31 is forced to 0.
        /// BranchCode is the literal 1, not read from the table.
        /// </summary>
        private const string SqlText_SearchInCalenInInterval = @"SELECT CAST(c.[YEAR_] AS INT)   AS [Year],
                                                               CAST(c.[MONTH_] AS INT)  AS [Month],
                                                               CAST(
                                                                   CASE c.[D1]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D1]
                                                                   END AS INT
                                                               )                        AS [D1],
                                                               CAST(
                                                                   CASE c.[D2]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D2]
                                                                   END AS INT
                                                               )                        AS [D2],
                                                               CAST(
                                                                   CASE c.[D3]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D3]
                                                                   END AS INT
                                                               )                        AS [D3],
                                                               CAST(
                                                                   CASE c.[D4]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D4]
                                                                   END AS INT
                                                               )                        AS [D4],
                                                               CAST(
                                                                   CASE c.[D5]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D5]
                                                                   END AS INT
                                                               )                        AS [D5],
                                                               CAST(
                                                                   CASE c.[D6]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D6]
                                                                   END AS INT
                                                               )                        AS [D6],
                                                               CAST(
                                                                   CASE c.[D7]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D7]
                                                                   END AS INT
                                                               )                        AS [D7],
                                                               CAST(
                                                                   CASE c.[D8]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D8]
                                                                   END AS INT
                                                               )                        AS [D8],
                                                               CAST(
                                                                   CASE c.[D9]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D9]
                                                                   END AS INT
                                                               )                        AS [D9],
                                                               CAST(
                                                                   CASE c.[D10]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D10]
                                                                   END AS INT
                                                               )                        AS [D10],
                                                               CAST(
                                                                   CASE c.[D11]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D11]
                                                                   END AS INT
                                                               )                        AS [D11],
                                                               CAST(
                                                                   CASE c.[D12]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D12]
                                                                   END AS INT
                                                               )                        AS [D12],
                                                               CAST(
                                                                   CASE c.[D13]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D13]
                                                                   END AS INT
                                                               )                        AS [D13],
                                                               CAST(
                                                                   CASE c.[D14]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D14]
                                                                   END AS INT
                                                               )                        AS [D14],
                                                               CAST(
                                                                   CASE c.[D15]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D15]
                                                                   END AS INT
                                                               )                        AS [D15],
                                                               CAST(
                                                                   CASE c.[D16]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D16]
                                                                   END AS INT
                                                               )                        AS [D16],
                                                               CAST(
                                                                   CASE c.[D17]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D17]
                                                                   END AS INT
                                                               )                        AS [D17],
                                                               CAST(
                                                                   CASE c.[D18]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D18]
                                                                   END AS INT
                                                               )                        AS [D18],
                                                               CAST(
                                                                   CASE c.[D19]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D19]
                                                                   END AS INT
                                                               )                        AS [D19],
                                                               CAST(
                                                                   CASE c.[D20]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D20]
                                                                   END AS INT
                                                               )                        AS [D20],
                                                               CAST(
                                                                   CASE c.[D21]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D21]
                                                                   END AS INT
                                                               )                        AS [D21],
                                                               CAST(
                                                                   CASE c.[D22]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D22]
                                                                   END AS INT
                                                               )                        AS [D22],
                                                               CAST(
                                                                   CASE c.[D23]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D23]
                                                                   END AS INT
                                                               )                        AS [D23],
                                                               CAST(
                                                                   CASE c.[D24]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D24]
                                                                   END AS INT
                                                               )                        AS [D24],
                                                               CAST(
                                                                   CASE c.[D25]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D25]
                                                                   END AS INT
                                                               )                        AS [D25],
                                                               CAST(
                                                                   CASE c.[D26]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D26]
                                                                   END AS INT
                                                               )                        AS [D26],
                                                               CAST(
                                                                   CASE c.[D27]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D27]
                                                                   END AS INT
                                                               )                        AS [D27],
                                                               CAST(
                                                                   CASE c.[D28]
                                                                        WHEN 1 THEN 0
                                                                        WHEN 2 THEN 500
                                                                        WHEN 3 THEN 502
                                                                        ELSE c.[D28]
                                                                   END AS INT
                                                               )                        AS [D28],
                                                               CAST(
                                                                   CASE 
                                                                        WHEN Days > 28 THEN CASE c.[D29]
                                                                                                 WHEN 1 THEN 0
                                                                                                 WHEN 2 THEN 500
                                                                                                 WHEN 3 THEN 502
                                                                                                 ELSE c.[D29]
                                                                                            END
                                                                        ELSE 0
                                                                   END AS INT
                                                               )                        AS [D29],
                                                               CAST(
                                                                   CASE 
                                                                        WHEN Days > 29 THEN CASE c.[D30]
                                                                                                 WHEN 1 THEN 0
                                                                                                 WHEN 2 THEN 500
                                                                                                 WHEN 3 THEN 502
                                                                                                 ELSE c.[D30]
                                                                                            END
                                                                        ELSE 0
                                                                   END AS INT
                                                               )                        AS [D30],
                                                               CAST(
                                                                   CASE 
                                                                        WHEN Days > 30 THEN CASE c.[D31]
                                                                                                 WHEN 1 THEN 0
                                                                                                 WHEN 2 THEN 500
                                                                                                 WHEN 3 THEN 502
                                                                                                 ELSE c.[D31]
                                                                                            END
                                                                        ELSE 0
                                                                   END AS INT
                                                               )                        AS [D31],
                                                               CAST(c.[DAYS] AS INT)    AS [Days],
                                                               1                        AS BranchCode
                                                        FROM   Calen                       c
                                                        WHERE  (c.[Year_] * 100) + c.[Month_] BETWEEN (@StartYear * 100) + @StartMonth AND (@EndYear * 100) + @EndMonth";

        /// <summary>
        /// Passes the entity context to the base class. After that, the search uses only that
        /// context's Database connection string and command timeout, and reads them again on every
        /// call. Changing the timeout on the context therefore affects the next search without
        /// recreating this object.
        /// </summary>
        public ZaltaVelCalenBusinessObject(DalnoroEntities context)
            :base(context)
        {

        }

        /// <summary>
        /// Only the Year and Month of the two arguments are used, so the range covers whole months
        /// and includes both ends. The query folds year and month into one number, year * 100 +
        /// month, on both sides of BETWEEN. From 1402/11/20 to 1403/02/05 the bounds become 140211
        /// and 140302, so rows for 1402 month 12 (140212) and 1403 month 1 (140301) match. The
        /// Calen year and month columns must use the same calendar as PersianDateTime for this to
        /// line up. A start later than the end gives an empty list.
        /// </summary>
        public List<Calen> SearchInCalenInIntervalWithDapper(PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // A new SqlConnection is built from the entity context's connection string instead of
            // using the context's own connection. No transaction is passed, so the query does not
            // join any transaction open on that context. Dapper opens the closed connection for
            // the call and closes it afterwards. The using block disposes the connection once the
            // list is built, and also if the query throws.
            using (var sqlCon = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The arguments, in order, are: the SQL text; an anonymous object whose property
                // names bind @StartYear, @StartMonth, @EndYear and @EndMonth; no transaction;
                // buffered reading, so every row is read into memory before Query returns; the
                // context's command timeout; and no explicit command type. Dapper fills each Calen
                // by matching column aliases to member names. That is why the query renames YEAR_
                // to Year and MONTH_ to Month, and why renaming an alias breaks the binding
                // silently. Because of buffering, ToList runs over rows already read, before the
                // connection is disposed.
                return sqlCon.Query<Calen>(
                    SqlText_SearchInCalenInInterval,
                    new
                    {
                        StartYear = startDatePersian.Year,
                        StartMonth = startDatePersian.Month,
                        EndYear = endDatePersian.Year,
                        EndMonth = endDatePersian.Month
                    },
                    null,
                    true,
                    Context.Database.CommandTimeout,
                    (CommandType?)null
                ).ToList();
            }
        }
    }
}
