/*
 * Records one history entry: the time of a change, the IsCut value it set and a text reason.
 */
namespace Dalnoro.SharedConcepts.Dto
{

    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoEmployeeIsCutHistory
    {

        [DataMember]
        public DateTime ChangeDate { get; set; }
        [DataMember]
        public bool IsCut { get; set; }
        [DataMember]
        public string Reason { get; set; }

    }
}
