using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر ادامه یافتن الگوهای گروه های شیفت در سال مالی جدید برای یک شعبه
    /// </summary>
    public class ParamsGroupGrpShiftContinueInNewYearForBranch
    {
        /// <summary>
        /// کد شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        /// سال هدف
        /// </summary>
        public int TargetYear { get; set; }
    }
}
