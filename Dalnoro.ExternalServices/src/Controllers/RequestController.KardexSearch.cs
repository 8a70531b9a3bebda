using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Linq.Expressions;
using AutoMapper;
using Swashbuckle.Swagger.Annotations;
using Dalnoro.ExternalServices.Assets.Filters;
using ServiceShared.WebApi;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ExternalServices.Controllers
{
    // SearchInKardex of RequestController stays out of the build: it filters by MorMamTypesEnumeration.Daily,
    // which stands nowhere (014).
    public partial class RequestController
    {
        // NOTE - Search the non daily mor mam records of an employee in kardex
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(MorMamModel[]))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [HttpGet]
        public IHttpActionResult SearchInKardex(int employeeNumber, int startDate, int endDate)
        {
            // Daily records are excluded here. The range applies only to the start date, both
            // bounds are inclusive, and both are compared as short date integers.
            var predicate = new ServicePredicateBuilder<DtoMor_Mam>
            {
                Criteria = Criteria<DtoMor_Mam>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, employeeNumber)
                .And(row => row.Type, OperatorEnum.NotEqual, (short)MorMamTypesEnumeration.Daily)
                .And(row => row.S_Date, OperatorEnum.GreaterThanOrEqual, PersianDateTime.Parse(startDate).ToShortDateInt())
                .And(row => row.S_Date, OperatorEnum.LessThanOrEqual, PersianDateTime.Parse(endDate).ToShortDateInt())
            };

            // MorMamGetList is the general list call. SaveDailyRequest and AnnulDailyRequest use
            // the daily-specific lookup instead.
            var kardexItems = _resourceInformationService.MorMamGetList(predicate);

            // A null from the service becomes an empty list, so the reply is an empty array rather
            // than a failure.
            if (kardexItems == null)
                kardexItems = new List<DtoMor_Mam>();

            return new CacheableHttpActionResult<MorMamModel[]>(Request, Mapper
                .Map<DtoMor_Mam[], MorMamModel[]>(kardexItems.ToArray()));
        }
    }
}
