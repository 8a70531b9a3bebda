/*
 * Serializable view of one shift interval for an employee: the entrance and exit
 * DtoCalculationDataFile records, together with that interval's errors and flags.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationEmployeeHozourIntervalInfo
    {
        [DataMember]
        public DtoEmployeeSummaryInformation Employee { get; set; }
        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public short Shift_No { get; set; }
        /// <summary>
        /// Both ends are separate references with no default, so either stays null until it is
        /// assigned.
        /// </summary>
        [DataMember]
        public DtoCalculationDataFile EnteranceDataFile { get; set; }
        [DataMember]
        public DtoCalculationDataFile ExitDataFile { get; set; }
    }
}
