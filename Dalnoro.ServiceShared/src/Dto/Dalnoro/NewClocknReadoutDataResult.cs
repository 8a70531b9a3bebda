/*
 * Result DTO whose list of readout data files starts empty and non-null.
 */
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClocknReadoutDataResult : NewClockOperationResult
    {
        public NewClocknReadoutDataResult()
        {
            // Callers can add files right away without a null check, though the public setter can
            // still replace the list with null.
            this.NewDataFiles = new List<NewReadoutDataFile>();
        }

        public List<NewReadoutDataFile> NewDataFiles { get; set; }

    }
}
