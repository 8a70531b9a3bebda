/*
 * Data contract for one rest part of a shift, with an id and integer start and end values.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataShiftRestPartDayRelatedInfo
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Start_Time { get; set; }

        [DataMember]
        public int End_Time { get; set; }
    }
}
