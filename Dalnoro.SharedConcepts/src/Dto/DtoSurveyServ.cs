using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// A survey (poll) as it crosses the service boundary; SType tells the kind of survey.
    /// </summary>
    [DataContract]
    public class DtoSurveyServ
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public byte SType { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public int Points { get; set; }

        [DataMember]
        public DateTime RegisterDate { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
