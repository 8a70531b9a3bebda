/*
 * Loads shift records and their child rows (parts, rest parts and overtimes) from the database
 * into the cache, either all shifts at once or a single shift by number. Both methods open one
 * connection and one command, then run several queries one after another by swapping the command's
 * CommandText. Once reading is done, each shift gets its child rows attached as arrays and is
 * passed to Add. LoadAll2 clears the cache first, while LoadByNumber adds one shift to whatever is
 * already cached.
 */
using Dalnoro.Business.Shared.Cache;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Singletons
{
    internal sealed partial class CacheLoader
    {
        public void LoadAll2()
        {
            // Clear runs before any query, so the cache stays empty until the final loop adds the
            // shifts.
            this.Clear();

            var shifts = new List<Dalnoro.Business.Shared.Cache.ShiftCache>();
            var shiftParts = new List<Dalnoro.Business.Shared.Cache.ShiftPartCacheInformation>();
            var shiftRestParts = new List<Dalnoro.Business.Shared.Cache.ShiftRestPartCacheInformation>();
            var shiftOverTimes = new List<Dalnoro.Business.Shared.Cache.ShiftOverTimeCacheInformation>();

            using (var connection = Dalnoro.Business.Source.Commons.ConnectionStrings.GetNewConnection())
            using (var cmd = Dalnoro.Business.Source.Commons.ConnectionStrings.GetNewCommand(ShiftsQuery, connection))
            {
                cmd.Connection.Open();

                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shifts.Add(ReadShiftCache(dataReader));
                    }
                }

                // The previous reader has already been disposed by its using block. SqlClient
                // allows one open reader per connection by default, so each query must finish
                // before CommandText changes.
                cmd.CommandText = ShiftPartsQuery;
                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shiftParts.Add(ReadShiftPartCache(dataReader));
                    }
                }

                cmd.CommandText = ShiftRestPartsQuery;
                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shiftRestParts.Add(ReadShiftRestPart(dataReader));
                    }
                }

                cmd.CommandText = ShiftOverTimesQuery;
                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shiftOverTimes.Add(ReadShiftOverTime(dataReader));
                    }
                }
            }

            foreach (var shift in shifts)
            {
                // Child rows are matched to their shift in memory by ShiftNo, and each Where scans
                // the whole list. For example, if the parts have ShiftNo 3, 3 and 5, shift 3 gets
                // two parts and shift 4 gets an empty array rather than null.
                shift.ShiftParts = shiftParts.Where(a => a.ShiftNo == shift.ShiftNo).ToArray();
                shift.ShiftRestParts = shiftRestParts.Where(a => a.ShiftNo == shift.ShiftNo).ToArray();
                shift.ShiftOverTimes = shiftOverTimes.Where(a => a.ShiftNo == shift.ShiftNo).ToArray();

                Add(shift);
            }
        }

        public void LoadByNumber(int shiftNo)
        {
            Dalnoro.Business.Shared.Cache.ShiftCache shift = null;

            var shiftParts = new List<Dalnoro.Business.Shared.Cache.ShiftPartCacheInformation>();
            var shiftRestParts = new List<Dalnoro.Business.Shared.Cache.ShiftRestPartCacheInformation>();
            var shiftOverTimes = new List<Dalnoro.Business.Shared.Cache.ShiftOverTimeCacheInformation>();

            using (var connection = Dalnoro.Business.Source.Commons.ConnectionStrings.GetNewConnection())
            using (var cmd = Dalnoro.Business.Source.Commons.ConnectionStrings.GetNewCommand(ShiftByNoQuery, connection))
            {
                // The Shift_No parameter is added once and stays on the command, so it is still
                // attached when CommandText is switched to the later ByNo queries.
                cmd.Parameters.Add(Dalnoro.Business.Source.Commons.ConnectionStrings.GetNewSqlParameter("Shift_No", shiftNo));
                cmd.Connection.Open();

                using (var dataReader = cmd.ExecuteReader())
                {
                    // Only the first row is read, and any further rows from the query are ignored.
                    if (dataReader.Read())
                    {
                        shift = ReadShiftCache(dataReader);
                    }
                }

                // An unknown number returns here, before the child queries run, so nothing is
                // added and the cache is left unchanged.
                if (shift == null)
                {
                    return;
                }

                cmd.CommandText = ShiftPartsByNoQuery;
                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shiftParts.Add(ReadShiftPartCache(dataReader));
                    }
                }

                cmd.CommandText = ShiftRestPartsByNoQuery;
                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shiftRestParts.Add(ReadShiftRestPart(dataReader));
                    }
                }

                cmd.CommandText = ShiftOverTimesByNoQuery;
                using (var dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        shiftOverTimes.Add(ReadShiftOverTime(dataReader));
                    }
                }
            }

            // Unlike LoadAll2, this does no ShiftNo filtering: every row returned by the ByNo
            // queries is attached to this shift.
            shift.ShiftParts = shiftParts.ToArray();
            shift.ShiftRestParts = shiftRestParts.ToArray();
            shift.ShiftOverTimes = shiftOverTimes.ToArray();

            Add(shift);
        }
    }
}
