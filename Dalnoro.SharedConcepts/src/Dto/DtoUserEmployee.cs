using Dalnoro.Common;
using System; 

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// نام کلاس: DtoUserEmployee
    /// تعریف تبادل داده اشتراک کاربر و کارمند
    /// <para>تعریف فازی جدایی کاربر و کارمند</para>
    /// تاریخ تهیه : 1398/10/25
    /// سمت سرور
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class DtoUserEmployee : DtoBase
    {
        /// <summary>
        /// Each instance links one UserId to one Emp_No for one ApplicationId. User is marked
        /// DataMember, so when it is set, the whole DtoUser object is serialized along with the
        /// link. If it is left null, only the keys are sent.
        /// </summary>
        public DtoUserEmployee()
        {
        }
        /// <summary>
        /// شماره تخصصی
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int Id { get; set; }

        /// <summary>
        /// شناسه تخصصی چند به یک کاربر
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public System.Guid UserId { get; set; }

        /// <summary>
        /// کد شخص شماره یک نام یا نام خانوادگی یا شماره ملی یا شماره شناسنامه کارمند
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int Emp_No { get; set; }

        /// <summary>
        /// کد نرم افزار
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int ApplicationId { get; set; }

        /// <summary>
        /// وابسته به  کلاس کاربر
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public DtoUser User { get; set; }
    }
}
