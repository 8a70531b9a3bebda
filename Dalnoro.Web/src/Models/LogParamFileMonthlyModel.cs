/*
 * Serializable log entry for a change to one month's parameters. It carries the same header as the
 * other parameter logs, then ChangeDate, ChangeType, ParamFileMonthlyId and the month's values as
 * flat properties.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogParamFileMonthlyModel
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
        public int ParamFileMonthlyId { get; set; }
        /// <summary>
        /// Year and Month are separate Int16 values rather than a date, so nothing here keeps Month
        /// within 1 through 12.
        /// </summary>
        public Int16 Year { get; set; }
        public Int16 Month { get; set; }
        public int Inc_Work { get; set; }
        public int Max_Delay { get; set; }
        public int Abs_Cardex { get; set; }
        public int Nega_Mor { get; set; }
        /// <summary>
        /// Breakfast, lunch and dinner each get a start and end int pair, and H_S_Time and H_E_Time
        /// form another pair; no order between the two halves is enforced.
        /// </summary>
        public int Breakfast_S { get; set; }
        public int Breakfast_E { get; set; }
        public int Lunch_S { get; set; }
        public int Lunch_E { get; set; }
        public int Diner_S { get; set; }
        public int Diner_E { get; set; }
        public int Max_Jomeh { get; set; }
        public int Max_Ezafe1 { get; set; }
        public int MAX_MO_SHA { get; set; }
        public int Min_Ezafe1 { get; set; }
        public int F_Min_Ez { get; set; }
        public int Bain_Esteh { get; set; }
        public int Bain_Bim { get; set; }
        public int Bain_Bh { get; set; }
        public int Bain_Gh { get; set; }
        public int MaxHolid_Over { get; set; }
        public int MinHolid_Over { get; set; }
        public int H_S_Time { get; set; }
        public int H_E_Time { get; set; }
        public Int32 BranchCode { get; set; }
        #endregion
    }
}
