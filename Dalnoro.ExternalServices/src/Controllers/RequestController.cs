/*
 * Exposes an HTTP API over a resource information service client for branches and their
 * certification cards, attendance data files, kardex summaries, daily mor mam requests and over
 * records. Each action turns its query values or body into service calls, and builds any filter as
 * a ServicePredicateBuilder whose criteria start from Criteria<T>.True() and add equality
 * conditions. The AutoMapper instance inherited from BaseController converts between Dto types and
 * API models in both directions. Results are wrapped in CacheableHttpActionResult for data or
 * CacheableHttpActionResultForVoid for writes, with an OperationResultStatus such as CouldNotFind
 * or UnknownException when an action stops early. Each action reads only its own arguments, the
 * injected client and the mapper, so no call order between actions is required, though
 * SaveHourlyRequest and AnnulDailyRequest write only after their own lookup finds a match.
 */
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
    [PasswordAuthorize]
    public partial class RequestController : BaseController
    {
        /// <summary>
        /// Client for the resource information service. Every action in this controller reaches
        /// stored data only through it, and it is set once in the constructor.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationService;

        /// <summary>
        /// Both dependencies come from the caller. The mapper is handed to BaseController, and the
        /// actions read it back through the inherited Mapper property.
        /// </summary>
        public RequestController(IMapper mapper, ResourceInformationServiceClient resourceInformationService) : base(mapper)
        {
            _resourceInformationService = resourceInformationService;
        }

        #region Get Informations Action

        // NOTE - Get all branches
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(BranchModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetActiveAllBranches()
        {
            // Criteria<DtoBranch>.True() adds no condition of its own, so the controller does not
            // narrow the branch list here. ApiExplorerSettings(IgnoreApi = true) keeps this action
            // out of the generated API description, although the route still answers requests.
            List<DtoBranch> branches = _resourceInformationService.BranchGetList(new ServicePredicateBuilder<DtoBranch>
            {
                Criteria = Criteria<DtoBranch>.True()
            });

            // The list is turned into an array because the mapping is declared array to array. An
            // empty branch list yields an empty BranchModel array.
            return new CacheableHttpActionResult<BranchModel[]>(Request, Mapper
                .Map<DtoBranch[], BranchModel[]>(branches.ToArray()));
        }

        // NOTE - Get all daily cards
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetAllDailyCards()
        {
            // Fetches every branch with an always-true criterion only to collect their codes, so
            // the card lookup below covers every branch the service returns.
            var branches = _resourceInformationService.BranchGetList(new ServicePredicateBuilder<DtoBranch>
            {
                Criteria = Criteria<DtoBranch>.True()
            });

            // Projects each branch to its BranchCode. For branches with codes 10 and 12 the list
            // passed on is [10, 12], and an empty branch list gives an empty code list.
            var branchCodes = branches.Select(_ => _.BranchCode).ToList();

            // The eight card endpoints differ only in three inputs to this call: all branch codes
            // or a single one, Daily or Hourly, and a third argument that is null or true. Every
            // Active variant passes true.
            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(branchCodes, PermitTypeEnumeration.Daily, null).ToArray();

            // Each card endpoint returns the mapped array through CacheableHttpActionResult, with
            // no further filtering or ordering in the controller.
            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all daily cards for a specific branch
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetAllDailyCardsForBranch(int branchCode)
        {
            // The single branchCode is wrapped in a one-element list so the multi-branch service
            // call can be reused. The code is not checked against the branch list first, so any
            // value reaches the service as given.
            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(new List<int>
                { branchCode }, PermitTypeEnumeration.Daily, null).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all active daily cards
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetAllActiveDailyCards()
        {
            // Collects branches exactly as GetAllDailyCards does.
            var branches = _resourceInformationService.BranchGetList(new ServicePredicateBuilder<DtoBranch>
            {
                Criteria = Criteria<DtoBranch>.True()
            });

            var branchCodes = branches.Select(_ => _.BranchCode).ToList();

            // Passing true instead of null as the third argument is the whole difference from
            // GetAllDailyCards.
            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(branchCodes, PermitTypeEnumeration.Daily, true).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all active daily cards for a specific branch
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetAllActiveDailyCardsForBranch(int branchCode)
        {
            // Single-branch counterpart of GetAllActiveDailyCards: Daily, one wrapped branch code,
            // third argument true.
            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(new List<int>
                { branchCode }, PermitTypeEnumeration.Daily, true).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all hourly cards
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetAllHourlyCards()
        {
            // Same branch collection as the daily variants. The card call below uses
            // PermitTypeEnumeration.Hourly, so the array held in dailyBranchCards comes from an
            // Hourly query.
            var branches = _resourceInformationService.BranchGetList(new ServicePredicateBuilder<DtoBranch>
            {
                Criteria = Criteria<DtoBranch>.True()
            });

            var branchCodes = branches.Select(_ => _.BranchCode).ToList();

            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(branchCodes, PermitTypeEnumeration.Hourly, null).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all hourly cards for a specific branch
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [ApiExplorerSettings(IgnoreApi = true)]
        public IHttpActionResult GetAllHourlyCardsForBranch(int branchCode)
        {
            // Hourly cards for one wrapped branch code, with the third argument null.
            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(new List<int>
                { branchCode }, PermitTypeEnumeration.Hourly, null).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all active hourly cards
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetAllActiveHourlyCards()
        {
            // Hourly cards across all collected branch codes, with the third argument true.
            var branches = _resourceInformationService.BranchGetList(new ServicePredicateBuilder<DtoBranch>
            {
                Criteria = Criteria<DtoBranch>.True()
            });

            var branchCodes = branches.Select(_ => _.BranchCode).ToList();

            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(branchCodes, PermitTypeEnumeration.Hourly, true).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get all active hourly cards for a specific branch
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(CardModel[]))]
        [ApiExplorerSettings(IgnoreApi = true)]
        public IHttpActionResult GetAllActiveHourlyCardsForBranch(int branchCode)
        {
            // Hourly cards for one wrapped branch code, with the third argument true.
            var dailyBranchCards =
                _resourceInformationService.BranchCardGetCertificationCards(new List<int>
                { branchCode }, PermitTypeEnumeration.Hourly, true).ToArray();

            return new CacheableHttpActionResult<CardModel[]>(Request, Mapper.Map<DtoBranchCard[], CardModel[]>(dailyBranchCards));
        }

        // NOTE - Get datafile existance
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [HttpGet]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", typeof(DataFileModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult CheckDataFileExistance(int employeeNumber, int date, int time, int telorance)
        {
            // date and time arrive as integers. ConvertDateIntAndTimeDurationToPersianDateTime
            // combines them into a Persian calendar value, and ToDateTime converts that so the
            // service receives a DateTime. telorance is passed through unchanged to
            // DataFileFindNeareastDataFile.
            var dataFile = _resourceInformationService.DataFileFindNeareastDataFile(employeeNumber,
                DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(date, time).ToDateTime(), telorance);

            // Whatever the lookup returned is mapped to DataFileModel. Unlike SaveHourlyRequest,
            // which checks the same lookup for null, this action adds no not-found status.
            return new CacheableHttpActionResult<DataFileModel>(Request, Mapper.Map<DtoDataFile, DataFileModel>(dataFile));
        }

        #endregion

        #region Others

        // NOTE - Update or save an attendance record
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [HttpPost]
        public IHttpActionResult SaveAttendance(DataFileModel model)
        {
            // The model is mapped to a DtoDataFile and sent as a one-element list, so a single
            // save goes through the same call as a batch. SaveHourlyRequest also writes through
            // this call.
            _resourceInformationService.DataFileSaveRecordsForApplications(new List<DtoDataFile>
            {
                Mapper.Map<DataFileModel, DtoDataFile>(model)
            });

            // The void result is built without a status argument, which is also how
            // SaveHourlyRequest reports its successful path.
            return new CacheableHttpActionResultForVoid(Request);
        }

        // NOTE - Delete an attendance record
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [HttpPost]
        public IHttpActionResult RemoveAttendance(BaseDataFileModel model)
        {
            // Only Emp_No, Date and Time are set on the DtoDataFile handed to
            // DataFileDeleteRecords. Those three values from BaseDataFileModel identify the
            // record, and every other DTO field keeps its default.
            var result = _resourceInformationService.DataFileDeleteRecords(new List<DtoDataFile>
            {
                new DtoDataFile
                {
                    Emp_No = model.EmployeeNumber,
                    Date = model.Date,
                    Time = model.Time
                }
            });

            return new CacheableHttpActionResultForVoid(Request);
        }

        // NOTE - Save an hourly request on the nearest attendance record
        [HttpPost]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult SaveHourlyRequest(HourlyRequestModel model)
        {
            // The date and time are turned into a DateTime here with ToDateTime, the same step
            // CheckDataFileExistance takes.
            var date = DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(model.Date,
                model.Time).ToDateTime();

            // Looks up the stored record nearest to the request time, using model.Tolerance. The
            // update below edits that record rather than building a new one, so fields the request
            // does not carry keep their stored values.
            var dataFile = _resourceInformationService.DataFileFindNeareastDataFile(model.EmployeeNumber,
                date,
                model.Tolerance);

            // A null lookup result sends back CouldNotFind, and nothing is written.
            if (dataFile != null)
            {
                // Only Status and Duration are overwritten. For example, a found record keeps its
                // stored Emp_No, Date and Time while taking the model's Status and Duration.
                dataFile.Status = model.Status;
                dataFile.Duration = model.Duration;

                // The edited record is saved back through the same call SaveAttendance uses, as a
                // one-element list.
                _resourceInformationService.DataFileSaveRecordsForApplications(new List<DtoDataFile>
                {
                    dataFile
                });

                return new CacheableHttpActionResultForVoid(Request);
            }

            return new CacheableHttpActionResultForVoid(Request, OperationResultStatus.CouldNotFind);
        }

        #endregion

        #region Kardex and Remain Kardex

        // NOTE - Get remain kardex summary info for a specific employee number ( In a GIVEN date interval )
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(KardexSummaryInfoModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetKardexSummaryInfoByEmployeeNumber(int employeeNumber, int startDate, int endDate)
        {
            // Filters summary rows on Emp_No only. The date range is passed separately to
            // ReplyKardexSummaryInfo rather than placed in the criteria.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeNumber)
            };

            // Both interval ends arrive as integers. They are parsed with PersianDateTime.Parse
            // and converted to DateTime before the shared reply method runs.
            return ReplyKardexSummaryInfo(predicate, PersianDateTime.Parse(startDate).ToDateTime(), PersianDateTime.Parse(endDate).ToDateTime());
        }

        // NOTE - Get remain kardex summary info for a specific personel number ( In a GIVEN date interval )
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(KardexSummaryInfoModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult GetKardexSummaryInfoByPersonelNumber(long personelNumber, int startDate, int endDate)
        {
            // Same flow as the employee number lookup, but the criterion compares Pers_No with the
            // long personelNumber.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Pers_No, OperatorEnum.Equal, personelNumber)
            };

            return ReplyKardexSummaryInfo(predicate, PersianDateTime.Parse(startDate).ToDateTime(), PersianDateTime.Parse(endDate).ToDateTime());
        }

        // NOTE - Get remain kardex summary info for a specific natinalCode number ( In a GIVEN date interval )
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(KardexSummaryInfoModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetKardexSummaryInfoByNationalCode(string nationalCode, int startDate, int endDate)
        {
            // Same flow again, matching NationalId against the nationalCode string with
            // OperatorEnum.Equal.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.NationalId, OperatorEnum.Equal, nationalCode)
            };

            return ReplyKardexSummaryInfo(predicate, PersianDateTime.Parse(startDate).ToDateTime(), PersianDateTime.Parse(endDate).ToDateTime());
        }

        // NOTE - Reply the first kardex summary item found for the predicate in the given interval
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        private IHttpActionResult ReplyKardexSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // The three kardex endpoints all arrive here, differing only in the predicate they
            // pass.
            var summaryInfo = _resourceInformationService.MorMamGetKardexSummaryInformation(predicate, startDate, endDate);

            // A null or empty collection becomes CouldNotFind, so First below is reached only when
            // at least one item exists.
            if (!CollectionHelper.IsCollectionNotNullOrEmpty(summaryInfo))
                return new CacheableHttpActionResult<KardexSummaryInfoModel>(Request, OperationResultStatus.CouldNotFind);

            // Only the first summary item is mapped and returned. If the predicate matches
            // several, the rest are dropped, and which one comes first depends on the order the
            // service returns.
            return new CacheableHttpActionResult<KardexSummaryInfoModel>(Request, Mapper
                .Map<DtoKardexSummaryInformation, KardexSummaryInfoModel>(summaryInfo.First()));
        }

        #endregion

        #region Mor Mam


        // NOTE - Save a daily mam mor and return the saved item
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [HttpPost]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        public IHttpActionResult SaveDailyRequest(MorMamModel model)
        {
            // A missing body is answered with UnknownException before it reaches the mapper or the
            // service.
            if (model == null)
                return new CacheableHttpActionResult<KardexSummaryInfoModel>(Request, OperationResultStatus.UnknownException);

            // EndDate is one of the four values used to find the saved item again below. Rejecting
            // a null EndDate here means nothing is saved without one.
            if (model.EndDate == null)
                return new CacheableHttpActionResult<KardexSummaryInfoModel>(Request, OperationResultStatus.UnknownException);


            // MorMamSave receives the mapped DTO. The reply is built from a fresh query below, not
            // from this call's return value.
            var result = _resourceInformationService.MorMamSave(Mapper.Map<MorMamModel, DtoMor_Mam>(model));

            // Re-reads the request by Emp_No, Type, S_Date and E_Date, all taken from the model as
            // sent. The item returned therefore reflects what the store holds after the save for
            // those four values.
            var predicate = new ServicePredicateBuilder<DtoMor_Mam>
            {
                Criteria = Criteria<DtoMor_Mam>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, model.EmployeeNumber)
                .And(row => row.Type, OperatorEnum.Equal, model.Type)
                .And(row => row.S_Date, OperatorEnum.Equal, model.StartDate)
                .And(row => row.E_Date, OperatorEnum.Equal, model.EndDate)
            };

            // FirstOrDefault takes one match when several exist and yields null when none does. In
            // that case the model sent back is whatever the mapper produces for null.
            var item = _resourceInformationService.MorMamGetListForDailyMorMam(predicate).FirstOrDefault();

            return new CacheableHttpActionResult<MorMamModel>(Request, Mapper.Map<DtoMor_Mam, MorMamModel>(item));
        }

        // NOTE - Get Daily MamMor List In A Given Interval Date ( No matter that it belongs to this interval or no )
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(MorMamModel[]))]
        public IHttpActionResult GetDailyInInterval(int employeeNumber, int startDate, int endDate)
        {
            // The criterion is built on DtoEmployeeSummaryInformation, not DtoMor_Mam, and selects
            // the employee. The interval bounds go separately to the service call.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeNumber)
            };

            // Start and end dates are parsed from their integer form, as in the kardex endpoints,
            // before being handed to the service.
            List<DtoMor_Mam> dailies = _resourceInformationService.MorMamGetListForDailyMorMamOverlappedWithInterval(predicate,
                PersianDateTime.Parse(startDate).ToDateTime(),
                PersianDateTime.Parse(endDate).ToDateTime());


            // The list is converted to an array because the mapping to MorMamModel is declared
            // array to array.
            return new CacheableHttpActionResult<MorMamModel[]>(Request, Mapper.Map<DtoMor_Mam[], MorMamModel[]>(dailies.ToArray()));
        }

        // NOTE - Annul a daily request
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [HttpPost]
        public IHttpActionResult AnnulDailyRequest(AnnulDailyRequestModel model)
        {
            // A missing body returns UnknownException before any lookup.
            if (model == null)
                return new CacheableHttpActionResult<AnnulDailyRequestModel>(Request, OperationResultStatus.UnknownException);

            // Checks that a record with this RefNumber also belongs to the given employee and
            // start date. A page size of one, the first page and RefNumber ordering limit the
            // lookup to at most one row, since only its existence matters.
            var predicate = new ServicePredicateBuilder<DtoMor_Mam>
            {
                Criteria = Criteria<DtoMor_Mam>.True()
                .And(x => x.RefNumber, OperatorEnum.Equal, model.RefNumber)
                .And(x => x.Emp_No, OperatorEnum.Equal, model.EmployeeNumber)
                .And(x => x.S_Date, OperatorEnum.Equal, model.StartDate),
                PaginationData = new PaginationData
                {
                    ItemsPerPage = 1,
                    PageNumber = 1
                },
                SortCondition = SortCondition<DtoMor_Mam>.OrderBy(x => x.RefNumber)
            };

            var result = _resourceInformationService.MorMamGetListForDailyMorMam(predicate);

            // No match means the ref number, employee and start date do not line up, so nothing is
            // deleted and CouldNotFind is returned.
            if (CollectionHelper.IsCollectionNullOrEmpty(result))
                return new CacheableHttpActionResultForVoid(Request, OperationResultStatus.CouldNotFind);

            // The delete itself is keyed on RefNumber alone. The employee and start date act only
            // through the check above.
            _resourceInformationService.MorMamDelete(model.RefNumber);

            // Unlike the other successful void replies in this controller, the Success status is
            // passed explicitly.
            return new CacheableHttpActionResultForVoid(Request, OperationResultStatus.Success);
        }

        #endregion

        #region Over

        // NOTE - Save over
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        public IHttpActionResult SaveOver(OverModel model)
        {
            // A null body is rejected with UnknownException. This action is also kept out of the
            // API description by ApiExplorerSettings.
            if (model == null)
                return new CacheableHttpActionResult<KardexSummaryInfoModel>(Request, OperationResultStatus.UnknownException);

            // The single mapped DtoOver is sent through the bulk save as a one-element list, and
            // the reply is the plain void result.
            var result = _resourceInformationService.OversSaveBulk(new List<DtoOver>
            {
                Mapper.Map<OverModel, DtoOver>(model)
            });

            return new CacheableHttpActionResultForVoid(Request);
        }

        // NOTE - Get overs
        [AuthorizeValidService(ServiceTypeEnumeration.RequestService)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", typeof(OverModel[]))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", typeof(ErrorModel))]
        [ApiExplorerSettings(IgnoreApi = true)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetOverInInterval(int employeeNumber, int startDate, int endDate)
        {
            // Same pattern as GetDailyInInterval: an Emp_No criterion on
            // DtoEmployeeSummaryInformation plus a parsed interval. Here they are sent to
            // OversGetListForEmployeesInInterval.
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeNumber)
            };

            List<DtoOver> overRecords = _resourceInformationService.OversGetListForEmployeesInInterval(predicate,
                PersianDateTime.Parse(startDate).ToDateTime(),
                PersianDateTime.Parse(endDate).ToDateTime());


            // The over list is turned into an array to match the array to array mapping to
            // OverModel. An empty list yields an empty array.
            return new CacheableHttpActionResult<OverModel[]>(Request, Mapper.Map<DtoOver[], OverModel[]>(overRecords.ToArray()));
        }

        #endregion
    }
}
