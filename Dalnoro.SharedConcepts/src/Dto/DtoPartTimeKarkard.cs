/*
 * Two serializable shapes: one holds three whole-number counts named for present, absent and error
 * cases, the other holds one row of monthly figures keyed by a grouping value, year and month.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeePersentAbsentCount
    {
        [DataMember]
        public int CountOfPersent { get; set; }
        [DataMember]
        public int CountOfAbsent { get; set; }
        [DataMember]
        public int CountOfError{ get; set; }
    }
    /// <summary>
    /// Every figure is a non-nullable int, so a value missing from the message deserializes as
    /// zero.
    /// </summary>
    [DataContract]
    public class DtoPartTimeKarkardItem
    {
        [DataMember]
        public int GroupingFiled { get; set; }
        [DataMember]
        public int Year { get; set; }
        [DataMember]
        public int Month { get; set; }
        [DataMember]
        public int Hozoor { get; set; }
        [DataMember]
        public int Karkard { get; set; }
        [DataMember]
        public int S_Mam { get; set; }
        [DataMember]
        public int S_Mor { get; set; }
        [DataMember]
        public int R_Mam { get; set; }
        [DataMember]
        public int R_Mor { get; set; }
    }
}
