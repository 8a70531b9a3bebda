#region

using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewAttendanceInformation
    {
        /// <summary>
        /// کد ردیف
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        /// تاریخ تردد
        /// </summary>
        public int Date { get; set; }

        /// <summary>
        /// ساعت تردد
        /// </summary>
        public int Time { get; set; }

        /// <summary>
        /// کد علامت
        /// </summary>
        public short Status { get; set; }

        public bool PrevDay { get; set; }

        public bool Modify { get; set; }

        public int Duration { get; set; }

        /// <summary>
        /// A status code with no matching CardNumberEnumeration member falls back to Nothing, so
        /// processing always sees a defined value.
        /// </summary>
        public CardNumberEnumeration ProcessingStatusEnum
        {
            get
            {
                CardNumberEnumeration value = CardNumberEnumeration.Nothing;
                if (Enum.IsDefined(typeof(CardNumberEnumeration), (CardNumberEnumeration)Status))
                    value = (CardNumberEnumeration)Status;

                return value;
            }
        }

        /// <summary>
        /// Raw cast with no check. It can hold an undefined value, so use ProcessingStatusEnum
        /// where only defined codes are acceptable.
        /// </summary>
        public CardNumberEnumeration RealStatusEnum => (CardNumberEnumeration)Status;
    }
}
