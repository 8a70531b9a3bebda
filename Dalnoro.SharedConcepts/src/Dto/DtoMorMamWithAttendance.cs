/*
 * Holds an employee record keyed by RefNumber, spanning S_Date and an optional E_Date, with its
 * data-file entries of Time and Status.
 */
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoMorMamWithAttendance
    {
        /// <summary>
        /// Starts the list empty so items can be added without a null check.
        /// </summary>
        public DtoMorMamWithAttendance() => DataFileInData = new List<DtoMorMamWithAttendanceDataFileInfo>();
        public long RefNumber { get; set; }
        public int Emp_No { get; set; }
        public int S_Date { get; set; }
        public int? E_Date { get; set; }
        public int Type { get; set; }
        public int CurrentDate { get; set; }
        public List<DtoMorMamWithAttendanceDataFileInfo> DataFileInData { get; set; }
    }
    public class DtoMorMamWithAttendanceDataFileInfo
    {
        public long Id { get; set; }
        public int Time { get; set; }
        public short Status { get; set; }
    }
}
