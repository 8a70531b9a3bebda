/*
 * Splits Mor_Mam items into two lists, SuccessMorMams and FailedMorMams, which the caller fills.
 */
using System.Collections.Generic;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class MorMamSaveResult
    {
        public MorMamSaveResult()
        {
            // Both lists are created here, so callers can Add at once without a null check; the
            // setters can still replace either list, even with null.
            _successMorMams = new List<Mor_Mam>();
            _failedMorMams = new List<Mor_Mam>();
        }
        private List<Mor_Mam> _successMorMams;
        public List<Mor_Mam> SuccessMorMams
        {
            get { return _successMorMams; }
            set { _successMorMams = value; }
        }

        private List<Mor_Mam> _failedMorMams;
        public List<Mor_Mam> FailedMorMams
        {
            get { return _failedMorMams; }
            set { _failedMorMams = value; }
        }
    }
}
