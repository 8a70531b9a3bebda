using System;
using System.ComponentModel.DataAnnotations;
using MD.PersianDateTime;

namespace Dalnoro.Data
{
    /// <summary>
    /// Overtime record. The three cached conversions below are worked out lazily from the stored
    /// fields.
    /// </summary>
    public class OverTime : EntityBaseType
    {
        private Nullable<MD.PersianDateTime.PersianDateTime> _OverDateStandardDatePersian;
        public MD.PersianDateTime.PersianDateTime OverDateStandardDatePersian
        {
            get
            {
                // This is computed on first read and then kept. Changing OverDateStandard
                // afterwards does not update it unless this setter is called too.
                if (_OverDateStandardDatePersian == null)
                    _OverDateStandardDatePersian = OverDateStandard.ToPersianDateTime();
                return _OverDateStandardDatePersian.Value;
            }
            // The setter overrides the cached value, so it can differ from OverDateStandard.
            set { _OverDateStandardDatePersian = value; }
        }

        private Nullable<int> _StartTimeStandardTime;
        public int StartTimeStandardTime
        {
            get
            {
                // The value is cached after the first read, so later changes to StartTime are not
                // picked up.
                if (_StartTimeStandardTime == null)
                    _StartTimeStandardTime = StartTime.ToStandardTime();
                return _StartTimeStandardTime.Value;
            }
            set { _StartTimeStandardTime = value; }
        }

        private Nullable<int> _EndTimeStandardTime;
        public int EndTimeStandardTime
        {
            get
            {
                // The value is cached after the first read, so later changes to EndTime are not
                // picked up.
                if (_EndTimeStandardTime == null)
                    _EndTimeStandardTime = EndTime.ToStandardTime();
                return _EndTimeStandardTime.Value;
            }
            set { _EndTimeStandardTime = value; }
        }

        public int Id { get; set; }

        /// <summary>
        /// کدشخص انجام دهنده کار اضافه
        /// </summary>
        public int Emp_No { get; set; }
        /// <summary>
        /// تاریخ انجام کار اضافه
        /// </summary>
        public int OverDate { get; set; }

        /// <summary>
        /// تاریخ انجام کار اضافه به میلادی
        /// </summary>
        public DateTime OverDateStandard { get; set; }

        /// <summary>
        /// زمان شروع انجام کار اضافه
        /// </summary>
        public int StartTime { get; set; }

        /// <summary>
        /// زمان پایان انجام کار اضافه
        /// </summary>
        public int EndTime { get; set; }

        /// <summary>
        /// روز اضافه می شود - همان روز
        /// </summary>
        public int AddedDay { get; set; }

        /// <summary>
        /// تائید نهایی شدن یا نشدن از طرف مدیر
        /// </summary>
        public bool Mojaz { get; set; }

        /// <summary>
        /// شناسه دلیل اضافه کار
        /// </summary>
        public Nullable<int> EzReasonId { get; set; }

        /// <summary>
        /// تاریخ ثبت کار اضافه در سیستم
        /// </summary>
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// شناسه کاربر وارد کننده اطلاعات در سیستم
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// تاریخ آخرین تغییرات این رکورد
        /// </summary>
        public DateTime LastModifyDate { get; set; }

        /// <summary>
        /// توضیح اضافه کار
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// تا روز اضافه می شود
        /// </summary>
        public int EndAddedDay { get; set; }

        /// <summary>
        /// شماره شعبه
        /// </summary>
        public int BranchCode { get; set; }



        public override string ToString()
        {
            var msg = @"Id:{0}-EmpNo:{1}-Date:{2}-STime:{3}-ETime:{4}-ADay:{5}-Issue:{6}";
            // OverDateStandard is shown here rather than the int OverDate, and Description, Mojaz
            // and EndAddedDay are left out.
            return string.Format(msg, Id, Emp_No, OverDateStandard, StartTime, EndTime, AddedDay,IssueDate);
        }

        public virtual EzReason EzReason { get; set; }
    }
}
