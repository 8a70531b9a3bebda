using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر ادامه یافتن الگو در سال مالی جدید
    /// </summary>
    public class ParamsGroupGrpShiftContinueInNewYear
    {
        /// <summary>
        /// شماره گروه
        /// </summary>
        public short GroupNumber { get; set; }

        /// <summary>
        /// سال هدف
        /// </summary>
        public int TargetYear { get; set; }
    }
}
