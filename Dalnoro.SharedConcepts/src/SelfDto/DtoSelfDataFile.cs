using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    /// <summary>
    /// One clock record per employee. Date is an int and Time a short, so neither carries a
    /// DateTime; callers must agree on their encoding. Status holds the record type as a plain
    /// number.
    /// </summary>
    [DataContract]
    public class DtoSelfDataFile : Dto.DtoBase
    {
        /// <summary>
        /// شماره پرسنلی
        /// کد پرسنل
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }

        /// <summary>
        /// <para>تاریخ</para>
        /// </summary>
        [DataMember]
        public int Date { get; set; }

        /// <summary>
        /// <para>ساعت</para>
        /// </summary>
        [DataMember]
        public short Time { get; set; }

        /// <summary>
        /// <para>نوع</para>
        /// </summary>
        [DataMember]
        public short Status { get; set; }

        /// <summary>
        /// <para>مدت</para>
        /// </summary>
        [DataMember]
        public int Duration { get; set; }
    }
}
