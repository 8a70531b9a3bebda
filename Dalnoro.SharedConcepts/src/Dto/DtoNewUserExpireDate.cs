using Dalnoro.Common;
using System;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// کلاس تبادل داده ایجاد تمدید تاریخ انقضای کاربر عضو واحد کاری قبلا تعریف شده 
    /// سمت کاربر
    /// </summary> 
    [System.Runtime.Serialization.DataContract()]
    public class DtoNewUserExpireDate : DtoNewEmployeeSummary
    {
        /// <summary>
        /// Only members marked DataMember cross the WCF boundary: UserId, Username, ExpireDate and
        /// IsActive, plus whatever DtoNewEmployeeSummary itself exposes. ExpireDate is nullable, so
        /// a message can leave it empty, and a receiver must handle null separately from a real
        /// date.
        /// </summary>
        public DtoNewUserExpireDate()
        {
        }
        /// <summary>
        /// شناسه تخصصی
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public System.Guid UserId { get; set; }

        /// <summary>
        /// نام کاربر
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string Username { get; set; }

        /// <summary>
        /// تاریخ انقضا
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<int> ExpireDate { get; set; }

        /// <summary>
        /// فعال
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public bool IsActive { get; set; }
    }
}
