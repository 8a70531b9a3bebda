using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Answer counts of one survey; Type chooses whether the counts are agree/disagree/no opinion
    /// or average/all participants/effective participants.
    /// </summary>
    [DataContract]
    public class DtoSurveyServStatistics
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public bool Type { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public int CountOfAgreeOrAverage { get; set; }

        [DataMember]
        public int CountOfDisagreeOrAllParticipatedInSurvey { get; set; }

        [DataMember]
        public int CountOfNoOpinionOrAllEffectiveParticipatedInSurvey { get; set; }
    }
}
