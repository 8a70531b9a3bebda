/*
 * Extends Group with six integer day times: Mazad_TimeR, H_S and H_E values for the day and the
 * same three as standard times, all plain properties.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataGroupDayRelatedInfo : Group
    {

        public WorkDataGroupDayRelatedInfo()
        {

        }


        public int Mazad_TimeRInDay { get; set; }
        public int H_S_TimeInDay { get; set; }
        public int H_E_TimeInDay { get; set; }
        public int Mazad_TimeRStandardTimeInDay { get; set; }
        public int H_S_TimeStandardTimeInDay { get; set; }
        public int H_E_TimeStandardTimeInDay { get; set; }


    }
}
