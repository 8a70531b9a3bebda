/*
 * Turns a request's raw duration and hour fields into display text for a request card. The text
 * depends on the action that ActionHelper.GetAction resolves from actionId, typeNo, operationId
 * and isDay. GetDuration returns everything through ref parameters: each action branch rewrites
 * duration, requestedTime, cardTitle and durationInt. After the action switch, acceptCode can add
 * a revocation prefix or suffix to cardTitle. Callers pass in the already-loaded cardTitle and
 * requestedTime, because several branches append to them instead of replacing them.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System;
using Dalnoro.Common;
using WorkFlows.Model.Helpers;
using WorkFlows.Tools;

namespace WorkFlows.Web.Helpers
{
    public class RequestHelper
    {
        public static void GetDuration(int operationId, int typeNo, bool isDay, bool? isFinalApproved,
             ref string startHour, string endHour, object acceptCode,
           ref string duration, ref string requestedTime, ref string cardTitle, ref int durationInt,
           int actionId, DateTime startDate, DateTime? endDate,string visitorName="",string nationalId="")
        {
            // Null or empty becomes "0", which several branches below treat as no explicit
            // duration.
            duration = string.IsNullOrEmpty(duration) ? "0" : duration;

            // An action that matches no case leaves every ref output as passed in, apart from this
            // "0" normalization.
            switch (ActionHelper.GetAction(actionId, typeNo, operationId, isDay))
            {
                case ActionEnum.InOutCorrection:
                    // The duration is shown as requested time only when isFinalApproved is true;
                    // false or null give an empty string.
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ?
                        duration : string.Empty;
                    cardTitle = typeNo == 305 || cardTitle == "عادی" ?
                        "اصلاح تردد" : "اصلاح تردد با " + cardTitle;
                    // An empty, "0" or "00:00" endHour marks a deletion rather than a correction.
                    // In that case the card shows the start hour under a deletion title instead of
                    // old and new hours.
                    if (string.IsNullOrEmpty(endHour) || endHour == "0" || endHour == "00:00")
                    {
                        duration = "حذف " + startHour;
                        cardTitle = "حذف تردد";
                    }
                    else
                    {
                        duration = "قدیم:" + startHour + " جدید:" + endHour;
                    }
                    durationInt = 1;
                    break;
                case ActionEnum.Buffer:
                    durationInt = 1;
                    cardTitle += " تردد";
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                    break;
                case ActionEnum.OverTime:
                    // Minutes are read from the raw duration before the colon is inserted below.
                    durationInt = ShDate.Time2Min(duration);
                    // Assumes duration is an HHMM digit string; "130" becomes "1:30". A string
                    // shorter than three characters is first left-padded with zeros, so "0"
                    // becomes "0:00" and "30" becomes "0:30".
                    duration = duration.PadLeft(3, '0');
                    duration = duration.Insert(duration.Length - 2, ":");
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? duration : string.Empty;
                    break;
                case ActionEnum.DailyIgnore:
                    // Both end dates count. A start of 1 March and an end of 3 March differ by 2
                    // days, plus 1 gives 3. A missing end date, or one not after the start, keeps
                    // 1 day.
                    var dayCount = 1;
                    if (endDate.HasValue && endDate.Value > startDate)
                        dayCount = endDate.Value.Subtract(startDate).Days + 1;
                    if (duration != "0" && duration != "00:00")
                    {
                        duration = UtilitiesTools.ConvertToTimeFormat(duration);
                        if (dayCount > 1)
                            duration = "\u00A0" + duration.PadRight(7, '\u00A0') + " " + dayCount + "\u00A0روز";
                    }
                    else
                    {
                        // With no duration, the text is built from the before and after hours
                        // instead. Each hour appears only if it is not empty, "0" or "00:00".
                        duration = string.Empty;
                        if (!(string.IsNullOrEmpty(startHour) || startHour == "0" || startHour == "00:00"))
                            duration = "قبل\u00A0وقت:" + startHour;
                        if (!(string.IsNullOrEmpty(endHour) || endHour == "0" || endHour == "00:00"))
                            duration += " بعد\u00A0وقت:" + endHour;
                        if (dayCount > 1)
                            duration += " " + dayCount + "\u00A0روز";
                    }
                    cardTitle += " روزانه";
                    // durationInt sums ShDate.Time2Min over the rewritten duration text and both
                    // hour fields.
                    durationInt = ShDate.Time2Min(duration) + ShDate.Time2Min(startHour) + ShDate.Time2Min(endHour);
                    requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                    break;
                case ActionEnum.DailyOutTime:
                    // Minutes are read before reformatting. Multi-day spans get the same
                    // non-breaking padding and day count as DailyIgnore.
                    durationInt = ShDate.Time2Min(duration);
                    duration = UtilitiesTools.ConvertToTimeFormat(duration);
                    if (endDate.HasValue && endDate.Value > startDate)
                    {
                        var days = endDate.Value.Subtract(startDate).Days + 1;
                        if (days > 1)
                            duration = "\u00A0" + duration.PadRight(7, '\u00A0') + " " + days + "\u00A0روز";
                    }
                    requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                    break;
                case ActionEnum.Treatment:
                    // Here duration is a whole day count. A value of "0" displays a fixed text
                    // instead of a day count.
                    durationInt = StringMethods.ToInt32(duration);
                    duration = duration == "0" ? "تا اطلاع ثانوی" : duration + "روز";
                    // Unlike the other approval checks, requestedTime stays as passed in when the
                    // request is not finally approved.
                    if (isFinalApproved.HasValue && isFinalApproved.Value) requestedTime = duration;
                    break;
                case ActionEnum.ForgottenInOut:
                    // typeNo 305, or the fixed plain card title, gives the base title; any other
                    // card title is appended to it.
                    cardTitle = typeNo == 305 || cardTitle == "عادی" ?
                        "تردد فراموش شده" : "تردد فراموش شده با" + cardTitle;
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = UtilitiesTools.ConvertToTimeFormat(requestedTime);
                    durationInt = 1;
                    break;
                case ActionEnum.DailyDuty:
                    // DailyDuty and DailyLeave are handled identically: an integer day count, plus
                    // a day suffix on duration and, once approved, on requestedTime.
                    durationInt = StringMethods.ToInt32(duration);
                    duration += "روز";
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? requestedTime + "روز" : string.Empty;
                    break;
                case ActionEnum.DailyLeave:
                    durationInt = StringMethods.ToInt32(duration);
                    duration += "روز";
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? requestedTime + "روز" : string.Empty;
                    break;
                case ActionEnum.TimeLeave:
                    durationInt = ShDate.Time2Min(duration);
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : string.Empty;
                    break;
                
                // The visitor card title is replaced rather than appended to. It ends with
                // visitorName and nationalId, which default to empty strings.
                case ActionEnum.Visitor:
                    durationInt = ShDate.Time2Min(duration);
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : string.Empty;
                    cardTitle = "مجوز تردد ارباب رجوع";
                    cardTitle += $" ملاقات شونده {visitorName} کد ملی {nationalId}";
                    break;

                case ActionEnum.InOutRequest:
                    durationInt = ShDate.Time2Min(duration);
                    cardTitle = "مجوز تردد";
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : string.Empty;
                    break;
                case ActionEnum.Transportation:
                    durationInt = ShDate.Time2Min(duration);
                    duration = duration == "0" ? "بر اساس تردد" : UtilitiesTools.MakeTimeFormat(duration);
                    requestedTime = isFinalApproved.HasValue && isFinalApproved.Value ? UtilitiesTools.ConvertToTimeFormat(requestedTime) : string.Empty;
                    break;
            }


            // acceptCode may arrive as DBNull from a data row. Otherwise it is converted through
            // Int16 to AcceptCodeEnum, and states other than the two handled below leave cardTitle
            // unchanged.
            if (!(acceptCode is DBNull) && acceptCode != null)
            {
                var acceptCodeEnum = (AcceptCodeEnum)Convert.ToInt16(acceptCode);
                switch (acceptCodeEnum)
                {
                    case AcceptCodeEnum.OnRevoking:
                        // OnRevoking puts its text before the title, while Revoke appends its text
                        // after it.
                        cardTitle = string.Concat("ابطال ", cardTitle);
                        break;
                    case AcceptCodeEnum.Revoke:
                        cardTitle += " - ابطال شده ";
                        break;
                }
            }

        }
    }
}
