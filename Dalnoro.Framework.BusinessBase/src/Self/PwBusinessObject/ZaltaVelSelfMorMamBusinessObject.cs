/*
 * Reads Mor_Mam rows from SQL Server through Dapper, opening a new SqlConnection for each call
 * from the injected Entity Framework DbContext's connection string and reusing its command
 * timeout. Date bounds arrive as PersianDateTime values, become DateTime and then ints through
 * ConvertToIntPersianDate, and are sent as query parameters. Employee numbers and card types are
 * joined into comma-separated integer lists and formatted straight into the IN clauses of the SQL
 * constants. One method returns the matching rows, with their dates converted by database
 * functions and cast to INT; the other returns a row count for one date.
 */
namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Linq;
    using Dapper;
    using global::Dalnoro.Common;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using Dto;
    using MD.PersianDateTime;
    #endregion

    /// <summary>
    /// This class is a class whose methods implement selecting operations on Mor_Mam related Sql Server tables
    /// </summary>
    public class ZaltaVelSelfMorMamBusinessObject
    {
        /// <summary>
        /// Only the context's connection string and command timeout are used; no query goes through
        /// the context itself.
        /// </summary>
        private readonly DbContext _context;

        #region Direct SQL
        private const string SqlSearchInMorMamAllCards =
            @"SELECT [Emp_No],
                                                                                    CAST([ZaltaVel].[dbo].Miladi2Shamsi([ZaltaVel].[dbo].ZaltaVel2Miladi(S_Date),0) AS INT) AS S_Date,
                                                                                    CAST([ZaltaVel].[dbo].Miladi2Shamsi([ZaltaVel].[dbo].ZaltaVel2Miladi(E_DATE),0) AS INT) AS E_Date,
                                                                                    [Typ] AS Type
                                                                             FROM   [Mor_Mam] mm
                                                                             WHERE  mm.[Emp_No] IN ({0})
                                                                                    AND mm.E_Date IS NOT NULL
                                                                                    AND NOT (mm.S_Date > @EndDate OR mm.E_Date < @StartDate)";

        /// <summary>
        /// Same query with a second placeholder, {1}, that limits [Typ] to the joined card values.
        /// </summary>
        private const string SqlSearchInMorMam =
            @"SELECT [Emp_No],
                                                                                               CAST([ZaltaVel].[dbo].Miladi2Shamsi([ZaltaVel].[dbo].ZaltaVel2Miladi(S_Date),0) AS INT) AS S_Date,
                                                                                               CAST([ZaltaVel].[dbo].Miladi2Shamsi([ZaltaVel].[dbo].ZaltaVel2Miladi(E_DATE),0) AS INT) AS E_Date,
                                                                                               [Typ] AS Type
                                                                                        FROM   [Mor_Mam] mm
                                                                                        WHERE  mm.[Emp_No] IN ({0})
                                                                                               AND mm.[Typ] IN ({1})
                                                                                               AND mm.E_Date IS NOT NULL
                                                                                               AND NOT (mm.S_Date > @EndDate OR mm.E_Date < @StartDate)";

        private const string SqlSelectCountMorMamInDate =
            @"SELECT COUNT(mm.RefNumber)
                                                           FROM   [Mor_Mam] mm
                                                           WHERE  mm.E_Date IS NOT NULL
                                                                  AND mm.S_Date >= @Date
                                                                  AND mm.E_Date <= @Date";
        #endregion

        /// <summary>
        /// The constructor
        /// </summary>
        public ZaltaVelSelfMorMamBusinessObject(DbContext context)
        {
            _context = context;
        }

        public List<SelfDataOrganizerMorMamInfo> SearchInDailyMorMamWithDapper(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian,
            List<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> cards = null)
        {
            // Returns before any connection is opened; an empty list would also leave the IN ()
            // clause with nothing in it.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
                return new List<SelfDataOrganizerMorMamInfo>();

            var startDateMiladi = startDatePersian.ToDateTime();
            // The int form is what the queries get as @StartDate and @EndDate.
            var startDateShamsi = startDateMiladi.ConvertToIntPersianDate();

            var endDateMiladi = endDatePersian.ToDateTime();
            var endDateShamsi = endDateMiladi.ConvertToIntPersianDate();
            // The connection is disposed when the using block ends, so results must be fully read
            // inside it.
            using (var conn = new SqlConnection(_context.Database.Connection.ConnectionString))
            {
                // A null or empty card list means no filter on type, so the query without {1} is
                // used.
                if (CollectionHelper.IsCollectionNullOrEmpty(cards))
                {
                    var Emps = String.Join(", ", employeeNumbers);
                    // The arguments are no transaction, buffered = true, the context's timeout and
                    // plain text, so Dapper reads every row before the connection is disposed.
                    var cmd = conn.Query<SelfDataOrganizerMorMamInfo>(String.Format(ZaltaVelSelfMorMamBusinessObject.SqlSearchInMorMamAllCards, Emps), new { StartDate = startDateShamsi, EndDate = endDateShamsi },
                        null, true, _context.Database.CommandTimeout, System.Data.CommandType.Text);
                    return cmd.ToList();
                }

                // Each enum member is cast to its int value, so cards with values 1 and 3 produce
                // "1, 3" for the [Typ] IN list.
                string CardsSt = String.Join(", ", cards.Select(c => (int)c));
                var Emps1 = String.Join(", ", employeeNumbers);
                var cmd2 = conn.Query<SelfDataOrganizerMorMamInfo>(String.Format(ZaltaVelSelfMorMamBusinessObject.SqlSearchInMorMam, Emps1, CardsSt), new { StartDate = startDateShamsi, EndDate = endDateShamsi },
                    null, true, _context.Database.CommandTimeout, System.Data.CommandType.Text);
                return cmd2.ToList();
            }
        }

        /// <summary>
        /// The method which counts the number of Mor_Mams in a date
        /// </summary>
        /// <param name="datePersian">The required Persian date</param>
        /// <returns>The number</returns>
        public int SelectCountMorMamInDate(PersianDateTime datePersian)
        {
            var dateMiladi = datePersian.ToDateTime();
            var dateShamsi = dateMiladi.ConvertToIntPersianDate();

            using (var conn = new SqlConnection(_context.Database.Connection.ConnectionString))
            {
                // ExecuteScalar<int> returns the first column of the first row, here the COUNT
                // result.
                return conn.ExecuteScalar<int>(
                    ZaltaVelSelfMorMamBusinessObject.SqlSelectCountMorMamInDate, new { Date = dateShamsi }, null,
                    _context.Database.CommandTimeout, System.Data.CommandType.Text);
            }
        }
    }
}
