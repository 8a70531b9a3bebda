using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// بین بچه های که می خواهند برای پنجشنبه های خودشان آخر هفته کاری بگیرند از موبایل ثبت بشه
    /// </summary>
    [DataContract]
    public partial class DtoShiftOverTime : DtoBase
    {
        /// <summary>
        /// Only members marked DataMember cross the WCF boundary; adding a property without the
        /// attribute leaves it unset on the other side.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public short Shift_No { get; set; }
        [DataMember]
        public int StartTime { get; set; }
        [DataMember]
        public int EndTime { get; set; }
        /// <summary>
        /// AddedDay is kept apart from EndTime, so an end that falls on a later day is carried
        /// here.
        /// </summary>
        [DataMember]
        public int AddedDay { get; set; }
        [DataMember]
        public bool Mojaz { get; set; }
    }
}
