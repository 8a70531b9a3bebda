using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    /// <summary>
    /// <para>جدول شیفت ها</para>
    /// </summary>
    [DataContract]
    public class DtoSelfDataOrganizerShiftInfo
    {
        /// <summary>
        /// Shift contract. Start_Time and End_Time are ints with no stated unit, and AddedDay is
        /// sent alongside them, so a shift whose end falls on a later day is described by that
        /// count rather than by End_Time alone. The eight Term flags are independent booleans;
        /// their meaning comes only from the comments beside them, so renumbering them changes the
        /// contract.
        /// </summary>
        [DataMember]
        public short Shift_No { get; set; }

        /// <summary>
        /// <para>عنوان</para>
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// شروع
        /// </summary>
        [DataMember]
        public int Start_Time { get; set; }

        /// <summary>
        /// پايان
        /// </summary>
        [DataMember]
        public int End_Time { get; set; }

        /// <summary>
        /// افزودن روز
        /// </summary>
        [DataMember]
        public int AddedDay { get; set; }

        /// <summary>
        /// عبور غذا
        /// </summary>
        [DataMember]
        public bool Term1 { get; set; }

        /// <summary>
        /// خروج صبحگاهی
        /// </summary>
        [DataMember]
        public bool Term2 { get; set; }

        /// <summary>
        /// ورود عصر گاهی
        /// </summary>
        [DataMember]
        public bool Term3 { get; set; }

        /// <summary>
        /// ورود شبانه
        /// </summary>
        [DataMember]
        public bool Term4 { get; set; }

        /// <summary>
        /// <para>احتمال مفقودي</para>
        /// </summary>
        [DataMember]
        public bool Term5 { get; set; }

        /// <summary>
        /// <para>کارت موقت داخل</para>
        /// </summary>
        [DataMember]
        public bool Term6 { get; set; }

        /// <summary>
        /// <para>کارت موقت خارج</para>
        /// </summary>
        [DataMember]
        public bool Term7 { get; set; }

        /// <summary>
        /// <para>نياز به تاييد پرسنل</para>
        /// </summary>
        [DataMember]
        public bool Term8 { get; set; }
    }
}
