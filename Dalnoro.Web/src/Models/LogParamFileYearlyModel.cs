/*
 * Serializable log entry for a change to one year's parameters: the shared log header, ChangeDate,
 * ChangeType, ParamFileYearlyId, Year, a Ramedan start and end date, Saved_Mor and BranchCode.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogParamFileYearlyModel
    {
        #region parent props
        public int Id { get; set; }
        public int UserId { get; set; }
        public Int16 ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        #endregion

        #region this properties
        public DateTime ChangeDate { get; set; }
        public Int16 ChangeType { get; set; }
        public int ParamFileYearlyId { get; set; }
        public Int16 Year { get; set; }
        /// <summary>
        /// Both Ramedan dates are non-nullable DateTime values, so an unset one reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartDateRamedan { get; set; }
        public DateTime EndDateRamedan { get; set; }
        public int Saved_Mor { get; set; }
        public Int32 BranchCode { get; set; }
        #endregion
    }
}
