/*
 * Holds a list of DataFileModel entries under NotSuccessRecords.
 */
using System.Collections.Generic;

namespace Dalnoro.ExternalServices.Models
{
    public class SaveDataFileModel
    {
        public SaveDataFileModel()
        {
            // Starts empty, so adding entries needs no null check.
            NotSuccessRecords = new List<DataFileModel>();
        }

        public List<DataFileModel> NotSuccessRecords { get; set; }
    }
}
