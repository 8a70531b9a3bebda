/*
 * Bundles one day's calculation outcome for serialization: a status, flags, errors and that day's
 * DtoCalculationDataFile records.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoCalculationAttendanceDayData
    {
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int DayStatus { get; set; }
        [DataMember]
        public CalculationProcessFlags[] Flags { get; set; }
        [DataMember]
        public OperationResultStatus[] Errors { get; set; }
        [DataMember]
        public DtoCalculationDataFile[] DataFiles { get; set; }
    }
}
