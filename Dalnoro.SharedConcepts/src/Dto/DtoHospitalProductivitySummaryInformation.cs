namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// شرح عنوان درجه بهره وری بیمارستان
    /// </summary>
    [DataContract]
    public class DtoHospitalProductivitySummaryInformation : DtoBase
    {
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// درجه
        /// </summary>
        [DataMember]
        public string Grade { get; set; }
    }
}
