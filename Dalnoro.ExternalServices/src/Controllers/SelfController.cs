/*
 * Exposes three self-service POST endpoints that forward caller parameters to two injected service
 * clients and return the results wrapped in CacheableHttpActionResult. DataFilesInInterval builds
 * an employee predicate and asks the resource-information client for data files in a date range,
 * then maps the DTOs to API models. GetShiftInInterval asks the Karkard client for one day's
 * work-program summary per employee and flattens it into shift rows. IoControl passes its
 * parameters straight to the Karkard client. The clients and mapper are set once in the
 * constructor and shared by all actions, which need no particular call order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared.WebApi;
using Swashbuckle.Swagger.Annotations;

namespace Dalnoro.ExternalServices.Controllers
{
    /// <summary>
    /// Applies to every action in the controller; each action also carries its own
    /// AuthorizeValidService check for the SelfService type.
    /// </summary>
    [PasswordAuthorize]
    public class SelfController : BaseController
    {
        /// <summary>
        /// Injected clients kept for the controller's lifetime; every action uses one of them and
        /// none of them replaces either one.
        /// </summary>
        private readonly ResourceInformationServiceClient resourceInformationClient;
        private readonly KarkardServiceClient karkardServiceClient;

        /// <summary>
        /// The mapper goes to the base class, which exposes it as Mapper for the DTO-to-model
        /// conversion in DataFilesInInterval.
        /// </summary>
        public SelfController(IMapper mapper, ResourceInformationServiceClient resourceInformationService, KarkardServiceClient karkardService) : base(mapper)
        {
            resourceInformationClient = resourceInformationService;
            karkardServiceClient = karkardService;
        }

        [AuthorizeValidService(ServiceTypeEnumeration.SelfService)]
        [HttpPost]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(DataFileModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        public IHttpActionResult DataFilesInInterval(ParamDataFilesInInterval param)
        {
            DtoDataFile[] outPut;
            // Starting from Criteria.True() gives a predicate that matches every employee and can
            // take further And clauses.
            ServicePredicateBuilder<DtoEmployee> serviceFilter = new ServicePredicateBuilder<DtoEmployee> { Criteria = Criteria<DtoEmployee>.True() };
            // With no employee numbers the always-true filter is sent unchanged, so data files
            // come back for all employees in the interval.
            if (param.EmployeeNumbers.IsCollectionNullOrEmpty())
            {
                outPut = resourceInformationClient.DataFileGetListForEmployeesInInterval(serviceFilter, param.StartDate, param.EndDate).ToArray();
            }
            else
            {
                // Narrows the filter to Emp_No values in the supplied list; for example, numbers
                // 10 and 12 limit the query to those two employees.
                serviceFilter.Criteria = serviceFilter
                                         .Criteria
                                         .And(row => row.Emp_No, OperatorEnum.In, param.EmployeeNumbers);
                outPut = resourceInformationClient.DataFileGetListForEmployeesInInterval(serviceFilter, param.StartDate, param.EndDate).ToArray();
            }
            // AutoMapper converts the DTO array into the DataFileModel array promised by the
            // Swagger response.
            return new CacheableHttpActionResult<DataFileModel[]>(Request, Mapper.Map<DtoDataFile[], DataFileModel[]>(outPut));
        }

        [AuthorizeValidService(ServiceTypeEnumeration.SelfService)]
        [HttpPost]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(PersonelShiftInDateModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        public IHttpActionResult GetShiftInInterval(ParamShiftInInterval param)
        {
            List<PersonelShiftInDateModel> outPut = new List<PersonelShiftInDateModel>();
            // The same date is sent as both start and end, so each summary covers a single day.
            DtoEmployeeWorkDataSummaryInfo[] iInterval = karkardServiceClient.EmployeeGetWorkProgramSummaryInfo(param.EmployeeNumbers, param.Date, param.Date).ToArray();
            // An empty or null result returns an empty array rather than an error.
            if (iInterval.IsCollectionNullOrEmpty())
                return new CacheableHttpActionResult<PersonelShiftInDateModel[]>(Request, outPut.ToArray());
            foreach (DtoEmployeeWorkDataSummaryInfo itemIInterval in iInterval)
            {
                if (!itemIInterval.DailyInformation.IsCollectionNullOrEmpty())
                {
                    // Only the first daily entry is read, matching the one-day range requested
                    // above.
                    DtoEmployeeWorkDataDaySummaryInfo itemDaily = itemIInterval.DailyInformation.First();
                    // Adds a row only when the extension reports that the day's Errors collection
                    // is not non-empty; employees with no daily entries or with errors are left
                    // out silently.
                    if (!itemDaily.Errors.IsCollectionNotNullOrEmpty())
                    {
                        outPut.Add(new PersonelShiftInDateModel
                        {
                            AddedDay = itemDaily.AddedDay,
                            EmployeeNumber = itemIInterval.Emp_No,
                            EndTime = itemDaily.EndTime,
                            StartTime = itemDaily.StartTime,
                            ShiftNumber = itemDaily.Shift_No
                        });
                    }
                }
            }
            return new CacheableHttpActionResult<PersonelShiftInDateModel[]>(Request, outPut.ToArray());
        }

        [AuthorizeValidService(ServiceTypeEnumeration.SelfService)]
        [HttpPost]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(IoControlResultModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        public IHttpActionResult IoControl(ParamIoControl param)
        {
            // The DtoIoControlResult array from the client is returned as is, with no mapping
            // step.
            return new CacheableHttpActionResult<DtoIoControlResult[]>(Request, karkardServiceClient.KarkardControlIo(param.EmployeeNumbers, param.IoControl).ToArray());
        }
    }
}
