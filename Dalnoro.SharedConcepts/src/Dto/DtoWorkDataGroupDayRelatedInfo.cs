/*
 * Data contract that extends DtoGroup with three serialized integer values per day, each
 * defaulting to zero.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataGroupDayRelatedInfo : DtoGroup
    {
        [DataMember]
        public int Mazad_TimeRStandardTimeInDay { get; set; }
        [DataMember]
        public int H_S_TimeStandardTimeInDay { get; set; }
        [DataMember]
        public int H_E_TimeStandardTimeInDay { get; set; }
    }
}
