/*
 * Holds a notification: its number, title, content and three dates, an optional attachment, and
 * the employees it targets. Each date is kept twice, as an integer and as a string whose
 * PersianDateValidation names that integer as its source. SendToAll and the EmpNots list of
 * employee links together describe who receives it.
 */
using Support;
using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class NotificationModel
    {
        public int Id { get; set; }

        [ClientStringLength(1, 100)]
        [ColumnName("Number10")]
        [RequiredValidation("")]
        public string NotificationNumber { get; set; }

        [ColumnName("IssueDate")]
        [PersianDateValidation(SourcePropertyName = "IssueDate")]
        public string IssueDateFormatted { get; set; }
        /// <summary>
        /// The integer dates carry no attributes; only their string partners are validated and
        /// mapped to the IssueDate, Start and End columns.
        /// </summary>
        public int IssueDate { get; set; }

        [ClientStringLength(3, 1000)]
        [ColumnName("Title")]
        [RequiredValidation("")]
        public string Title { get; set; }

        [ColumnName("Content")]
        [RequiredValidation("")]
        public string NotificationContent { get; set; }

        [ColumnName("Start")]
        [PersianDateValidation(SourcePropertyName = "StartDate")]
        public string StartDateFormatted { get; set; }
        public int StartDate { get; set; }

        [ColumnName("End")]
        [PersianDateValidation(SourcePropertyName = "EndDate")]
        public string EndDateFormatted { get; set; }
        public int EndDate { get; set; }

        [ColumnName("SendToAll")]
        public bool SendToAll { get; set; }

        public int BranchCode { get; set; }

        /// <summary>
        /// The attachment bytes, its name and HasAttachment are separate properties, and nothing in
        /// this class keeps them in step.
        /// </summary>
        public byte[] Attachment { get; set; }
        public string AttachmentName { get; set; }
        public bool HasAttachment { get; set; }

        public List<EmpNotModel> EmpNots { get; set; }
    }
}
