/*
 * Turns one result row of workflow request counts, given as either a DataRow or an ordered
 * dictionary keyed by column name, into typed integer properties. Both constructors first read
 * seven summary counts with no guard, so a failing read there escapes to the caller. They then
 * read the per-type counts inside a try whose empty catch ends the read at the first failure. In
 * each read, DBNull or null becomes 0 before Convert.ToInt32, so a DBNull ApproveCount gives 0 and
 * a boxed long 5 gives 5.
 */
using System;
using System.Data;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    public class RequestCountRow
    {
        /// <summary>
        /// Every counter keeps its default of 0.
        /// </summary>
        public RequestCountRow()
        {
            IsHaveError = false;
        }
        public RequestCountRow(System.Collections.Specialized.IOrderedDictionary dr)
        {
            // The false branch groups as dr[...] ?? 0, so a null value and a DBNull both convert
            // to 0. A non-numeric string or a value above int range throws here, outside the try.
            RequestCount = Convert.ToInt32(dr["RequestCount"] is DBNull ? 0 : dr["RequestCount"] ?? 0);
            ApproveCount = Convert.ToInt32(dr["ApproveCount"] is DBNull ? 0 : dr["ApproveCount"] ?? 0);
            RejectCount = Convert.ToInt32(dr["RejectCount"] is DBNull ? 0 : dr["RejectCount"] ?? 0);
            CancelCount = Convert.ToInt32(dr["CancelCount"] is DBNull ? 0 : dr["CancelCount"] ?? 0);
            ExpireCount = Convert.ToInt32(dr["ExpireCount"] is DBNull ? 0 : dr["ExpireCount"] ?? 0);
            MoveUpCount = Convert.ToInt32(dr["MoveUpCount"] is DBNull ? 0 : dr["MoveUpCount"] ?? 0);
            ReviewCount = Convert.ToInt32(dr["ReviewCount"] is DBNull ? 0 : dr["ReviewCount"] ?? 0);
            // Set to false whatever follows. Nothing in this class sets it to true, even when the
            // catch below swallows an error.
            IsHaveError = false;
            // Columns are read in order, so a failure at InOutEditCount leaves it and every later
            // per-type count at 0, while DailyLeaveCount through TimeLeaveCount keep what they
            // read.
            try
            {
                DailyLeaveCount = Convert.ToInt32(dr["DailyLeaveCount"] is DBNull ? 0 : dr["DailyLeaveCount"] ?? 0);
                DailyDutyCount = Convert.ToInt32(dr["DailyDutyCount"] is DBNull ? 0 : dr["DailyDutyCount"] ?? 0);
                TimeLeaveCount = Convert.ToInt32(dr["TimeLeaveCount"] is DBNull ? 0 : dr["TimeLeaveCount"] ?? 0);
                InOutEditCount = Convert.ToInt32(dr["InOutEditCount"] is DBNull ? 0 : dr["InOutEditCount"] ?? 0);
                OverTimeCount = Convert.ToInt32(dr["OverTimeCount"] is DBNull ? 0 : dr["OverTimeCount"] ?? 0);
                ReplaceShiftCount = Convert.ToInt32(dr["ReplaceShiftCount"] is DBNull ? 0 : dr["ReplaceShiftCount"] ?? 0);
                IncDecCount = Convert.ToInt32(dr["IncDecCount"] is DBNull ? 0 : dr["IncDecCount"] ?? 0);
                ForgetCount = Convert.ToInt32(dr["ForgetCount"] is DBNull ? 0 : dr["ForgetCount"] ?? 0);
                TimeDutyCount = Convert.ToInt32(dr["TimeDutyCount"] is DBNull ? 0 : dr["TimeDutyCount"] ?? 0);
                TypeInOutEditCount = Convert.ToInt32(dr["TypeInOutEditCount"] is DBNull ? 0 : dr["TypeInOutEditCount"] ?? 0);
                OverTimeOutOfCardCount = Convert.ToInt32(dr["OverTimeOutOfCardCount"] is DBNull ? 0 : dr["OverTimeOutOfCardCount"] ?? 0);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same steps as the dictionary constructor, plus TakerCount. For a DataRow, a column that
        /// is missing throws when it is indexed.
        /// </summary>
        public RequestCountRow(DataRow dr)
        {
            // An error in any of these seven columns is not caught and ends construction.
            RequestCount = Convert.ToInt32(dr["RequestCount"] is DBNull ? 0 : dr["RequestCount"] ?? 0);
            ApproveCount = Convert.ToInt32(dr["ApproveCount"] is DBNull ? 0 : dr["ApproveCount"] ?? 0);
            RejectCount = Convert.ToInt32(dr["RejectCount"] is DBNull ? 0 : dr["RejectCount"] ?? 0);
            CancelCount = Convert.ToInt32(dr["CancelCount"] is DBNull ? 0 : dr["CancelCount"] ?? 0);
            ExpireCount = Convert.ToInt32(dr["ExpireCount"] is DBNull ? 0 : dr["ExpireCount"] ?? 0);
            MoveUpCount = Convert.ToInt32(dr["MoveUpCount"] is DBNull ? 0 : dr["MoveUpCount"] ?? 0);
            ReviewCount = Convert.ToInt32(dr["ReviewCount"] is DBNull ? 0 : dr["ReviewCount"] ?? 0);
            IsHaveError = false;
            try
            {
                DailyLeaveCount = Convert.ToInt32(dr["DailyLeaveCount"] is DBNull ? 0 : dr["DailyLeaveCount"] ?? 0);
                DailyDutyCount = Convert.ToInt32(dr["DailyDutyCount"] is DBNull ? 0 : dr["DailyDutyCount"] ?? 0);
                TimeLeaveCount = Convert.ToInt32(dr["TimeLeaveCount"] is DBNull ? 0 : dr["TimeLeaveCount"] ?? 0);
                InOutEditCount = Convert.ToInt32(dr["InOutEditCount"] is DBNull ? 0 : dr["InOutEditCount"] ?? 0);
                OverTimeCount = Convert.ToInt32(dr["OverTimeCount"] is DBNull ? 0 : dr["OverTimeCount"] ?? 0);
                ReplaceShiftCount = Convert.ToInt32(dr["ReplaceShiftCount"] is DBNull ? 0 : dr["ReplaceShiftCount"] ?? 0);
                IncDecCount = Convert.ToInt32(dr["IncDecCount"] is DBNull ? 0 : dr["IncDecCount"] ?? 0);
                ForgetCount = Convert.ToInt32(dr["ForgetCount"] is DBNull ? 0 : dr["ForgetCount"] ?? 0);
                TimeDutyCount = Convert.ToInt32(dr["TimeDutyCount"] is DBNull ? 0 : dr["TimeDutyCount"] ?? 0);
                TypeInOutEditCount = Convert.ToInt32(dr["TypeInOutEditCount"] is DBNull ? 0 : dr["TypeInOutEditCount"] ?? 0);
                // TakerCount is read before OverTimeOutOfCardCount. If this read throws, for
                // example because the column is missing, OverTimeOutOfCardCount stays 0 even when
                // its own column is present.
                TakerCount = Convert.ToInt32(dr["TakerCount"] is DBNull ? 0 : dr["TakerCount"] ?? 0);
                OverTimeOutOfCardCount = Convert.ToInt32(dr["OverTimeOutOfCardCount"] is DBNull ? 0 : dr["OverTimeOutOfCardCount"] ?? 0);
            }
            catch
            {
            }
        }

        public int ApproveCount { get; set; }

        public int RejectCount { get; set; }

        public int RequestCount { get; set; }

        public int CancelCount { get; set; }

        public int ExpireCount { get; set; }

        public int MoveUpCount { get; set; }

        public int ReviewCount { get; set; }

        /// <summary>
        /// Defaults to false and is only assigned false in this class, so it does not show whether
        /// the guarded reads failed.
        /// </summary>
        public bool IsHaveError { get; set; }

        public int DailyLeaveCount { get; set; }
        public int DailyDutyCount { get; set; }
        public int TimeLeaveCount { get; set; }
        public int InOutEditCount { get; set; }
        public int OverTimeCount { get; set; }
        public int ReplaceShiftCount { get; set; }
        public int IncDecCount { get; set; }
        public int ForgetCount { get; set; }
        public int TimeDutyCount { get; set; }
        public int TypeInOutEditCount { get; set; }
        /// <summary>
        /// Filled only by the DataRow constructor. It stays 0 for rows built from a dictionary.
        /// </summary>
        public int TakerCount { get; set; }
        public int OverTimeOutOfCardCount { get; set; }
        /// <summary>
        /// No constructor assigns this, so it stays false unless a caller sets it.
        /// </summary>
        public bool IsManager { get; set; }
    }
}
