/*
 * Result DTO that reports record counts beside the shared clock result fields.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockAttentanceRecordsCount : NewClockOperationResult
    {
        /// <summary>
        /// The class does not tie CountOfRecords to the sum of the three other counts.
        /// </summary>
        public int CountOfRecords { get; set; }
        public int CountOfSuccessfulRecords { get; set; }
        public int CountOfFailedRecords { get; set; }
        public int CountOfAlreadyExistRecords { get; set; }
    }
}
