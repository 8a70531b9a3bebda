/*
 * Reports the outcome of saving data file records by sorting each DtoDataFile into one of four
 * lists: inserted, updated, invalid, or left unchanged because of a setting.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSaveDataFileResult
    {
        /// <summary>
        /// Starts all four lists empty, so code that builds the result can add to them directly and
        /// readers can count them without null checks.
        /// </summary>
        public DtoSaveDataFileResult()
        {
            InsertedDataFile = new List<DtoDataFile>();
            UpdatedDataFile = new List<DtoDataFile>();
            InvalidRecord = new List<DtoDataFile>();
            NotUpdatedDueToSetting = new List<DtoDataFile>();
        }
        [DataMember]
        public List<DtoDataFile> InsertedDataFile { get; set; }

        [DataMember]
        public List<DtoDataFile> UpdatedDataFile { get; set; }

        [DataMember]
        public List<DtoDataFile> InvalidRecord { get; set; }

        [DataMember]
        public List<DtoDataFile> NotUpdatedDueToSetting { get; set; }
    }
}
