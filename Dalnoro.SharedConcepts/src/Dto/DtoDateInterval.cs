/*
 * Data contract holding a start and an end DateTime; neither is checked against the other.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoDateInterval
    {
        public DtoDateInterval()
        {
        }

        /// <summary>
        /// If left unset, each date is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
    }
}
