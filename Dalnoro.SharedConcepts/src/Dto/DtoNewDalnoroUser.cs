using Dalnoro.Common;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// کلاس تبادل داده ایجاد کاربر
    /// سمت کاربر
    /// </summary> 
    [System.Runtime.Serialization.DataContract()]
    public class DtoNewDalnoroUser : DtoBase
    {
        /// <summary>
        /// The five lists UserEmployees, UserFunctions, UserSections, UserCards and UserGates have
        /// no DataMember attribute. Because the class is a DataContract, the serializer skips them,
        /// so they are never sent and arrive null at the other side. Only code in the same process
        /// sees their contents. The constructor creates none of them, so they are also null on a
        /// fresh instance until assigned, and callers must check for null before adding or
        /// iterating. Every scalar marked DataMember is sent even when left at its default: zero
        /// for the int and short fields, false for IsActive, and null for the nullable ones. The
        /// receiver cannot tell an explicit zero from an unset value, which matters for the shift
        /// tolerances, the free time range and PastDataAccessMonth. ExpireDate, UserAccessGroupId,
        /// WF_AccessDomain, ParentUserId and PasswordChangeDate are nullable, so absence can be
        /// expressed for them. Password is an ordinary string DataMember and travels in the message
        /// like any other field.
        /// </summary>
        public DtoNewDalnoroUser()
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
        /// کلمه عبور
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string Password { get; set; }

        /// <summary>
        /// کد شخص شماره 1 می تواند کارمربوط به کاربر باشد البته برای مشتریان که کارمند تعریف نمی شوند هم باید این مقدار مشخص شود
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<long> Emp_No { get; set; }

        /// <summary>
        /// فعال
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public bool IsActive { get; set; }

        /// <summary>
        /// گروه دسترسی منابع انسانی
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<int> UserAccessGroupId { get; set; }

        /// <summary>
        /// کد شرکت
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int BranchCode { get; set; }

        /// <summary>
        /// پدر
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<System.Guid> ParentUserId { get; set; }

        /// <summary>
        /// حالت دسترسی
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public short AccessDomain { get; set; }

        /// <summary>
        /// سطح دسترسی
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public short AccessLevel { get; set; }

        /// <summary>
        /// گرنش شیفت
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public short AccessTime { get; set; }

        /// <summary>
        /// مجاز بودن ورود قبل از شروع
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int ShiftStartTolerance { get; set; }

        /// <summary>
        /// مجاز بودن خروج بعد از پایان
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int ShiftEndTolerance { get; set; }

        /// <summary>
        /// بازه شروع ترد
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int FreeStartTime { get; set; }

        /// <summary>
        /// بازه پایان تردد
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int FreeEndTime { get; set; }

        /// <summary>
        /// تاریخ انقضا
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<int> ExpireDate { get; set; }

        /// <summary>
        /// شماره نرم افزار
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int ApplicationId { get; set; }

        /// <summary>
        /// دسترس پذیری سوابق گذشته
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int PastDataAccessMonth { get; set; }

        /// <summary>
        /// نام کاربری اکتیو دایرکتوری
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public string ActiveDirectoryUsername { get; set; }

        /// <summary>
        /// واحد کاری جریان های کاری
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<int> WF_AccessDomain { get; set; }

        /// <summary>
        /// فقط مشاهده
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public int OnlyUda { get; set; }

        /// <summary>
        /// تاریخ آخرین تغییر رمز عبور
        /// </summary> 
        [System.Runtime.Serialization.DataMember()]
        public Nullable<System.DateTime> PasswordChangeDate { get; set; }

        /// <summary>
        /// اشتراک کاربر و کارمند
        /// </summary> 
        public System.Collections.Generic.List<DtoNewUserEmployee> UserEmployees { get; set; }

        /// <summary>
        /// وابسته
        /// </summary> 
        public System.Collections.Generic.List<DtoUserFunction> UserFunctions { get; set; }

        /// <summary>
        /// کاربر بخش ها
        /// </summary> 
        public System.Collections.Generic.List<DtoUserSection> UserSections { get; set; }

        /// <summary>
        /// کاربر کاربر کارت
        /// </summary> 
        public System.Collections.Generic.List<DtoUserCard> UserCards { get; set; }

        /// <summary>
        /// کاربر درگاه
        /// </summary> 
        public System.Collections.Generic.List<DtoUserGate> UserGates { get; set; }
    }
}
