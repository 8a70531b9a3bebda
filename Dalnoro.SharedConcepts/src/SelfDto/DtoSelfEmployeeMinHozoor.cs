/*
 * Extends the employee summary data contract with one MinHozoor4Meal value, which is serialized
 * alongside the inherited members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfEmployeeMinHozoor : DtoSelfEmployeeSummaryInformation
    {
        [DataMember()]
        public int MinHozoor4Meal { get; set; }

    }
}
