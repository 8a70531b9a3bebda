/*
 * Describes a sample standard format by code, title and sample type, with a list of short shift
 * values that stays null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoSampleStandardFormat
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public short SampleType { get; set; }
        [DataMember]
        public List<short> Shifts { get; set; }
    }
}
