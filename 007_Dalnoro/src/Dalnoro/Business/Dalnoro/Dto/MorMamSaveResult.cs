using System.Collections.Generic;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    /// <summary>
    /// Outcome of saving a batch of Mor_Mam records, split into the ones that were stored and the
    /// ones that failed.
    /// </summary>
    public class MorMamSaveResult
    {
        public MorMamSaveResult()
        {
            // Both lists start empty so callers can add to them without a null check; a setter can
            // still replace them with null.
            _successMorMams = new List<CardIssueRequest>();
            _failedMorMams = new List<CardIssueRequest>();
        }
        private List<CardIssueRequest> _successMorMams;
        public List<CardIssueRequest> SuccessMorMams
        {
            get { return _successMorMams; }
            set { _successMorMams = value; }
        }

        private List<CardIssueRequest> _failedMorMams;
        public List<CardIssueRequest> FailedMorMams
        {
            get { return _failedMorMams; }
            set { _failedMorMams = value; }
        }
    }
}
