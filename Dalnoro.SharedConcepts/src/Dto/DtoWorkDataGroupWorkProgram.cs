/*
 * Holds one group's work program as its summary information plus a list of daily entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoWorkDataGroupWorkProgram
    {
        [DataMember]
        public DtoGroupSummaryInformation GroupSummaryInformation { get; set; }

        [DataMember]
        public List<DtoWorkDataGroupDayWrokProgram> DailyInformation { get; set; }

        /// <summary>
        /// This has no DataMember attribute, so DataContractSerializer does not transmit it.
        /// </summary>
        public string SystemLevelErrorsMessages { get; set; }
    }
}
