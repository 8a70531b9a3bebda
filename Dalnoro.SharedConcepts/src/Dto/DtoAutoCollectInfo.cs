/*
 * Serializable pair of an on/off flag and a short interval value, both sent as data members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoAutoCollectInfo
    {
        [DataMember]
        public bool IsAutoCollectActive { get; set; }

        [DataMember]
        public short AutoCollectInterval { get; set; }
    }
}
