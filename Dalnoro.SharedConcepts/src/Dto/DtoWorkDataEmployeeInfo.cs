/*
 * Data contract that adds a serialized branch code to the members inherited from DtoEmployee.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataEmployeeInfo : DtoEmployee
    {
        [DataMember]
        public int BranchCode { get; set; }
    }
}
