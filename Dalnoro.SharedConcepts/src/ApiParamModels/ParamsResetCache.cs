using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.ServiceModel;


namespace Dalnoro.SharedConcepts.ApiParamModels
{
    #region ResetCache

    /// <summary>
    /// Parameters for resetting a service-side cache. Both keys are nullable long, so null means no
    /// key was given. Only CacheType carries a ReportApiParameter description.
    /// </summary>
    [RegisterApiParameterModel("پارامتر بازنشانی حافظه در سمت سرویس")]
    public class ParamsResetCache
    {
        /// <summary>
        /// نوع حافظه مورد بازنشانی
        /// </summary>
        [ReportApiParameter("نوع حافظه مورد بازنشانی")]
        public CacheTypeEnumeration CacheType { get; set; }


        /// <summary>
        /// اورد کد کلید کش
        /// </summary>
        public long? Oldkey { get; set; }

        /// <summary>
        /// رکورد تعریف شده قرار داده شده  در کش تعریف شده که قرار است نشانی زده شود
        /// </summary>
        public long? NewKey { get; set; }
    }
    #endregion

}
