/*
 * Kardex balance report row that splits the remaining value, which the code treats as minutes,
 * into whole days and an hours:minutes remainder.
 */
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.Report.DtoReports
{
    public class DtoRemainKardex : DtoRemainKardexInformation
    {
        public string Family { get; set; }
        public string Name { get; set; }
        public string NameFamily { get { return Name + " " + Family; } }
        public string FamilyName { get { return Family + " " + Name; } }
        public string FullName { get { return $"{NameFamily} ({Emp_No})"; } }

        /// <summary>
        /// Integer division truncates toward zero, so with EstehDayTime 480 a value of -1000 gives
        /// -2 days.
        /// </summary>
        public int RemainDay { get { return RemainCardexValue / EstehDayTime; } }
        public string RemainHourly
        {
            get
            {
                // Uses the absolute value so the remainder is never negative: -1000 and 480 leave
                // 40, shown as 00:40-, with the sign trailing.
                var remainTime = Math.Abs(RemainCardexValue) % EstehDayTime;//زمان باقیمانده
                var hour = remainTime / 60;
                var minute = remainTime % 60; ;
                string remainTimeString = $"{hour:00}:{minute:00}";
                if (RemainCardexValue < 0)
                    remainTimeString = $"{Math.Abs(hour):00}:{Math.Abs(minute):00}-";
                return remainTimeString;
            }
        }
        public string RemainTime { get { return RemainCardexTimeValueFormatted; } }
        public string SectionTitle { get; set; }
        public string GroupTitle { get; set; }
    }
}
