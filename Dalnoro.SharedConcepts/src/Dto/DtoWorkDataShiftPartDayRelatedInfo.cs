/*
 * Data contract for one part of a shift, with an id, integer start and end values, and delay and
 * hurry values.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataShiftPartDayRelatedInfo
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Start_Time { get; set; }

        [DataMember]
        public int End_Time { get; set; }

        [DataMember]
        public int DelayTime { get; set; }

        [DataMember]
        public int HurryTime { get; set; }
    }
}
