/*
 * Reports attendance record counts from a clock operation: the total, and the counts of
 * successful, failed and already-existing records.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockAttentanceRecordsCount : ClockOperationResult
    {
        public int CountOfRecords { get; set; }
        public int CountOfSuccessfulRecords { get; set; }
        public int CountOfFailedRecords { get; set; }
        public int CountOfAlreadyExistRecords { get; set; }
    }
}
