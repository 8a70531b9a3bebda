/*
 * Holds one request by RefNumber for an Emp_No, from S_Date to a nullable E_Date, with its Type
 * and CurrentDate.
 */
using System;
using System.Collections.Generic;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class MorMamWithAttendance
    {
        public MorMamWithAttendance()
        {
            // The list is created empty here so callers can add entries straight away, though the
            // public setter can still replace it.
            DataFileInData = new List<MorMamWithAttendanceDataFileInfo>();
        }
        public long RefNumber { get; set; }
        public int Emp_No { get; set; }
        public int S_Date { get; set; }
        public int? E_Date { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// تاریخ حاضر و در دسترس ارسال درخواست 
        /// </summary>
        public int CurrentDate { get; set; }
        public List<MorMamWithAttendanceDataFileInfo> DataFileInData { get; set; }
    }

}
