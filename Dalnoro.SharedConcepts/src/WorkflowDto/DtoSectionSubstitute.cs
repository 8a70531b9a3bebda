/*
 * Data-contract record pairing a section number and title with a byte Permit value, all serialized
 * as members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract()]
    public partial class DtoSectionSubstitute
    {
        [DataMember()]
        public int SEC_NO { get; set; }

        [DataMember()]
        public string TITLE { get; set; }

        [DataMember()]
        public byte Permit { get; set; }

    }
}
