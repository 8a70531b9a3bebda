/*
 * Links an employee number to a notification identifier, with its own row Id; each member is a
 * data-contract field.
 */
#region Using

using System;
using System.Runtime.Serialization;

#endregion

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoNewEmpNot
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public Int64 Emp_No { get; set; }

        [DataMember]
        public Int32 NotificationId { get; set; }

    }

}
