using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Full notification as it is sent between client and service, including the attachment bytes
    /// and the recipient links.
    /// </summary>
    [DataContract]
    public class DtoNotification
    {
        public DtoNotification()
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
        /// توضیحات اطلاعیه
        /// </summary>
        [DataMember]
        public string NotificationContent { get; set; }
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
        /// <summary>
        /// اطلاعیه برای همه ارسال شود
        /// </summary>
        [DataMember]
        public bool SendToAll { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        /// <summary>
        /// فایل پیوست
        /// </summary>
        [DataMember]
        public byte[] Attachment { get; set; }
        /// <summary>
        /// نام فایل پیوست
        /// </summary>
        [DataMember]
        public string AttachmentName { get; set; }
        /// <summary>
        /// EmpNots is not created by the constructor, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public List<DtoEmpNot> EmpNots { get; set; }
    }
}
