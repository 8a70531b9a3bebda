/*
 * Pairs an employee number with a single boolean outcome for serialization.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewIoControlResult
    {
        [DataMember]
        public long Emp_No { get; set; }
        [DataMember]
        public bool Result { get; set; }
    }
}
