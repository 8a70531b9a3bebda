/*
 * Serializable change-log record of who changed what and when, with the changed data kept as one
 * string.
 */
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogChangeDataModel
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        public short ApplicationId { get; set; }

        public string Username { get; set; }

        /// <summary>
        /// ChangeType is a short, not an enum, so its code meanings are not defined in this type.
        /// </summary>
        public short ChangeType { get; set; }

        public DateTime ChangeDate { get; set; }

        public string ContextDescription { get; set; }

        public string AdditionalInformation { get; set; }

        public string CurrentData { get; set; }
    }
}
