/*
 * Data contract, derived from DtoBase, holding an Id with an integer StartTime and EndTime; the
 * class validates neither value.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoDeviceDeactiveTime : DtoBase
    {
        public DtoDeviceDeactiveTime()
        {
        }

        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int StartTime { get; set; }
        [DataMember]
        public int EndTime { get; set; }
    }
}
