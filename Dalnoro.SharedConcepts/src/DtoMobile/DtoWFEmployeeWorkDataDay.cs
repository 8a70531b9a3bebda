/*
 * Holds one employee's work data for a single date as plain settable properties, with no logic.
 * Its collections are not initialized here, so each stays null until a caller assigns it.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoWFEmployeeWorkDataDay
    {
        public DateTime Date { get; set; }
        public int CalendarDayStatus { get; set; }
        public int Shift_No { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public int AddedDay { get; set; }
        public int MorMamCode { get; set; }
        public bool DailyOverType { get; set; }
        /// <summary>
        /// Nullable, so an absent value stays distinct from zero.
        /// </summary>
        public int? OverValue1 { get; set; }
        public int? OverValue2 { get; set; }
        public bool IsNotEmployee { get; set; }
        public bool IsRamezan { get; set; }
        public List<DtoWFEmployeeWorkDataDataFile> DataFiles { get; set; }
        /// <summary>
        /// A fixed-size array, unlike the list properties beside it.
        /// </summary>
        public OperationResultStatus[] Errors { get; set; }
        public List<DtoMobileRequestSummaryInfo> DailyRequests { get; set; }
    }
}
