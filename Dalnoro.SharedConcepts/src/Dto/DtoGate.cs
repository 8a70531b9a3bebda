/*
 * Data contract for a gate. It serializes the gate's id, title and description, its BranchCode,
 * and the nested DtoDevice list and DtoBranch objects whenever they are set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoGate : DtoBase
    {
        #region " Properties "
        [DataMember]
        public int GateId { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        /// <summary>
        /// Devices is serialized as part of the gate. It has no initializer, so it can be null
        /// rather than an empty list.
        /// </summary>
        [DataMember]
        public List<DtoDevice> Devices { get; set; }
        [DataMember]
        public DtoBranch Branch { get; set; }
        #endregion
    }
}
