/*
 * Data contract carrying an Id, a Sys_Active flag and an integer WF_LimitValue; unset members
 * serialize as 0 or false.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoBranchCardSysActive
    {
        public DtoBranchCardSysActive()
        {
        }

        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public bool Sys_Active { get; set; }
        [DataMember]
        public int WF_LimitValue { get; set; }
    }
}
