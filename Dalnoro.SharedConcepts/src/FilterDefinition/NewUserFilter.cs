using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// فیلتر کاربران
    /// </summary>
    [DataContract]
    public class NewUserFilter
    {
        /// <summary>
        /// فیلتر بر اساس آیدی های کاربران
        /// </summary>
        [DataMember]
        public List<Guid> UserIds
        {
            // An unset list is null after deserialization. Consumers must handle null and empty
            // lists on every list filter in this class.
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام کاربری شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public string UsernameLike
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام کاربری
        /// </summary>
        [DataMember]
        public string Username
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر ساس کد ملی
        /// </summary>
        [DataMember]
        public string NationalId
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس شماره پرسنلی
        /// </summary>
        [DataMember]
        public List<long> EmployeeNumbers
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس شماره پرسنلی شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public long? EmployeeNumberLike
        {
            // This is a nullable long, unlike the string "Like" filters, so a partial match has to
            // come from the numeric value. Leading zeros cannot be carried.
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس شماره های شناسایی ملی 
        /// </summary>
        [DataMember]
        public List<long> PersonalNumbers
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس شماره های شناسایی ملی که شبیه به مقدار داده شده باشد
        /// </summary>
        [DataMember]
        public long? PersonalNumberLike
        {
            // Like EmployeeNumberLike, this is held as a nullable long. Leading zeros of the
            // entered value are lost.
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس فعال بودن کاربر یا نبودن آن
        /// </summary>
        [DataMember]
        public bool? IsActive
        {
            // Nullable so that three states can travel: true, false, or null when no value was
            // set.
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس کدهای شعبه ها
        /// </summary>
        [DataMember]
        public List<int> BranchCodes
        {
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس برابر یا مخالف بودن شناسه مسئول
        /// </summary>
        [DataMember]
        public bool? ParentUserIdsIsNull
        {
            // Nullable so the sender can leave this unset instead of forcing true or false.
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس شناسه هایی که مسئول با چیکدام از انهاست
        /// </summary>
        [DataMember]
        public List<Guid> ParentUserIds
        {
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس کدهای دسترسی
        /// </summary>
        [DataMember]
        public List<short> AccessDomain
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس سطح دسترسی سایت
        /// </summary>
        [DataMember]
        public List<short> AccessLevel
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس دسترسی سایت در بازه ای زمانی
        /// </summary>
        [DataMember]
        public List<short> AccessTime
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام کاربری ایستیردو شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public string ActiveDirectoryUsernameLike
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام کاربری ایستیرداو
        /// </summary>
        [DataMember]
        public string ActiveDirectoryUsername
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable and serialized, so null, true and false all reach the service as distinct
        /// values.
        /// </summary>
        [DataMember]
        public bool? WorkflowAccessDomainIsNull
        {
            get;
            set;
        }
        [DataMember]
        public List<int> WorkflowAccessDomain
        {
            get;
            set;
        }
        /// <summary>
        /// The six Has* members are nullable ints. Each can be left null independently of the
        /// others.
        /// </summary>
        [DataMember]
        public int? HasAtLeastOneApplication
        {
            get;
            set;
        }
        [DataMember]
        public int? HasAllApplication
        {
            get;
            set;
        }
        [DataMember]
        public int? HasNotAllApplication
        {
            get;
            set;
        }
        [DataMember]
        public int? HasAtLeastOneUserAccessSetting
        {
            get;
            set;
        }
        [DataMember]
        public int? HasAllUserAccessSetting
        {
            get;
            set;
        }
        [DataMember]
        public int? HasNotAllUserAccessSetting
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام کاربر شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public string NameLike
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام خانوادگی کاربر شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public string FamilyLike
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام و نام خانوادگی کاربر شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public string NameFamilyLike
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس نام خانوادگی و نام کاربر شبیه به رشته‌ی داده شده
        /// </summary>
        [DataMember]
        public string FamilyNameLike
        {
            get;
            set;
        }
        /// <summary>
        /// بخشی از عنوان بخشهایی که کاربر به آنها دسترسی دارد. فقط برای بخشهای پیگیری و BPC و مدیریتی معتبر خواهد بود
        /// </summary>
        [DataMember]
        public string SectionTitleLike
        {
            // The existing summary limits this to certain section kinds. Values for other sections
            // carry no meaning here.
            get;
            set;
        }
        /// <summary>
        /// ‍شماره بخشهایی که کاربر به آنها دسترسی دارد. فقط برای بخشهای پیگیری و BPC و مدیریتی معتبر خواهد بود
        /// </summary>
        [DataMember]
        public List<int> SectionNumbers
        {
            // The same section limit applies as for SectionTitleLike.
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس قراردادهایی که منقضی شده و پایان یافته اند
        /// </summary>
        [DataMember]
        public bool? IsCut
        {
            get;
            set;
        }
        
        /// <summary>
        /// فیلتر بر اساس فعال ر غیر فعال بودن کاربر در سیستم عامل آوا
        /// </summary>
        [DataMember]
        public bool? SysActive
        {
            get;
            set;
        }

        /// <summary>
        /// این فیلتر باعث حذف کاربر مدیر از نتایج خواهد شد
        /// </summary>
        [DataMember]
        public bool ExcludeAdmin
        {
            // This is a plain bool, not a nullable one. When omitted from a message it
            // deserializes as false, so it can never be "unset".
            get;
            set;
        }
    }
}
