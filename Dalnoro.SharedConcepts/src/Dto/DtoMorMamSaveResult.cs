
/*
 * Sorts save outcomes into a successful and a failed DtoMor_Mam list, plus a separate DtoDataFile
 * list.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoMorMamSaveResult
    {
        /// <summary>
        /// Every list starts empty, so callers can add to it without a null check.
        /// </summary>
        public DtoMorMamSaveResult()
        {
            SuccessMorMams = new List<DtoMor_Mam>();
            FailedMorMams = new List<DtoMor_Mam>();
            WithAttendanceMorMams = new List<DtoDataFile>();
        }

        public List<DtoMor_Mam> SuccessMorMams { get; set; }

        public List<DtoMor_Mam> FailedMorMams { get; set; }

        public List<DtoDataFile> WithAttendanceMorMams { get; set; }
    }
}
