using Dalnoro.Common;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// کلاس تبادل داده ایجاد معرفی نامه
    /// سمت کاربر
    /// </summary> 
    [System.Runtime.Serialization.DataContract()]
    public class DtoNewNotification
    {
        /// <summary>
        /// Unlike the other carriers here, this class does not derive from DtoBase, so it carries
        /// only the members declared below. EmpNots is marked DataMember, so the linked employee
        /// entries travel with the notification. The constructor does not create the list, so it is
        /// null unless a caller assigns it. The dates are plain ints with no null option, so an
        /// unset date is sent as zero. Attachment is a byte array serialized inline in the message,
        /// which means the message grows with the file size. AttachmentName is a separate field and
        /// is not tied to the array by any check in this class.
        /// </summary>
        public DtoNewNotification()
        {
        }
        /// <summary>
        /// شماره تخصصی
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int Id { get; set; }

        /// <summary>
        /// شماره معرفی نامه
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string NotificationNumber { get; set; }

        /// <summary>
        /// تاریخ صدور
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int IssueDate { get; set; }

        /// <summary>
        /// عنوان
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string Title { get; set; }

        /// <summary>
        /// متن
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string NotificationContent { get; set; }

        /// <summary>
        /// تاریخ شروع
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int StartDate { get; set; }

        /// <summary>
        /// تاریخ پایان
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int EndDate { get; set; }

        /// <summary>
        /// ارسال برای همه
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public bool SendToAll { get; set; }

        /// <summary>
        /// کد شرکت
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int BranchCode { get; set; }

        /// <summary>
        /// پیوست
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public byte[] Attachment { get; set; }

        /// <summary>
        /// نام پیوست
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string AttachmentName { get; set; }

        /// <summary>
        /// اشتراک معرفی نامه و شماره سازمان
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public System.Collections.Generic.List<DtoNewEmpNot> EmpNots { get; set; }
    }
}
