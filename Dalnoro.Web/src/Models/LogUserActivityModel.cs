/*
 * Serializable record of one user action; its header swaps the AdditionalInformation of the other
 * log models for an ActivityDate, and a free-text Description follows.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogUserActivityModel
    {
        #region parent props
        public int Id { get; set; }
        public int UserId { get; set; }
        public Int16 ApplicationId { get; set; }
        public string Username { get; set; }
        public DateTime ActivityDate { get; set; }
        #endregion

        #region this properties
        public string Description { get; set; }
        #endregion
    }
}
