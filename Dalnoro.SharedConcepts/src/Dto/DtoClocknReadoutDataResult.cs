/*
 * Adds the list of DtoReadoutDataFile records to the clock operation result; NewDataFiles stays
 * null until it is assigned.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoClocknReadoutDataResult : DtoClockOperationResult
    {
        public DtoClocknReadoutDataResult()
        {

        }        

        public List<DtoReadoutDataFile> NewDataFiles { get; set; }
    }
}
