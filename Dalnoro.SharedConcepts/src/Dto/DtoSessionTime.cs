/*
 * Carries one session record for serialization: an id, an employee number that may be absent, the
 * user name and IP, the start time, and a duration.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSessionTime
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Ip { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Int16 limits Duration to 32767, and this type fixes no unit for it.
        /// </summary>
        [DataMember]
        public Int16 Duration { get; set; }
    }
}
