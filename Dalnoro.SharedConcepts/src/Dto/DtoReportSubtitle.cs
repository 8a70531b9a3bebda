/*
 * Pairs an integer report code with subtitle text, both serialized as DataMembers on a
 * DtoBase-derived type.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Special cases
    /// </summary>
    [DataContract]
    public class DtoReportSubtitle : DtoBase
    {
        [DataMember]
        public int ReportCode { get; set; }
        [DataMember]
        public string Subtitle { get; set; }
    }
}
