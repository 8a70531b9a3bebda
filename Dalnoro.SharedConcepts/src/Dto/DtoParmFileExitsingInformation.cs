using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// اطلاعات جدول پارامتر
    /// </summary>
    [DataContract]
    public class DtoParmFileExitsingInformation
    {
        /// <summary>
        /// کلید
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// سال
        /// </summary>
        [DataMember]
        public int Year { get; set; }
        /// <summary>
        /// ماه
        /// </summary>
        [DataMember]
        public int Month { get; set; }
    }
}
