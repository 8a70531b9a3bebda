/*
 * Wraps an employee's remaining kardex balance, RemainCardexValue, with derived views: a whole-day
 * count, a sign check, an hour/minute split and three display strings. The day divisor is
 * EstehDayTime when it exceeds the value read at 91336, otherwise the value read at 91340.
 * RemainCardexInDays and RemainCardexValueFormatted both make that same choice, so a change to one
 * must be matched in the other. Negativity is judged against the value read at 91344, and the
 * negative strings print absolute parts with a minus sign added. Every getter recomputes from the
 * settable properties, so nothing is cached.
 */
using Dalnoro.Data;
using Singletons;
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class RemainKardexExtendedInformation
    {
        public RemainKardexExtendedInformation()
        {

        }
        public int Emp_No { get; set; }
        public int BranchCode { get; set; }
        public int RemainCardexValue { get; set; }
        public bool IsMoreDay { get; set; }
        public int M_M_Date{ get; set; }
        public int EstehDayTime { get; set; }
        public int RemainCardexInDays
        {
            get
            {
                int returnValue;
                // Integer division truncates toward zero, so a negative balance gives a negative
                // or zero day count: if 480 passes the check, 1000 / 480 = 2 and -1000 / 480 = -2.
                if (this.EstehDayTime > EmbeddedDataReader.ReadInt32(91336))
                {
                    returnValue = this.RemainCardexValue / this.EstehDayTime;
                }
                else
                    returnValue = this.RemainCardexValue / EmbeddedDataReader.ReadInt32(91340);
                return returnValue;
            }
        }
        public string RemainCardexInDaysString
        {
            get
            {
                // The minus sign goes after the absolute day count, so a balance flagged negative
                // whose day count truncates to 0 prints as 0-.
                if (!IsKardexNegative)
                    return RemainCardexInDays.ToString();
                else
                    return string.Format("{0}-", Math.Abs(RemainCardexInDays).ToString());
            }
        }
        public bool IsKardexNegative
        {
            get
            {
                return RemainCardexValue < EmbeddedDataReader.ReadInt32(91344);
            }
        }
        public int[] RemainCardexInHoursMinutes
        {
            get
            {
                return RemainCardexValue.ToDisplayHoursMinutesFromMinutes();
            }
        }
        /// <summary>
        /// Day count followed by the leftover hours and minutes. The leftover is taken modulo
        /// the same divisor that RemainCardexInDays uses.
        /// </summary>
        public string RemainCardexValueFormatted
        {
            get
            {
                // In C# the remainder keeps the dividend's sign, so -1000 % 480 = -40, and hour
                // and minutes can come out negative. The Math.Abs calls in the negative branch
                // strip that sign.
                var remainValue = RemainCardexValue % (this.EstehDayTime > EmbeddedDataReader.ReadInt32(91336)
                    ? this.EstehDayTime
                    : EmbeddedDataReader.ReadInt32(91340));
                var dayPart = RemainCardexInDays;
                var hour = remainValue / EmbeddedDataReader.ReadInt32(91348);
                var minutes = remainValue % EmbeddedDataReader.ReadInt32(91352);
                var isNegative = IsKardexNegative;
                // The day count and the resource unit title appear only when the day count is
                // nonzero; otherwise only hh:mm is shown.
                var remainCardexPartOfKardex = dayPart != 0
                    ? string.Format("{0} {3} {1:00}:{2:00}",
                        dayPart,
                        hour,
                        minutes,
                        EmployeeSummaryInformation.StringResourcesProvider.CardexFileResource.HoursUnitTitle)
                    : string.Format("{0:00}:{1:00}", hour, minutes);
                if (isNegative)
                    remainCardexPartOfKardex =
                        dayPart != 0
                        ? string.Format("-{0} {3} {1:00}:{2:00}",
                            Math.Abs(dayPart),
                            Math.Abs(hour),
                            Math.Abs(minutes),
                            EmployeeSummaryInformation.StringResourcesProvider.CardexFileResource.HoursUnitTitle)
                        : string.Format("-{0:00}:{1:00}", Math.Abs(hour), Math.Abs(minutes));
                return remainCardexPartOfKardex;
            }
        }
        public string RemainCardexTimeValueFormatted
        {
            get
            {
                var hourMinutes = RemainCardexInHoursMinutes;
                var hour = hourMinutes[0];
                var minutes = hourMinutes[1];
                if (!IsKardexNegative)
                    return string.Format("{0:00}:{1:00}", hour, minutes);
                else
                    return string.Format("{0:00}:{1:00}-", Math.Abs(hour), Math.Abs(minutes));
            }
        }
        public EmployeeSummaryInformation EmployeeSummaryInformation { get; set; }
    }
}
