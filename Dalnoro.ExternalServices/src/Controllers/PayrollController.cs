using Autofac;
using AutoMapper;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Newtonsoft.Json;
using ServiceShared.WebApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Dalnoro.ExternalServices.Controllers
{
    /// <summary>
    /// Every action here needs the client password header; a missing header gives 401.
    /// </summary>
    [PasswordAuthorize]
    public class PayrollController : BaseController
    {
        private readonly KarkardServiceClient karkardInformationService;


        /// <summary>
        /// The service client is supplied by Autofac through constructor injection.
        /// </summary>
        public PayrollController(IMapper mapper, KarkardServiceClient karkardInformationService)
            : base(mapper)
        {
            this.karkardInformationService = karkardInformationService;
        }

        #region GetEmpMonthKar

        /// <summary>
        /// این متد برای کارت زمان
        ///</summary>
        /// <response code="200">این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد</response>
        /// <response code="400">خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود</response>  
        /// <response code="401">در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد</response>  
        [HttpPost]
        [AuthorizeValidService(ServiceTypeEnumeration.Payroll)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", Type = typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetEmpMonthKar(KardkardModelItems model)
        {
            // GlobalResources is taken from the per-request dependency scope, so the branch code
            // follows whatever that scope registers for this request.
            var setting = (GlobalResources)ActionContext.Request.GetDependencyScope().GetService(typeof(GlobalResources));
            // The empty list is passed as the first argument, so no per-employee filter is applied
            // in this call; the branch code comes from the request's GlobalResources, not from the
            // caller's model.
            var result = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(this.karkardInformationService.GetEmployeeMonthKarkard(new List<int>(), model.PersianYear, model.PersianMonth, setting.BranchCode));
            // Rows are returned as loosely typed dictionaries, so the JSON keys come straight from
            // the back-end service and are not fixed by this controller.
            return new CacheableHttpActionResult<List<Dictionary<string, object>>>(base.Request, result);
        }

        #endregion

    }
}
