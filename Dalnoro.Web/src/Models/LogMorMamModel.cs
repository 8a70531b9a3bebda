/*
 * Serializable log record with a common header of Id, UserId, ApplicationId, Username and
 * AdditionalInformation, followed by MorMam entry fields such as the employee number, dates, type,
 * status and reference number.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogMorMamModel
    {
        public long Id { get; set; }
        public int UserId { get; set; }
        public Int16 ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }

        public string Emp_No { get; set; }
        /// <summary>
        /// Issue, start, end and old issue dates are doubles here, while MorMamModel keeps its
        /// dates as int and DateofInsert below is a DateTime.
        /// </summary>
        public double IssueDate { get; set; }
        public double S_Date { get; set; }
        public double E_Date { get; set; }
        public double OldIssue { get; set; }
        public string Requested { get; set; }
        public string Typ { get; set; }
        public string Inc_Typ { get; set; }
        public Int16 Status { get; set; }
        public string Babat { get; set; }
        public long RefNumber { get; set; }
        public DateTime DateofInsert { get; set; }
    }
}
