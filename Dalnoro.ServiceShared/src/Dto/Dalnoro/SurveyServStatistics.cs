/*
 * Holds three per-survey counts next to the survey's id, Type flag, title and date range.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using System;

    public class SurveyServStatistics
    {
        public int Id { get; set; }
        public bool Type { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Each count name joins two readings with Or, and nothing in this class chooses between
        /// them.
        /// </summary>
        public int CountOfAgreeOrAverage { get; set; }
        public int CountOfDisagreeOrAllParticipatedInSurvey { get; set; }
        public int CountOfNoOpinionOrAllEffectiveParticipatedInSurvey { get; set; }
    }
}
