/*
 * Flat record of one parallel approver's state on a request's card and section, with timing fields
 * and display titles.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoParallelApproveState
    {
        public int ParallelEmpNo { get; set; }
        public string ParallelFullName { get; set; }
        public int RequestID { get; set; }
        /// <summary>
        /// Card_No is an int here, while DtoMobileRequestSummaryInfo and DtoRequestInfo hold the
        /// card number as a short.
        /// </summary>
        public int Card_No { get; set; }
        public int Sec_No { get; set; }
        public DateTime StartDate { get; set; }
        public bool Finalize { get; set; }
        public DateTime Modi_Date { get; set; }
        public int Duration { get; set; }
        public int IsDay { get; set; }
        public int CardType { get; set; }
        public string CardTitle { get; set; }
        public string SectionTitle { get; set; }
        public int IsParallelForCard { get; set; }
    }
}
