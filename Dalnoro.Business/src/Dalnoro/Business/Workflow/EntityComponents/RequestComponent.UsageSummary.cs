/*
 * Builds a per-period usage summary for a mobile approval request and writes it into the
 * AccessToApprove object in place. AppendUsageRows walks the first DataSet table, formats each
 * row's sumreq through FormatUsageLine and appends it to TotalSumReqInSummary. It also adds sumreq
 * to TotalSumReq and sets NoUsageLeaveToDate when usage exceeds RemainLeave. An optional second
 * table is checked only for days the leave covers. Totals build on whatever values access already
 * holds.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Shared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using System.Data.SqlClient;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        #region MobileMethods
        /// <summary>
        /// 951002 - برای محاسبه میزان مصرف شده
        /// </summary>
        /// <param name="access"></param>
        /// <param name="request"></param>
        /// <param name="unit"></param>
        private static void AppendUsageRows(DataSet ds, AccessToApprove access, DtoMobileRequest request, string unit = "ماهیانه")
        {
            var dt = ds.Tables[0];
            DataTable dtTemp = null;
            // The second table is used only when it exists and has rows; otherwise dtTemp stays
            // null and the later loop is skipped.
            if (ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0)
                dtTemp = ds.Tables[1];

            foreach (DataRow item in dt.Rows)
            {
                var usedDays = 0;
                var sumReq = Convert.ToInt32(item["sumreq"]);
                var period = "دوره " + (item["Period"] == null ? string.Empty : item["Period"].ToString());
                // Daily leave shows sumreq as a day count; hourly leave and non-leave requests are
                // formatted by ToHourMinute.
                var sumText = request.HasLeave && request.LeaveType != LeaveType.Hourly ?
                    sumReq.ToString() + " روز" :
                    sumReq.ToHourMinute();
                // FormatUsageLine already ends in "\n", so each entry is followed by two line
                // breaks.
                access.TotalSumReqInSummary = access.TotalSumReqInSummary + FormatUsageLine(period, sumText, unit) + Environment.NewLine;

                if (request.HasLeave)
                {
                    var toDate = request.ToDate;
                    if (toDate.HasValue)
                    {
                        var endPeriod = Convert.ToDateTime(item["EndPeriod"]);
                        // Only periods ending on or before the request's ToDate add leave days.
                        if (endPeriod <= request.ToDate.Value)
                        {
                            var startPeriod = Convert.ToDateTime(item["StartPeriod"]);
                            // This first value only tests that the period ends on or after
                            // FromDate: FromDate the 10th and EndPeriod the 12th gives 3, so
                            // counting continues.
                            usedDays = (endPeriod - request.FromDate).Days + 1;
                            if (usedDays > 0)
                            {
                                // Because endPeriod is at most ToDate here, this yields the whole
                                // period: StartPeriod the 1st and EndPeriod the 30th gives 30.
                                // When ToDate equals endPeriod, both branches agree.
                                if (request.ToDate.Value > endPeriod)
                                    usedDays = (endPeriod - startPeriod).Days + 1;
                                else
                                    usedDays = (request.ToDate.Value - startPeriod).Days + 1;
                            }
                        }
                    }
                }

                // For requests without leave, usedDays stays 0, so only sumReq is compared.
                if (sumReq + usedDays > access.RemainLeave)
                {
                    access.NoUsageLeaveToDate = true;
                }

                access.TotalSumReq = access.TotalSumReq + sumReq;
            }

            if (request.HasLeave)
            {
                var toDate = request.ToDate;
                if (toDate.HasValue && dtTemp != null)
                {
                    foreach (DataRow item in dtTemp.Rows)
                    {
                        var endPeriod = Convert.ToDateTime(item["EndPeriod"]);
                        if (endPeriod > request.ToDate.Value)
                            continue;

                        var startPeriod = Convert.ToDateTime(item["StartPeriod"]);
                        // Same day count as above, but here the days alone are compared with
                        // RemainLeave, without sumreq.
                        var usedDays = (endPeriod - request.FromDate).Days + 1;
                        if (usedDays > 0)
                        {
                            if (request.ToDate.Value > endPeriod)
                                usedDays = (endPeriod - startPeriod).Days + 1;
                            else
                                usedDays = (request.ToDate.Value - startPeriod).Days + 1;
                        }

                        if (usedDays > access.RemainLeave)
                        {
                            access.NoUsageLeaveToDate = true;
                        }
                    }
                }
            }
        }

        private static string FormatUsageLine(string period, string value, string unit = "ماهیانه")
        {
            // The format puts the unit before the value, since index 2 precedes index 1.
            return string.Format("{0} مصرفی {2} {1} \n", period, value, unit);
        }
        #endregion
    }
}
