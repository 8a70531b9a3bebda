/*
 * Data-contract pair of an integer Id and a Title, both serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract()]
    public class DtoVehicleType
    {
        [DataMember()]
        public int Id { get; set; }

        [DataMember()]
        public string Title { get; set; }
    }
}
