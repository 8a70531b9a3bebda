/*
 * Data-contract message pairing an employee number with an event date; both properties are
 * serialized.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    [DataContract]
    public class AutoCalcEventData
    {
        [DataMember]
        public long Emp_No { set; get; }

        [DataMember]
        public DateTime EventDate { set; get; }
    }
}
