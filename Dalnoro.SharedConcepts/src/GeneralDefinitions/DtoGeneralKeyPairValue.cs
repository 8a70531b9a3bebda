/*
 * Carries an integer key and an integer value as a serializable data-contract pair.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class DtoGeneralKeyPairValue
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public int Value { get; set; }
    }
}
