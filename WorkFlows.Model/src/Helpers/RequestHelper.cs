/*
 * Turns a request's stored duration and hours into display text and a numeric duration, with the
 * format chosen by the kind of action. The core GetDuration resolves the action through
 * ActionHelper.GetAction from the action id, type number, operation id and day flag. It then
 * rewrites duration, requestedTime, cardTitle and durationInt through ref parameters, and
 * afterwards marks the title for revoking or revoked acceptance codes. The two row overloads read
 * the same columns from a DataRowView or a DataRow, time-format the start and end hours, call the
 * core method, write StartHour, TITLE and Duration back into the row and return durationInt.
 */
using System;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Tools;
using static System.String;

namespace WorkFlows.Model.Helpers
{
    public class RequestHelper
    {


        /// <summary>
        /// durationInt comes from ShDate.Time2Min for Exit, DailyIgnore, TimeLeave, Visitor,
        /// InOutRequest and Transportation, and from an integer parse for the day-based
        /// InComingGift, Treatment, Fly and DailyLeave. It is a fixed 1 for InOutCorrection, Buffer
        /// and ForgottenInOut. An action that matches no case leaves every ref value as it came in,
        /// apart from an empty duration becoming "0".
        /// </summary>
        public static void GetDuration(int operationId, int typeNo, bool isDay, bool? isFinalApproved, ref string startHour, string endHour, object acceptCode, ref string duration, ref string requestedTime, ref string cardTitle, ref int durationInt, int actionId, DateTime startDate, DateTime? endDate, string visitorName = "", string nationalId = "")
        {
            // Normalizing an empty duration to "0" lets the later == "0" tests treat it as having
            // no fixed duration.
            if (string.IsNullOrEmpty(duration))
            {
                duration = "0";
            }
            switch (ActionHelper.GetAction(actionId, typeNo, operationId, isDay))
            {
                case ActionEnum.InOutCorrection:
                    {
                        // Requested time is shown only once finally approved, and a null approval
                        // counts as not approved. The same rule recurs in most cases below.
                        requestedTime = (isFinalApproved ?? false) ? duration : Empty;
                        // Type 305 or the title "عادی" (normal) drops the card type from the
                        // label; any other title is appended after the correction label.
                        if (typeNo == 305 || cardTitle == "عادی" )
                            cardTitle = "اصلاح تردد";
                        else
                            cardTitle = "اصلاح تردد با " + cardTitle;

                        // An empty or zero end hour marks a deletion, so the text reads "delete"
                        // plus the start hour and the title is replaced outright. Otherwise it
                        // shows the old and new times, e.g. start 08:00 and end 08:30 give
                        // "قدیم:08:00 جدید:08:30".
                        if (string.IsNullOrEmpty(endHour) || endHour == "0" || endHour == "00:00")
                        {
                            duration = "حذف " + startHour;
                            cardTitle = "حذف تردد";
                        }
                        else
                            duration = "قدیم:" + startHour + " جدید:" + endHour;

                        durationInt = 1;
                        break;
                    }
                case ActionEnum.Buffer:
                    {
                        durationInt = 1;
                        cardTitle += " تردد";
                        // A "0" duration shows "بر اساس تردد" (based on in-out) instead of a time.
                        // The shown duration uses MakeTimeFormat, while requestedTime uses
                        // ConvertToTimeFormat.
                        duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                        requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                        break;
                    }
                case ActionEnum.Exit:
                    {

                        // durationInt is taken from the raw duration before it is reformatted for
                        // display.
                        durationInt = ShDate.Time2Min(duration);
                        duration = ExtensionMethods.ConvertToTimeFormat(duration);
                        if (isFinalApproved ?? false)
                        {
                            requestedTime = duration;
                        }
                        break;
                    }
                case ActionEnum.DailyIgnore:
                {
                    // The minutes sum the duration with the start and end hours, and colons are
                    // stripped first, so "01:30" is passed as "0130".
                    durationInt = ShDate.Time2Min(duration) + ShDate.Time2Min(startHour.Replace(":", "")) +
                                  ShDate.Time2Min(endHour.Replace(":", ""));
                    // One day unless EndDate is after StartDate, in which case the span is
                    // inclusive: the 1st to the 3rd gives 2 + 1 = 3. TimeSpan.Days drops partial
                    // days.
                    int dayCountForIgnore = 1;
                    if (endDate != null && endDate > startDate)
                    {
                        dayCountForIgnore = ((DateTime)endDate).Subtract(startDate).Days + 1;
                    }
                    // For a multi-day span, a non-zero duration is padded with no-break spaces to
                    // 7 characters and followed by the day count. For example, "02:00" over 3 days
                    // becomes a no-break space, "02:00", two no-break spaces, " 3" and a no-break
                    // space before "روز" (day).
                    if (duration != "0" && duration != "00:00")
                    {
                        duration = UtilitiesTools.ConvertToTimeFormat(duration);
                        if (dayCountForIgnore > 1)
                        {
                            duration = "\u00A0" + duration.PadRight(7, '\u00A0') + " " + dayCountForIgnore +
                                       "\u00A0روز";
                        }
                    }
                    else
                    {
                        // With no duration, the text is built from the before-time and after-time
                        // parts, each added only when set and non-zero. If both are zero, it stays
                        // empty unless a day count above 1 is appended.
                        duration = string.Empty;
                        if (!string.IsNullOrEmpty(startHour) && startHour != "0" && startHour != "00:00")
                        {
                            duration = "قبل\u00A0وقت:" + startHour;
                        }

                        if (!string.IsNullOrEmpty(endHour) && endHour != "0" && endHour != "00:00")
                        {
                            duration += " بعد\u00A0وقت:" + endHour;
                        }

                        if (dayCountForIgnore > 1)
                        {
                            duration += " " + dayCountForIgnore + "\u00A0روز";
                        }
                    }

                    requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                    // The "روزانه" (daily) suffix is added in both DailyIgnore branches.
                    cardTitle = string.Concat(cardTitle, " روزانه");
                    break;
                }
                case ActionEnum.InComingGift:
                    {
                        // The day count is parsed before the day label is prefixed.
                        durationInt = StringMethods.ToInt32(duration);
                        duration = "\u00A0روز\u00A0" + duration;
                        requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                        break;
                    }
                case ActionEnum.Treatment:
                    {
                        // The day count is parsed first. Then "0" reads "تا اطلاع ثانوی" (until
                        // further notice) and any other count gets the day suffix, e.g. "5"
                        // becomes "5روز".
                        durationInt = StringMethods.ToInt32(duration);
                        if (duration == "0")
                            duration = "تا اطلاع ثانوی";
                        else
                            duration = duration + "روز";
                        // requestedTime takes the formatted duration here, not the incoming
                        // requested time.
                        if (isFinalApproved ?? false)
                            requestedTime = duration;
                        break;
                    }
                case ActionEnum.ForgottenInOut:
                {
                    // Same title rule as InOutCorrection: type 305 or "عادی" gives the plain
                    // forgotten in-out label.
                    if (typeNo == 305 || cardTitle == "عادی")
                        cardTitle = "تردد فراموش شده";
                    else
                        cardTitle = "تردد فراموش شده با" + cardTitle;

                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                    durationInt = 1;
                    break;
                }
                case ActionEnum.Fly:
                    {
                        durationInt = StringMethods.ToInt32(duration);
                        duration = duration + "روز";
                        // The requested days get the day suffix only when finally approved;
                        // otherwise the text is cleared.
                        requestedTime = (isFinalApproved ?? false) ? requestedTime + "روز" : Empty;
                        break;
                    }
                case ActionEnum.DailyLeave:
                    {
                        durationInt = StringMethods.ToInt32(duration);
                        duration = duration + "روز";
                        requestedTime = (isFinalApproved ?? false) ? requestedTime + "روز" : Empty;
                        break;
                    }
                case ActionEnum.TimeLeave:
                    {
                        durationInt = ShDate.Time2Min(duration);
                        duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                        requestedTime = (isFinalApproved ?? false) ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : Empty;
                        break;
                    }
                case ActionEnum.Visitor:
                {
                    durationInt = ShDate.Time2Min(duration);
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = (isFinalApproved ?? false) ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : Empty;
                    // The title is replaced rather than extended, and then the visited person's
                    // name and national code are appended. The row overloads supply these from the
                    // DutyTools and DutyTamin columns.
                    cardTitle = "مجوز تردد ارباب رجوع";
                    cardTitle += " ملاقات شونده " + visitorName + " کد ملی " + nationalId;
                    break;
                }
                case ActionEnum.InOutRequest:
                {
                    durationInt = ShDate.Time2Min(duration);
                    // The incoming title is discarded for the fixed in-out permit label.
                    cardTitle = "مجوز تردد";
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = (isFinalApproved ?? false) ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : Empty;
                    break;
                }
                case ActionEnum.Transportation:
                {
                    durationInt = ShDate.Time2Min(duration);
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = (isFinalApproved ?? false) ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : Empty;
                    break;
                }
            }
            // This runs after the action switch, so the revocation wording wraps the title already
            // built. A null or DBNull code skips it, and a value Convert.ToInt16 cannot convert
            // throws. Only OnRevoking (a prefix) and Revoke (a " - ابطال شده" suffix) change the
            // title.
            if (!(acceptCode is DBNull) && acceptCode != null)
            {
                var ae = (AcceptCodeEnum)Convert.ToInt16(acceptCode);

                switch (ae)
                {
                    case AcceptCodeEnum.OnRevoking:
                    {
                        cardTitle = "ابطال " + cardTitle;
                        break;
                    }
                    case AcceptCodeEnum.Revoke:
                    {
                        cardTitle += " - ابطال شده ";
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Only StartHour, TITLE and Duration are written back into the view, and the start hour is
        /// stored in its time-formatted form.
        /// </summary>
        public static int GetDuration(DataRowView dr)
        {
            var cardNo = Convert.ToInt16(dr["Card_No"]);
            var isDay = Convert.ToBoolean(dr["IsDay"]);
            var title = dr["TITLE"].ToString();
            var duration = dr["Duration"].ToString();
            var isFinalApproved = dr["IsFinalApproved"].CastBoolNullable();
            var startHour = UtilitiesTools.ConvertToTimeFormat(dr["StartHour"].ToString());
            // A null IsFinalApproved stays null, which the core method treats as not approved.
            bool? isFinalApprovedBool = null;
            if (isFinalApproved != null) isFinalApprovedBool = isFinalApproved.Value;
            // A missing or non-numeric ActionId leaves actionId at 0 instead of throwing.
            int.TryParse(dr["ActionId"].ToString(), out int actionId);
            int durationInt = 0;
            string requestedTime = string.Empty;
            // StartDate must hold a date, because .Value on a null cast throws; EndDate may be
            // null, which means a single day.
            GetDuration(dr["OperationsID"].CastInt(), cardNo, isDay, isFinalApprovedBool, ref startHour, UtilitiesTools.ConvertToTimeFormat(dr["EndHour"].ToString()), dr["AcceptCode"], ref duration, ref requestedTime, ref title, ref durationInt, actionId, dr["StartDate"].CastDateTimeNullable().Value, dr["EndDate"].CastDateTimeNullable(), dr["DutyTools"].ToString(), dr["DutyTamin"].ToString());
            dr["StartHour"] = startHour;
            dr["TITLE"] = title;
            dr["Duration"] = duration;

            return durationInt;
        }
        /// <summary>
        /// Same steps as the DataRowView overload, writing into the DataRow itself.
        /// </summary>
        public static int GetDuration(DataRow dr)
        {
            var cardNo = Convert.ToInt16(dr["Card_No"]);
            var isDay = Convert.ToBoolean(dr["IsDay"]);
            var title = dr["TITLE"].ToString();
            var duration = dr["Duration"].ToString();
            var isFinalApproved = dr["IsFinalApproved"].CastBoolNullable();
            var startHour = UtilitiesTools.ConvertToTimeFormat(dr["StartHour"].ToString());
            bool? isFinalApprovedBool = null;
            if (isFinalApproved != null) isFinalApprovedBool = isFinalApproved.Value;
            int.TryParse(dr["ActionId"].ToString(), out int actionId);
            int durationInt = 0;
            string requestedTime = string.Empty;
            GetDuration(dr["OperationsID"].CastInt(), cardNo, isDay, isFinalApprovedBool, ref startHour, UtilitiesTools.ConvertToTimeFormat(dr["EndHour"].ToString()), dr["AcceptCode"], ref duration, ref requestedTime, ref title, ref durationInt, actionId,
                dr["StartDate"].CastDateTimeNullable().Value, dr["EndDate"].CastDateTimeNullable(), dr["DutyTools"].ToString(), dr["DutyTamin"].ToString());
            dr["StartHour"] = startHour;
            dr["TITLE"] = title;
            dr["Duration"] = duration;

            return durationInt;
        }

       
    }
}
