using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class UserActivityFilter
    {
        /// <summary>
        /// شناسه های کاربران
        /// </summary>
        [DataMember]
        public List<Guid> UserIds { get; set; }

        /// <summary>
        /// نوع برنامه
        /// </summary>
        [DataMember]
        public List<ApplicationEnum> ApplicationEnums { get; set; }

        /// <summary>
        /// تاریخ شروع فعالیت کاربر
        /// </summary>
        [DataMember]
        public DateTime? ActivityDateFrom { get; set; }

        /// <summary>
        /// تاریخ پایان فعالیت کاربر
        /// </summary>
        [DataMember]
        public DateTime? ActivityDateTo { get; set; }

        /// <summary>
        /// ای پی سیستم کاربر هنگام فعالیت
        /// </summary>
        [DataMember]
        public string ClientIp { get; set; }

        /// <summary>
        /// شناسه منوهایی که قبلا باز شده اند
        /// </summary>
        [DataMember]
        public List<int> MenuCodes { get; set; }

        /// <summary>
        /// شناسه ی نوع عملیاتی که کاربر انجام داده
        /// </summary>
        [DataMember]
        public List<int> ActionTypes { get; set; }
    }
}
