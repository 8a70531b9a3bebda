/*
 * Reports the result of handling file data as three record counts (inserted, already existing and
 * invalid), plus an optional start and end date.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoFileDataResult
    {
        [DataMember]
        public int CountOfInsertedRecord { get; set; }

        [DataMember]
        public int CountOfExistingRecord { get; set; }

        [DataMember]
        public int CountOfInvalidRecords { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
