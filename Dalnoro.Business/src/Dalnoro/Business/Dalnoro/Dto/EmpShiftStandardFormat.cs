using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using MD.PersianDateTime;
using System;
using System.Runtime.Serialization;

namespace Dalnoro.Business.Dalnoro.Dto
{
    [DataContract]//هدف ارسال این پیام به سمت کاربر می باشد
    public class EmpShiftStandardFormat
    {
        /// <summary>
        /// Both fields must always describe the same moment, so every setter below updates them
        /// together.
        /// </summary>
        private PersianDateTime _persianDate;
        private DateTime _date;

        public EmpShiftStandardFormat()
        {
            // Runs before any setter, when _date still holds default(DateTime), so _persianDate
            // starts as the Persian form of that default value.
            _persianDate = new PersianDateTime(_date);
        }
        public int Emp_No { get; set; }
        /// <summary>
        /// روز های انتصاب یافته به اهنک مخصوص
        /// به طور مثال برای یک شیفت دو روزه مثال 3 روزگشت 4 روز کار
        /// تعداد روز هفت می باشد و بعدازروز هفتم سددوباره شمارش صورت می گیرد
        /// </summary>
        public Int16 DayAssignedValue { get; set; }
        public DateTime Date
        {
            set
            {
                _date = value;
                // Setting only _date here would leave PersianDate holding the old value.
                _persianDate = new PersianDateTime(value);//در صورت عدم مجزا سازی بین این دو بعد تغییر میلادی انتهای ششم صفررسانی زمانی میشود
            }
            get
            {
                return _date;
            }
        }
        public PersianDateTime PersianDate
        {
            set
            {
                _persianDate = value;
                // Converting back keeps Date in step; without this, Date would keep its previous
                // value after a Persian-date change.
                _date = _persianDate.ToDateTime();//در صورت عدم مجزا سازی بین این دو بعد تغییر میلادی انتهای ششم صفررسانی زمانی میشود
            }
            get
            {
                return _persianDate;
            }
        }
        public Shift ShiftDetail { get; set; }
    }
}
