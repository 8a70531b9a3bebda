/*
 * Serializable employee-number and month-flag message, tagged with a Guid created in the
 * constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    [DataContract]
    public class AutoCalcEventWithMonthFlag
    {
        /// <summary>
        /// Serialized directly as a field, because ObjecdId exposes no setter.
        /// </summary>
        [DataMember] private readonly Guid _objecdId;

        public AutoCalcEventWithMonthFlag()
        {
            _objecdId = Guid.NewGuid();
        }

        public Guid ObjecdId => _objecdId;

        [DataMember]
        public int Emp_No { set; get; }

        [DataMember]
        public bool MonthFlag { set; get; }
    }
}
