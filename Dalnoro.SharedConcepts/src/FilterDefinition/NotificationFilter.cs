using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// تعاریف قابل جست و جو برای ابلاغیه ها
    /// </summary>
    [DataContract]
    public class NotificationFilter
    {
        /// <summary>
        /// کدهای مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> NotificationIds { get; set; }
        /// <summary>
        /// شماره ابلاغهای مورد جست و جو
        /// </summary>
        [DataMember]
        public List<string> NotificationNumbers { get; set; }
        /// <summary>
        /// شبیه شماره ابلاغ مورد جست و جو بوسیله 
        /// </summary>
        [DataMember]
        public string NotificationNumberLike { get; set; }
        /// <summary>
        /// تاریخ صدور بخش از
        /// </summary>
        [DataMember]
        public int? IssueDateFrom { get; set; }
        /// <summary>
        /// تاریخ صدور بخش تا
        /// </summary>
        [DataMember]
        public int? IssueDateTo { get; set; }
        /// <summary>
        /// شبیه عنوان ابلاغ مورد جست و جو
        /// </summary>
        [DataMember]
        public string TitleLike { get; set; }
        /// <summary>
        /// شبیه محتوای ابلاغ مورد جست و جو
        /// </summary>
        [DataMember]
        public string ContentLike { get; set; }
        /// <summary>
        /// تاریخ شروع ابلاغ از
        /// </summary>
        [DataMember]
        public int? StartDateFrom { get; set; }
        /// <summary>
        /// تاریخ شروع ابلاغ تا
        /// </summary>
        [DataMember]
        public int? StartDateTo { get; set; }
        /// <summary>
        /// تاریخ پایان ابلاغ از
        /// </summary>
        [DataMember]
        public int? EndDateFrom { get; set; }
        /// <summary>
        /// تاریخ پایان ابلاغ تا
        /// </summary>
        [DataMember]
        public int? EndDateTo { get; set; }
        /// <summary>
        /// فرصت همپوشانی ابلاغ از
        /// </summary>
        [DataMember]
        public int? IntervalOverlapFrom { get; set; }
        /// <summary>
        /// فرصت همپوشانی ابلاغ تا
        /// </summary>
        [DataMember]
        public int? IntervalOverlapTo { get; set; }
        /// <summary>
        /// برای عموم ارسال گردد
        /// </summary>
        [DataMember]
        public bool? SendToAll { get; set; }
    
        /// <summary>
        /// Codes of the branches whose notifications are wanted. The other fields in this class
        /// narrow by ids, exact or partial numbers, titles, content, the public-sending flag, and
        /// ranges on issue, start, end and overlap. Those range bounds are nullable ints rather
        /// than DateTime, unlike the shift filter, so each bound can be sent or left unset on its
        /// own.
        /// </summary>
        [DataMember]
        public List<int> BranchCodes { get; set; }
    }
}
