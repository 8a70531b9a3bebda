/*
 * Payroll output settings tied to a branch through BranchCode, exchanged as a data contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoPayrollInfo : DtoBase
    {
        [DataMember] public short PayWorthlessZero { get; set; }
        /// <summary>
        /// PayFieldDelimeterType is a short kept apart from the PayFieldDelimeter string, and
        /// nothing here keeps the two consistent.
        /// </summary>
        [DataMember] public short PayFieldDelimeterType { get; set; }
        [DataMember] public string PayFieldDelimeter { get; set; }
        [DataMember] public string PayTimeDelimeter { get; set; }
        [DataMember] public bool PayLeftZero { get; set; }
        [DataMember] public short PayFormat { get; set; }
        [DataMember] public int BranchCode { get; set; }
    }
}
