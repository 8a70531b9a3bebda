/*
 * Adds the readout data files that a clock operation newly produced to its base result.
 */
using System.Collections.Generic;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClocknReadoutDataResult : ClockOperationResult
    {
        public ClocknReadoutDataResult()
        {
            // The list starts empty rather than null, so callers can add files without checking
            // first.
            NewDataFiles = new List<ReadoutDataFile>();
        }
       public List<ReadoutDataFile> NewDataFiles { get; set; }
    }

}
