using System;

namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// فرمت استاندارد برای لیست نمایش داده شده در قسمت پایین جدول
    /// </summary>
    [DataContract]
    public class DtoEmpShiftStandardFormat
    {
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// مقدار انتسابی
        /// </summary>
        [DataMember]
        public short DayAssignedValue { get; set; }
        /// <summary>
        /// تاریخ
        /// </summary>
        [DataMember]
        public DateTime Date { get; set; }
        /// <summary>
        /// عنوان شیفت
        /// </summary>
        [DataMember]
        public DtoShift ShiftDetail { get;set; }
    }
}
