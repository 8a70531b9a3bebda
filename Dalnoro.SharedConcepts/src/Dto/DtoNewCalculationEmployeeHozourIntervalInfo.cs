/*
 * Describes one employee interval within a shift by pairing an entrance record and an exit record
 * with an employee summary and errors. Nothing here requires either record to be set.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationEmployeeHozourIntervalInfo
    {
        [DataMember]
        public DtoEmployeeSummaryInformation Employee { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public short Shift_No { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile EnteranceDataFile { get; set; }

        [DataMember]
        public DtoNewCalculationDataFile ExitDataFile { get; set; }
    }
}
