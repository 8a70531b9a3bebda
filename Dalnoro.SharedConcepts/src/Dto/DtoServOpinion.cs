using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// One employee's answer to a survey (ServId), with the survey it answers.
    /// </summary>
    [DataContract]
    public class DtoServOpinion
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public int ServId { get; set; }

        [DataMember]
        public int Points { get; set; }

        [DataMember]
        public DateTime RegisterDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DtoSurveyServ Survey { get; set; }
    }
}
