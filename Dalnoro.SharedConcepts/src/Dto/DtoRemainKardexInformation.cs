using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// مشخصات کارت باقی مانده
    /// </summary>
    [DataContract]
    public class DtoRemainKardexInformation
    {
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// کد شعبه
        /// </summary>
        [DataMember]
        public int BranchCode { get; set; }
        /// <summary>
        /// وضعیت کارت باقی مانده
        /// </summary>
        [DataMember]
        public int RemainCardexValue { get; set; }
        /// <summary>
        /// آیا کارت باقی مانده خارج از حد مجاز مجازات و تشویق است
        /// </summary>
        [DataMember]
        public bool IsMoreDay { get; set; }
        /// <summary>
        /// تاریخ
        /// </summary>
        [DataMember]
        public int M_M_Date { get; set; }
        /// <summary>
        /// احتساب روز کاری
        /// </summary>
        [DataMember]
        public int EstehDayTime { get; set; }

        public int RemainCardexInDays
        {
            get
            {
                // The divisor is never below PropertyKard.TimeWork, even when EstehDayTime is zero
                // or smaller. This keeps the day count from dividing by zero.
                var maxDayTime = this.EstehDayTime > (short)PropertyKard.TimeWork ? this.EstehDayTime : (short)PropertyKard.TimeWork ;
                // Integer division truncates toward zero, so a negative balance rounds up toward
                // zero. For example, -500 over 480 gives -1 day.
                var remain = this.RemainCardexValue / maxDayTime;
                return remain;
            }
        }

        /// <summary>
        /// تعداد روز باقیمانده
        /// </summary>
        public string RemainCardexInDaysString
        {
            get
            {
                if (IsKardexNegative)
                {
                    return $"{Math.Abs(RemainCardexInDays)}-";
                }
                else
                {
                    var remain = RemainCardexInDays;
                    return Convert.ToString(remain);
                }
                
            }
        }


        public int[] RemainCardexInHoursMinutes
        {
            get
            {
                // The value is treated as total minutes, and the result holds hours at index 0 and
                // minutes at index 1.
                var convertedMin = Convert.ToInt32(RemainCardexValue);//Convert Remain To Total Minute
                return DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ExtractHourAndMinuteFromMinutes(convertedMin);
            }
        }

        public bool IsKardexNegative
        {
            get
            {
                // The balance counts as negative only when it is below PropertyKard.Without, not
                // below zero.
                return RemainCardexValue < (int)PropertyKard.Without;
            }
        }

        public string RemainCardexValueFormatted
        {
            get
            {
                // Only the remainder after whole days is split into hours and minutes. The
                // remainder is taken over the same floored divisor as RemainCardexInDays.
                var remain = RemainCardexValue % (this.EstehDayTime > (short)PropertyKard.TimeWork ? this.EstehDayTime : (short)PropertyKard.TimeWork); //used for total remain time not for day
                var day = RemainCardexInDays;
                var hour = remain / 60;
                var minute = remain % 60;
                var isNegative = IsKardexNegative;

                string result;

                if (day != 0)
                {
                    result = $"{day} {Localization.TimeDurationLocalize.CardexDay} {hour:00}:{minute:00}";
                }
                else
                {
                    result = $"{hour:00}:{minute:00}";
                }
                
                if (isNegative)
                {
                    if (day != 0)
                    {
                        // Day, hour and minute each carry the sign of a negative balance. Their
                        // absolute values are shown with a single leading minus.
                        result = $"-{Math.Abs(day)} {Localization.TimeDurationLocalize.CardexDay} {Math.Abs(hour):00}:{Math.Abs(minute):00}";
                    }
                    else
                    {
                        result = $"-{Math.Abs(hour):00}:{Math.Abs(minute):00}";
                    }
                }

                return result;
            }

        }

        public string RemainCardexTimeValueFormatted
        {
            get
            {

                var remainTimeHourMinute = RemainCardexInHoursMinutes;
                var hour = remainTimeHourMinute[0];
                var minute = remainTimeHourMinute[1];
                var isNegative = IsKardexNegative;

                var result = $"{hour:00}:{minute:00}";
                
                if (isNegative)
                    result = $"{Math.Abs(hour):00}:{Math.Abs(minute):00}-";

                return result;

            }
        }

        /// <summary>
        /// Only members marked DataMember are serialized. The computed properties above are rebuilt
        /// on the client from RemainCardexValue and EstehDayTime.
        /// </summary>
        [DataMember]
        public DtoEmployeeSummaryInformation EmployeeSummaryInformation { get;set;}
    }
}
