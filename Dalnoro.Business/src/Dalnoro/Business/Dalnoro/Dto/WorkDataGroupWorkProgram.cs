/*
 * Combines a group summary with a list of per-day work program entries for that group.
 */
using System.Collections.Generic;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataGroupWorkProgram
    {

        public WorkDataGroupWorkProgram()
        {
            // The list starts empty, so callers can add days at once without a null check. The
            // public setter can still replace it, including with null.
            DailyInformation = new List<WorkDataGroupDayWrokProgram>();
        }
        public GroupSummaryInformation GroupSummaryInformation { get; set; }

        public List<WorkDataGroupDayWrokProgram> DailyInformation { get; set; }
    }
}
