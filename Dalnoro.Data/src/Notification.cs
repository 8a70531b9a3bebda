/*
 * Describes a notification with integer issue, start and end dates, attachment bytes with a name,
 * and a list of EmpNot links that the constructor starts empty. Each integer date gets a
 * PersianDateTime view. The view is converted through PersianDateConvertor on first read and
 * cached in a nullable field. The setters overwrite that cache without touching the integer field
 * it came from.
 */
using MD.PersianDateTime;
using System.Collections.Generic;

namespace Dalnoro.Data
{
    public class Notification : EntityBaseType
    {
        public const string TableName = "Notification";

        public Notification()
        {
            // Starting with an empty list lets callers add EmpNot entries right away instead of
            // checking for null first.
            this.EmpNots = new List<EmpNot>();
        }

        public int Id { get; set; }
        public string NotificationNumber { get; set; }
        public int IssueDate { get; set; }
        public string Title { get; set; }
        public string NotificationContent { get; set; }
        public int StartDate { get; set; }
        public int EndDate { get; set; }
        public bool SendToAll { get; set; }
        public int BranchCode { get; set; }
        public byte[] Attachment { get; set; }
        public string AttachmentName { get; set; }

        public virtual Branch Branch { get; set; }
        public virtual List<EmpNot> EmpNots { get; set; }


        /// <summary>
        /// Null until IssueDateStandardDatePersian is first read or set.
        /// </summary>
        private PersianDateTime? issueDateStandardDatePersian_;

        /// <summary>
        /// Converts IssueDate to a DateTime, drops the time with .Date and caches the result, so
        /// later edits to IssueDate are not seen once the cache is filled.
        /// </summary>
        public PersianDateTime IssueDateStandardDatePersian
        {
            get
            {
                if (!issueDateStandardDatePersian_.HasValue)
                {
                    issueDateStandardDatePersian_ = new PersianDateTime(PersianDateConvertor.Convert2StandardDate(IssueDate).Date);
                }
                return issueDateStandardDatePersian_.Value;
            }

            set
            {
                issueDateStandardDatePersian_ = value;
            }
        }




        private PersianDateTime? startDateStandardDatePersian_;

        /// <summary>
        /// Same lazy conversion and caching applied to StartDate.
        /// </summary>
        public PersianDateTime StartDateStandardDatePersian
        {
            get
            {
                if (!startDateStandardDatePersian_.HasValue)
                {
                    startDateStandardDatePersian_ = new PersianDateTime(PersianDateConvertor.Convert2StandardDate(StartDate).Date);
                }
                return startDateStandardDatePersian_.Value;
            }

            set
            {
                startDateStandardDatePersian_ = value;
            }
        }



        private PersianDateTime? endDateStandardDatePersian_;

        /// <summary>
        /// Same lazy conversion applied to EndDate. Each date has its own cache, so the three views
        /// can be read in any order.
        /// </summary>
        public PersianDateTime EndDateStandardDatePersian
        {
            get
            {
                if (!endDateStandardDatePersian_.HasValue)
                {
                    endDateStandardDatePersian_ = new PersianDateTime(PersianDateConvertor.Convert2StandardDate(EndDate).Date);
                }
                return endDateStandardDatePersian_.Value;
            }

            set
            {
                endDateStandardDatePersian_ = value;
            }
        }


    }
}
