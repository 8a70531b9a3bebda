using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Outcome of saving one employee's data for one day. The date is kept as an int, not a
    /// DateTime.
    /// </summary>
    public class NewOverSaveResult
    {
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public int Date { get; set; }

        /// <summary>
        /// نتیجه ذخیره سازی
        /// </summary>
        public OperationResultStatus SaveResult { get; set; }
    }
}
