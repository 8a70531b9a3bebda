/*
 * Serves the data behind workflow charts, grouped by month, year, card type or a mix of these.
 * Each method calls one stored procedure through the inherited ExecuteDataTable and adds identity
 * values from CurrentUserInfo. There are three families of calls. The plain charts are keyed by
 * employee number. The Kartabl charts are keyed by employee and branch. The Warden charts take an
 * extra three-way filter and switch on the user's admin flag. No state is kept between calls, so
 * the methods can be called in any order.
 */
using System;
using System.Data;

namespace WorkFlows.SqlDal
{
    public class Chart : BaseDAL
    {
        public Chart(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Passes employee number, start and end only, with no branch code; the year chart below
        /// follows the same pattern.
        /// </summary>
        public DataTable GetChartByMonth(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartByMonth", CurrentUserInfo.EmpNo, startDate, endDate);
        }

        /// <summary>
        /// BranchCode comes before the dates here, but after them in the year-and-card-type and
        /// month-and-card-type calls. The values are given without parameter names, so the position
        /// of each one is what matters.
        /// </summary>
        public DataTable GetChartByWFCardType(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartByWFCardType", CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode,
                                    startDate, endDate);
        }

        public DataTable GetChartByYear(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartByYear", CurrentUserInfo.EmpNo, startDate, endDate);
        }

        public DataTable GetChartByYearAndCardType(DateTime startDate, DateTime endDate)
        {
            // Same as the year chart, with BranchCode added as the last value.
            return ExecuteDataTable("WF_GetChartByYearAndCardType", CurrentUserInfo.EmpNo, startDate, endDate, CurrentUserInfo.BranchCode);
        }

        public DataTable GetChartByMonthAndCardType(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartByMonthAndCardType", CurrentUserInfo.EmpNo, startDate, endDate,
                                    CurrentUserInfo.BranchCode);
        }

        public DataTable GetChartForKartablByMonth(DateTime startDate, DateTime endDate)
        {
            // Every Kartabl chart passes the same four values in the same order: employee number,
            // branch code, start date, end date.
            return ExecuteDataTable("WF_GetChartForKartablByMonth", CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode,
                                    startDate, endDate);
        }

        public DataTable GetChartForKartablByWFCardType(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartForKartablByWFCardType", CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode,
                                    startDate, endDate);
        }

        public DataTable GetChartForKartablByYear(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartForKartablByYear", CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode, startDate, endDate);
        }

        public DataTable GetChartForKartablByMonthAndCardType(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartForKartablByMonthAndCardType", CurrentUserInfo.EmpNo,
                                    CurrentUserInfo.BranchCode, startDate, endDate);
        }

        public DataTable GetChartForKartablByYearAndCardType(DateTime startDate, DateTime endDate)
        {
            return ExecuteDataTable("WF_GetChartForKartablByYearAndCardType", CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode,
                                    startDate, endDate);
        }

        /// <summary>
        /// Turns the integer flag into a three-state filter. 0 gives false and 1 gives true. Any
        /// other value, for example 2 or -1, stays null and is passed on as null.
        /// </summary>
        public DataTable GetChartForWardenByMonth(int isWardenCheck, DateTime startDate, DateTime endDate)
        {
            bool? wardenCheck = null;
            if (isWardenCheck == 0)
                wardenCheck = false;
            else if (isWardenCheck == 1)
                wardenCheck = true;

            // Admins send 0 for the warden limit days, warden id and employee number. Other users
            // send their own warden's LimitDays and Id and their EmpNo, which reads
            // CurrentUserInfo.Warden. That warden must therefore be set for any user who is not an
            // admin.
            if (CurrentUserInfo.IsAdmin)
                return ExecuteDataTable("WF_GetChartForWardenByMonth", wardenCheck, startDate, endDate, 0, 0, 0);
            else
                return ExecuteDataTable("WF_GetChartForWardenByMonth", wardenCheck, startDate, endDate, CurrentUserInfo.Warden.LimitDays, CurrentUserInfo.Warden.Id, CurrentUserInfo.EmpNo);
        }

        public DataTable GetChartForWardenByWFCardType(int isWardenCheck, DateTime startDate, DateTime endDate)
        {
            bool? wardenCheck = null;
            if (isWardenCheck == 0)
                wardenCheck = false;
            else if (isWardenCheck == 1)
                wardenCheck = true;

            // Same split as the month chart, with BranchCode added last in both branches.
            if (CurrentUserInfo.IsAdmin)
                return ExecuteDataTable("WF_GetChartForWardenByWFCardType", wardenCheck, startDate, endDate, 0, 0, 0, CurrentUserInfo.BranchCode);
            else
                return ExecuteDataTable("WF_GetChartForWardenByWFCardType", wardenCheck, startDate, endDate, CurrentUserInfo.Warden.LimitDays, CurrentUserInfo.Warden.Id, CurrentUserInfo.EmpNo,
                                    CurrentUserInfo.BranchCode);
        }

        public DataTable GetChartForWardenByYear(int isWardenCheck, DateTime startDate, DateTime endDate)
        {
            bool? wardenCheck = null;
            if (isWardenCheck == 0)
                wardenCheck = false;
            else if (isWardenCheck == 1)
                wardenCheck = true;

            // Same values and admin split as the month chart, with no branch code.
            if (CurrentUserInfo.IsAdmin)
                return ExecuteDataTable("WF_GetChartForWardenByYear", wardenCheck, startDate, endDate, 0, 0, 0);
            else
                return ExecuteDataTable("WF_GetChartForWardenByYear", wardenCheck, startDate, endDate, CurrentUserInfo.Warden.LimitDays, CurrentUserInfo.Warden.Id, CurrentUserInfo.EmpNo);
        }

        public DataTable GetChartForWardenByYearAndCardType(int isWardenCheck, DateTime startDate, DateTime endDate)
        {
            bool? wardenCheck = null;
            if (isWardenCheck == 0)
                wardenCheck = false;
            else if (isWardenCheck == 1)
                wardenCheck = true;
            
            // The admin branch sends zeros and the other branch sends warden values, and both add
            // BranchCode at the end.
            if (CurrentUserInfo.IsAdmin)
                return ExecuteDataTable("WF_GetChartForWardenByYearAndCardType", wardenCheck, startDate, endDate, 0, 0, 0, CurrentUserInfo.BranchCode);
            else
                return ExecuteDataTable("WF_GetChartForWardenByYearAndCardType", wardenCheck, startDate, endDate, CurrentUserInfo.Warden.LimitDays, CurrentUserInfo.Warden.Id, CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode);

        }

        public DataTable GetChartForWardenByMonthAndCardType(int isWardenCheck, DateTime startDate, DateTime endDate)
        {
            bool? wardenCheck = null;
            if (isWardenCheck == 0)
                wardenCheck = false;
            else if (isWardenCheck == 1)
                wardenCheck = true;

            // Both branches add BranchCode after the three warden-related values, just as in the
            // year-and-card-type chart.
            if (CurrentUserInfo.IsAdmin)
                return ExecuteDataTable("WF_GetChartForWardenByMonthAndCardType", wardenCheck, startDate, endDate, 0, 0, 0, CurrentUserInfo.BranchCode);
            else
                return ExecuteDataTable("WF_GetChartForWardenByMonthAndCardType", wardenCheck, startDate, endDate, CurrentUserInfo.Warden.LimitDays, CurrentUserInfo.Warden.Id, CurrentUserInfo.EmpNo, CurrentUserInfo.BranchCode);
        }
    }
}
