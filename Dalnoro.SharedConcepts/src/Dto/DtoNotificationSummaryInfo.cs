using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Light view of a notification for lists, without its content, attachment or recipients.
    /// </summary>
    [DataContract]
    public class DtoNotificationSummaryInfo
    {
        public DtoNotificationSummaryInfo()
        {
        }

        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// شماره اطلاعیه
        /// </summary>
        [DataMember]
        public string NotificationNumber { get; set; }
        /// <summary>
        /// تاریخ ایجاد
        /// </summary>
        [DataMember]
        public int IssueDate { get; set; }
        /// <summary>
        /// عنوان
        /// </summary>
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// تاریخ شروع نمایش
        /// </summary>
        [DataMember]
        public int StartDate { get; set; }
        /// <summary>
        /// تاریخ پایان نمایش
        /// </summary>
        [DataMember]
        public int EndDate { get; set; }
    }
}
