/*
 * Holds three integer counters, for successful, duplicate and not-inserted records, as plain data.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDataFileInsertFromUnknownResult
    {
        public int SuccessInsert { get; set; }
        public int DuplicateRecord { get; set; }
        public int NotInserted { get; set; }
    }

}
