#region Using

using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;


#endregion

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoNewDalnoroEmployeeSummary : DtoBase
    {
        [DataMember]
        public Int64 Emp_No { get; set; } // شماره کارمندی

        [DataMember]
        public Int64 Pers_No { get; set; } // شماره شخصی

        [DataMember]
        public string Name { get; set; } // نام

        [DataMember]
        public string Family { get; set; } // نام خانوادگی

        /// <summary>
        /// NameFamily and FamilyName are separate members and are not kept in sync with Name and
        /// Family here. Each has to be filled on its own.
        /// </summary>
        [DataMember]
        public string NameFamily { get; set; } // نام فامیل

        [DataMember]
        public string FamilyName { get; set; } // نام فامیل

        /// <summary>
        /// Excluded from serialization because it is built on each read. For Emp_No 1234 the result
        /// is "1234 " followed by FullName.
        /// </summary>
        [IgnoreDataMember]
        public string EmpNoAndFullName
        {
            get { return this.Emp_No.ToString() + " " + this.FamilyName; }
        } // شماره کارمندی و نام-فامیل

        [DataMember]
        public string NationalId { get; set; } // کد ملی

        /// <summary>
        /// Dates are stored as int values rather than DateTime. End_Date is null when the employee
        /// has no end date.
        /// </summary>
        [DataMember]
        public int Emp_Date { get; set; } // تاریخ صورت انتصاب

        [DataMember]
        public int? End_Date { get; set; } // تاریخ اتمام

        [DataMember]
        public byte Gender { get; set; } // جنسیت آقا-خانم

        [DataMember]
        public bool IsCut { get; set; } //تاریخ اتمام فعال نیست

        [DataMember]
        public Int16 Is_Uniq { get; set; } // شیفت ثابتتتت

        [DataMember]
        public Int16 Fix_Kar { get; set; } // کار ثابت دارد

        /// <summary>
        /// Each *_No code travels with its title, so clients can show titles without another
        /// lookup. Pos_No and Grp_No may be null, and their titles may then be empty.
        /// </summary>
        [DataMember]
        public int Sec_No { get; set; } // واحد

        [DataMember]
        public string SectionTitle { get; set; } // عنوان واحد
        [DataMember]
        public int Emp_Type { get; set; } // نوع خدمتی

        [DataMember]
        public string EmpTypeTitle { get; set; } // عنوان نوع خدمتی
        [DataMember]
        public int Grade_No { get; set; } // رده

        [DataMember]
        public string GradeTitle { get; set; } // عنوان رده

        [DataMember]
        public int? Pos_No { get; set; } // پست سازمانی

        [DataMember]
        public string PositionTitle { get; set; } // عنوان پست سازمانی

        [DataMember]
        public Int16? Grp_No { get; set; } // گروه

        [DataMember]
        public string GroupTitle { get; set; } // عنوان گروه

        [DataMember]
        public bool Sys_Active { get; set; } // فعال است

        [DataMember]
        public int BranchCode { get; set; } // توسط این واحد کدگذاری شده

    }

}
