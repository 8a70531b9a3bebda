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
    // The remain-kardex actions of RequestController: DtoRemainKardexInformation through the client's
    // MorMamGetRemainKardexAtSpecificDateForPredicate.
    public partial class RequestController
    {
        // NOTE - Get remain kardex of a specific employeeNumber ( In a SPECIFIC date )
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(RemainKardexModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetRemainKardexAtDateByEmployeeNumber(int employeeNumber, int date)
        {
            // Each kardex lookup builds a one-field equality criteria on an identifier. The shared
            // Reply helpers do the service call and the mapping.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeNumber)
            };

            // The integer date is parsed as a Persian calendar date and converted to a DateTime
            // before the lookup.
            return ReplyRemainKardex(predicate, PersianDateTime.Parse(date).ToDateTime());
        }

        // NOTE - Get remain kardex of a specific personelNumber ( In a SPECIFIC date )
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(RemainKardexModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetRemainKardexAtDateByPersonelNumber(long personelNumber, int date)
        {
            // The personnel number is a long and is compared against Pers_No. The employee-number
            // variants compare against Emp_No.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Pers_No, OperatorEnum.Equal, personelNumber)
            };

            return ReplyRemainKardex(predicate, PersianDateTime.Parse(date).ToDateTime());
        }

        // NOTE - Get remain kardex of a specific nationalCode ( In a SPECIFIC date )
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(RemainKardexModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetRemainKardexAtDateByNationalCode(string nationalCode, int date)
        {
            // The national code is compared as a string for exact equality, so any difference in
            // format means no match.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.NationalId, OperatorEnum.Equal, nationalCode)
            };

            return ReplyRemainKardex(predicate, PersianDateTime.Parse(date).ToDateTime());
        }

        // NOTE - Reply the first remain kardex item found for the predicate at the given date
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        private IHttpActionResult ReplyRemainKardex(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date)
        {
            // Private methods are not exposed by Web API as actions, so the attributes on this
            // helper and the next one do not run authorization for them. The public callers carry
            // their own.
            var remainKardex = _resourceInformationService.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date);

            // A null or empty result gives CouldNotFind. Otherwise only the first item is
            // returned, even when the predicate matches several rows.
            if (!CollectionHelper.IsCollectionNotNullOrEmpty(remainKardex))
                return new CacheableHttpActionResult<RemainKardexModel>(Request, OperationResultStatus.CouldNotFind);

            return new CacheableHttpActionResult<RemainKardexModel>(Request, Mapper
                .Map<DtoRemainKardexInformation, RemainKardexModel>(remainKardex.First()));
        }
    }
}
