/*
 * Holds a record with integer Date and Time values, a status, a modify flag, a direction byte, a
 * device number and the Guid of a user, all serialized through DataContract.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto {
    [DataContract]
    public class DtoRecovery : DtoBase {
        #region Property

        [DataMember] public int Id { get; set; }
        [DataMember] public int Emp_No { get; set; }
        [DataMember] public int Date { get; set; }
        [DataMember] public int Time { get; set; }
        [DataMember] public short Status { get; set; }
        [DataMember] public bool Modify { get; set; }
        [DataMember] public byte Direction { get; set; }
        [DataMember] public Guid UserId { get; set; }
        [DataMember] public int DeviceNumber { get; set; }
        /// <summary>
        /// The nested DtoUser is serialized along with this object when it is set, and this class
        /// does not make it agree with UserId.
        /// </summary>
        [DataMember] public DtoUser User { get; set; }

        #endregion
    }
}
