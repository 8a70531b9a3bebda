/*
 * Holds counts of inserted, existing and invalid records, plus an optional start and end date that
 * stay null unless set.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewFileDataResult
    {
        public int CountOfInsertedRecord{ get; set; }
        public int CountOfExistingRecord{ get; set; }
        public int CountOfInvalidRecords{ get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

}
