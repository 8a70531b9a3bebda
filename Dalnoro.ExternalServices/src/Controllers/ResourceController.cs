/*
 * Serves HTTP endpoints that read and write grades, positions, sections and employees. Each
 * request becomes a ServicePredicateBuilder query or a write call on the shared
 * ResourceInformationServiceClient, and the returned DTOs are converted to API models. The save
 * actions follow one upsert pattern: look the record up by its key, edit the row if found,
 * otherwise build a new DTO (often from ReflectionHelper defaults) and add it. Variants that take
 * custom section codes first resolve those codes to internal Sec_No values, and resolve manager or
 * employee numbers to Emp_No, before writing. The three sync receive actions start with
 * CheckSerialNumber and then upsert employees, employee status or sections from an external
 * payload; rejected input ends in a 400 HttpResponseException carrying a resource message.
 */
using AutoMapper;
using MD.PersianDateTime;
using ServiceShared.WebApi;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ExternalServices.Models.UniModels;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Resources;

namespace Dalnoro.ExternalServices.Controllers
{
    // PasswordAuthorize در واقع به معنی چک کردن کلمه عبور مشتری می باشد - در صورتی که این عبارت برای متد هایی استفاده شود که فراخوانی آن ها نیازمند داشتن رمز عبور است
    [PasswordAuthorize]
    public class ResourceController : BaseController
    {
        /// <summary>
        /// The one service client behind every action: reads, writes, id allocation and the
        /// serial-number check. It is injected per controller instance and never reassigned.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationService;

        /// <summary>
        /// The mapper is passed to BaseController. Grade, position and section actions convert
        /// through Mapper, while employee actions use DtoConvertor helpers instead.
        /// </summary>
        public ResourceController(IMapper mapper, ResourceInformationServiceClient resourceInformationService) : base(mapper)
        {
            _resourceInformationService = resourceInformationService;
        }



        /// <summary>
        /// واکشی کلیه اطلاعات درجه
        /// </summary>
        /// <returns>نتیجه فراخوانی سرویس وب و فهرستی از اطلاعات درجه های سازمانی در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", type: typeof(GradeModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetAllGrades()
        {
            // Criteria<T>.True() with nothing appended is a match-all condition, so GradeGetList
            // is asked for every grade. Each GetAll action below uses the same empty-criteria
            // pattern.
            ServicePredicateBuilder<DtoGrade> predicate = new ServicePredicateBuilder<DtoGrade>
            {
                Criteria = Criteria<DtoGrade>.True()
            };

            // The service returns a list, and ToArray gives the array shape that the
            // array-to-array mapping below expects. An empty list maps to an empty array, not an
            // error.
            DtoGrade[] result = _resourceInformationService.GradeGetList(predicate).ToArray();

            // CacheableHttpActionResult wraps the mapped models together with the current Request
            // to build the success response.
            return new CacheableHttpActionResult<GradeModel[]>(Request, Mapper.Map<DtoGrade[], GradeModel[]>(result));
        }


        /// <summary>
        /// واکشی درجه به شماره درجه
        /// </summary>
        /// <param name="gradeNumber">شماره درجه در سیستم سلف</param>
        /// <returns>نتیجه فراخوانی سرویس وب و اطلاعات درجه سازمانی در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", type: typeof(GradeModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetGradeById(int gradeNumber)
        {
            // Appends an equality test on Grade_No to the match-all base, so only rows whose grade
            // number equals gradeNumber come back.
            ServicePredicateBuilder<DtoGrade> predicate = new ServicePredicateBuilder<DtoGrade>
            {
                Criteria = Criteria<DtoGrade>.True().And(row => row.Grade_No, OperatorEnum.Equal, gradeNumber)
            };

            DtoGrade[] result = _resourceInformationService.GradeGetList(predicate).ToArray();

            // When no grade matches, FirstOrDefault hands null to the mapper and the action raises
            // no not-found error. When several rows share the number, only the first is returned.
            return new CacheableHttpActionResult<GradeModel>(Request, Mapper.Map<DtoGrade, GradeModel>(result.FirstOrDefault()));
        }


        /// <summary>
        /// درج اطلاعات درجه
        /// </summary>
        /// <param name="gradeModel">مدلی از اطلاعات درجه که نقش ورودی را برای متد ایفا می کند</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostSaveGrade(GradeModel gradeModel)
        {
            // A missing body arrives as null and is rejected before any service call, so
            // GradeGetList is never queried with an absent key.
            if (gradeModel == null)
            {
                // The message text is looked up from the resources for GeneralFailed and becomes
                // the response body.
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                // HttpResponseException ends the action with exactly this 400 response: string
                // content holding the message and the reason phrase "Error On Action". Every
                // rejection thrown in this controller has this shape.
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // Upsert key: only GradeNumber decides between editing and adding.
            ServicePredicateBuilder<DtoGrade> predicate = new ServicePredicateBuilder<DtoGrade>
            {
                Criteria = Criteria<DtoGrade>.True().And(row => row.Grade_No, OperatorEnum.Equal, gradeModel.GradeNumber)
            };

            List<DtoGrade> result = _resourceInformationService.GradeGetList(predicate);

            // A null or empty result counts as not found and leads to an add; one or more matches
            // lead to an edit.
            if (result != null && result.Any())
            {
                // The edit sends a DTO mapped freshly from the model, not the row read above. Any
                // DtoGrade members the mapping does not set are sent as the mapping leaves them,
                // not as they were stored.
                _resourceInformationService.GradeEdit(Mapper.Map<GradeModel, DtoGrade>(gradeModel));
            }
            else
            {
                // New grades are added from the same direct mapping. The returned DTO is neither
                // used nor sent back.
                DtoGrade addResult = _resourceInformationService.GradeAdd(Mapper.Map<GradeModel, DtoGrade>(gradeModel));
            }

            // A successful save answers through CacheableHttpActionResultForVoid with no model;
            // the outcome is carried by the status alone.
            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// حذف اطلاعات درجه
        /// </summary>
        /// <param name="gradeNumber">شماره درجه در سیستم سلف</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult DeleteGrade(int gradeNumber)
        {
            // The number goes straight to GradeDelete with no existence check here. What happens
            // for an unknown number is decided by the service.
            this._resourceInformationService.GradeDelete(gradeNumber);

            // Same void result as the save actions.
            return new CacheableHttpActionResultForVoid(Request);
        }




        /// <summary>
        /// واکشی کلیه اطلاعات تیپ فرآیند
        /// </summary>
        /// <returns>نتیجه فراخوانی سرویس وب و فهرستی از اطلاعات تیپ فرآیند در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", type: typeof(PositionModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetAllPositions()
        {
            // Match-all query over positions, as in GetAllGrades.
            ServicePredicateBuilder<DtoPosition> predicate = new ServicePredicateBuilder<DtoPosition>
            {
                Criteria = Criteria<DtoPosition>.True()
            };

            // As with grades, the list becomes an array for the array-to-array mapping.
            DtoPosition[] result = _resourceInformationService.PositionGetList(predicate).ToArray();

            return new CacheableHttpActionResult<PositionModel[]>(Request, Mapper.Map<DtoPosition[], PositionModel[]>(result));
        }


        /// <summary>
        /// واکشی تیپ فرآیند به شماره تیپ فرآینده
        /// </summary>
        /// <param name="positionNumber">شماره تیپ فرآیند</param>
        /// <returns>نتیجه فراخوانی سرویس وب و اطلاعات تیپ فرآیند در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", type: typeof(PositionModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetPositionById(int positionNumber)
        {
            // Filters on Pos_No equal to positionNumber.
            ServicePredicateBuilder<DtoPosition> predicate = new ServicePredicateBuilder<DtoPosition>
            {
                Criteria = Criteria<DtoPosition>.True().And(row => row.Pos_No, OperatorEnum.Equal, positionNumber)
            };

            DtoPosition[] result = _resourceInformationService.PositionGetList(predicate).ToArray();

            // Same no-match behaviour as GetGradeById: null goes to the mapper, and only the first
            // of any duplicates is returned.
            return new CacheableHttpActionResult<PositionModel>(Request, Mapper.Map<DtoPosition, PositionModel>(result.FirstOrDefault()));
        }


        /// <summary>
        /// درج اطلاعات تیپ فرآیند
        /// </summary>
        /// <param name="positionModel">مدلی از اطلاعات تیپ فرآیند که نقش ورودی را برای متد ایفا می کند</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostSavePosition(PositionModel positionModel)
        {
            // A missing body is rejected with the GeneralFailed 400 before any lookup.
            if (positionModel == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // PositionNumber alone decides edit versus add.
            ServicePredicateBuilder<DtoPosition> predicate = new ServicePredicateBuilder<DtoPosition>
            {
                Criteria = Criteria<DtoPosition>.True().And(row => row.Pos_No, OperatorEnum.Equal, positionModel.PositionNumber)
            };

            List<DtoPosition> result = _resourceInformationService.PositionGetList(predicate);

            // Null or empty means add; any match means edit.
            if (result != null && result.Any())
            {
                // As with grades, the edit maps the model to a fresh DtoPosition instead of
                // merging it into the row read above.
                _resourceInformationService.PositionEdit(Mapper.Map<PositionModel, DtoPosition>(positionModel));
            }
            else
            {
                // The add result is discarded.
                _resourceInformationService.PositionAdd(Mapper.Map<PositionModel, DtoPosition>(positionModel));
            }

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// حذف اطلاعات تیپ فرآیند
        /// </summary>
        /// <param name="positionNumber">شماره تیپ فرآینده در سیستم سلف</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult DeletePosition(int positionNumber)
        {
            // No existence check; the service decides what an unknown number does.
            this._resourceInformationService.PositionDelete(positionNumber);

            return new CacheableHttpActionResultForVoid(Request);
        }





        /// <summary>
        /// واکشی کلیه اطلاعات بخش سازمانی
        /// </summary>
        /// <returns>نتیجه فراخوانی سرویس وب و فهرستی از اطلاعات پخش سازمانی در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", type: typeof(SectionModel[]))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        public IHttpActionResult GetAllSections()
        {
            // Match-all query over sections.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True()
            };

            // List to array for the array mapping; an empty list yields an empty array.
            DtoSection[] result = _resourceInformationService.SectionGetList(predicate).ToArray();

            return new CacheableHttpActionResult<SectionModel[]>(Request, Mapper.Map<DtoSection[], SectionModel[]>(result));
        }


        /// <summary>
        /// واکشی اطلاعات بخش سازمانی به شماره بخش
        /// </summary>
        /// <param name="sectionCode">شماره بخش در سیستم سلف</param>
        /// <returns>نتیجه فراخوانی سرویس وب و اطلاعات پخش سازمانی در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", type: typeof(SectionModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        public IHttpActionResult GetSectionById(int sectionCode)
        {
            // Compares sectionCode with Sec_No, the internal section number, not the custom
            // CSec_No code used by the custom-number actions.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.Sec_No, OperatorEnum.Equal, sectionCode)
            };

            DtoSection[] result = _resourceInformationService.SectionGetList(predicate).ToArray();

            // No match passes null to the mapper; with duplicates only the first row is returned.
            return new CacheableHttpActionResult<SectionModel>(Request, Mapper.Map<DtoSection, SectionModel>(result.FirstOrDefault()));
        }


        /// <summary>
        /// درج اطلاعات بخش سازمانی
        /// </summary>
        /// <param name="sectionModel">مدلی از اطلاعات بخش سازمانی که نقش ورودی را برای متد ایفا می کند</param>
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        public IHttpActionResult PostSaveSection(SectionModel sectionModel)
        {
            // A missing body is rejected before the lookup.
            if (sectionModel == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // Matches on the internal Sec_No, unlike the custom-number actions below, which match
            // on CSec_No.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.Sec_No, OperatorEnum.Equal, sectionModel.SectionCode)
            };

            List<DtoSection> result = _resourceInformationService.SectionGetList(predicate);

            // Null or empty leads to an insert; otherwise the first stored row is updated.
            if (result != null && result.Any())
            {
                // If several rows share the number, only the first is edited.
                DtoSection sectionToUpdate = result.First();

                // Mapping onto an existing destination writes the mapped members into the stored
                // row and keeps the members the mapping does not set. Fields the API model lacks
                // therefore survive the edit, unlike in the grade and position saves.
                sectionToUpdate = Mapper.Map<SectionModel, DtoSection>(sectionModel, sectionToUpdate);
                
                // A BranchCode below 1, including 0 from the stored row or the mapping, is raised
                // to 1 before writing. Example: 0 becomes 1, while 3 stays 3.
                if (sectionToUpdate.BranchCode < 1)
                {
                    sectionToUpdate.BranchCode = 1;
                }

                // The merged stored row, not a fresh mapping, is sent to SectionEdit.
                _resourceInformationService.SectionEdit(sectionToUpdate);
            }
            else
            {
                // The insert starts from ReflectionHelper defaults, and the model is then mapped
                // over that instance.
                DtoSection sectionToInsert = ReflectionHelper.GetNewInstanceWithDefaults<DtoSection>();
                sectionToInsert = Mapper.Map<SectionModel, DtoSection>(sectionModel, sectionToInsert);

                // Same BranchCode floor of 1 for the inserted row.
                if (sectionToInsert.BranchCode < 1)
                {
                    sectionToInsert.BranchCode = 1;
                }
                // The added DTO is not used; the response does not carry the new section.
                DtoSection addedSection = _resourceInformationService.SectionAdd(sectionToInsert);
            }

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// ادغام دو بخش سازمانی
        /// </summary>
        /// <param name="sectionMergeModel">مدلی از اطلاعات ادغام بخش سازمانی که نقش ورودی را برای متد ایفا می کند</param>
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostMergeSection(MergeSectionModel sectionMergeModel)
        {
            // A missing body is rejected before the merge is started.
            if (sectionMergeModel == null)
            {
                string emptyModelMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(emptyModelMessage), ReasonPhrase = "Error On Action" });
            }

            // The merge call is waited on, so this action answers 200 only after the merge has
            // finished. A merge that fails surfaces as an error response.
            this._resourceInformationService.SectionMergeAsync(sectionMergeModel.SourceSectionCode, sectionMergeModel.DestinationSectionCode).GetAwaiter().GetResult();
            
            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// درج اطلاعات بخش سازمانی با استفاده از کد سفارشی بخش
        /// </summary>
        /// <param name="sectionModel">مدلی از اطلاعات بخش سازمانی که نقش ورودی را برای متد ایفا می کند که در آن از کد سفارشی برای تعریف بخش استفاده می شود</param>
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        public IHttpActionResult PostSaveSectionWithCustomSectionNumber(SectionModelWithCustomSection sectionModel)
        {
            // Validation (&& binds tighter than ||) requires a body and a CustomSectionNumber that
            // is non-empty, at most 20 characters long and parseable as a double.
            // CustomParentSectionNumber may be empty, but when given it must parse too. Example:
            // "0045" passes, and its leading zeros stay because the string itself is stored; "A12"
            // or a 21-character code is rejected.
            if (sectionModel == null || 
                sectionModel.CustomSectionNumber.IsNullOrEmpty() || 
                sectionModel.CustomSectionNumber.Length > 20 || 
                sectionModel.CustomSectionNumber.IsNotNullOrEmpty() && !double.TryParse(sectionModel.CustomSectionNumber, out _) || 
                sectionModel.CustomParentSectionNumber.IsNotNullOrEmpty() && !double.TryParse(sectionModel.CustomParentSectionNumber, out _))
            {
                // The body joins the GeneralFailed, InvalidParameterPassed and NoRelatedDataFound
                // messages, one per line, because this single check covers several kinds of bad
                // input.
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed) +
                                         Environment.NewLine + ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.InvalidParameterPassed) +
                                         Environment.NewLine + ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.NoRelatedDataFound);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // Upsert key here is the custom code CSec_No, compared with the supplied text, so "45"
            // and "045" name different sections.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.Equal, sectionModel.CustomSectionNumber)
            };

            // First match or null; null later selects the insert path.
            DtoSection result = _resourceInformationService.SectionGetList(predicate).FirstOrDefault();
            // Stays null when no parent code is given or the code matches no section, and a null
            // here becomes a null TFather.
            DtoSection customParentResult = null;

            if (sectionModel.CustomParentSectionNumber.IsNotNullOrEmpty())
            {
                ServicePredicateBuilder<DtoSection> customParentPredicate = new ServicePredicateBuilder<DtoSection>
                {
                    Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.Equal, sectionModel.CustomParentSectionNumber)
                };

                // A parent code that names no section is not an error: the section is simply saved
                // without a parent.
                customParentResult = _resourceInformationService.SectionGetList(customParentPredicate).FirstOrDefault();
            }

            // Remains null unless a positive manager number is supplied and resolved. On the edit
            // path a null here removes any manager already stored.
            int? managerEmployeeNumber = null;

            // The relational pattern is false for null, 0 and negatives, so those skip the
            // employee lookup entirely.
            if (sectionModel.ManagerEmployeeNumber is > 0)
            {
                // The match-all criteria is only a starting value; both branches below replace it.
                ServicePredicateBuilder<DtoEmployee> employeePredicate = new ServicePredicateBuilder<DtoEmployee>()
                {
                    Criteria = Criteria<DtoEmployee>.True()
                };

                // The 1000000 threshold picks the lookup column. Above it, the number is matched
                // only against Pers_No; at or below it, Emp_No is tried first.
                if (sectionModel.ManagerEmployeeNumber > 1000000)
                {
                    employeePredicate.Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, sectionModel.ManagerEmployeeNumber);
                }
                else
                {
                    employeePredicate.Criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, sectionModel.ManagerEmployeeNumber);
                }

                // Takes the first matching employee, or null when none matches.
                DtoEmployee employee = _resourceInformationService.EmployeeGetListWithNoFilter(employeePredicate).FirstOrDefault();

                // Fallback for numbers at or below the threshold: if no Emp_No matched, the same
                // value is retried as Pers_No. Example: 523 tries Emp_No 523 and then Pers_No 523,
                // while 2500000 is tried only as Pers_No.
                if (employee is null && sectionModel.ManagerEmployeeNumber <= 1000000)
                {
                    employeePredicate.Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, sectionModel.ManagerEmployeeNumber);
                    employee = _resourceInformationService.EmployeeGetListWithNoFilter(employeePredicate).FirstOrDefault();
                }

                // A supplied manager that cannot be resolved rejects the whole request with
                // EmployeeNotFoundWithGivenIdentifier. Nothing has been written yet, so no partial
                // save occurs.
                if (employee is null)
                {
                    string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.EmployeeNotFoundWithGivenIdentifier);
                    throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
                }

                // The section stores Emp_No whichever column matched, so a caller who passed a
                // Pers_No ends up with that employee's Emp_No on the section.
                managerEmployeeNumber = employee.Emp_No;
            }

            // The edit path sets fields one by one on the stored row instead of mapping, so
            // members not assigned below keep their stored values.
            if (result is not null)
            {
                result.Title = sectionModel.Title;
                // Overwritten even when null, so omitting the manager clears it.
                result.ManagerEmp_No = managerEmployeeNumber;
                // Rewrites CSec_No with the same value the row was just matched on.
                result.CSec_No = sectionModel.CustomSectionNumber;
                // The parent is stored by its internal Sec_No; a missing or unknown parent code
                // stores null.
                result.TFather = customParentResult?.Sec_No;

                // Same BranchCode floor of 1 as in PostSaveSection.
                if (result.BranchCode < 1)
                {
                    result.BranchCode = 1;
                }

                // The edit result is discarded.
                DtoSection editResult = _resourceInformationService.SectionEdit(result);
            }
            else
            {
                // A fresh internal number is requested from the service before the row is built;
                // the caller never chooses Sec_No on this path.
                int sectionNumber = _resourceInformationService.SectionGetNextId();

                // Starts from helper defaults; only the members assigned below are set from the
                // request.
                DtoSection newSection = ReflectionHelper.GetNewInstanceWithDefaults<DtoSection>();
                newSection.Title = sectionModel.Title;
                newSection.ManagerEmp_No = managerEmployeeNumber;
                newSection.Sec_No = sectionNumber;
                newSection.CSec_No = sectionModel.CustomSectionNumber;
                newSection.TFather = customParentResult?.Sec_No;

                // Floor of 1 on whatever BranchCode the defaults produced.
                if (newSection.BranchCode < 1)
                {
                    newSection.BranchCode = 1;
                }
                // The add result is not kept.
                _resourceInformationService.SectionAdd(newSection);
            }

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// ادغام دو بخش سازمانی با استفاده از کد سفارشی برای بخش ها
        /// </summary>
        /// <param name="customSectionMergeModel">مدلی از ادغام بخش سازمانی با کد سفارشی برای بخش ها که نقش ورودی را برای متد ایفا می کند</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostMergeSectionWithCustomSectionNumber(MergeCustomSectionModel customSectionMergeModel)
        {
            // A missing body is rejected before the lookup.
            if (customSectionMergeModel == null)
            {
                string emptyModelMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(emptyModelMessage), ReasonPhrase = "Error On Action" });
            }

            // One query fetches both sections with an In over the two custom codes.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.In, new List<string> { customSectionMergeModel.SourceCustomSectionCode, customSectionMergeModel.DestinationCustomSectionCode })
            };


            // Both rows come from this one call; source and destination are told apart below.
            var dtoSections = _resourceInformationService.SectionGetList(predicate);

            // Exactly two rows are required. Fewer come back when either code is unknown, or when
            // both codes are the same text (one row); more come back when several sections share a
            // code. Any of these ends in a NoRelatedDataFound 400 before merging.
            if (dtoSections == null || dtoSections.Count != 2)
            {
                string emptyModelMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.NoRelatedDataFound);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(emptyModelMessage), ReasonPhrase = "Error On Action" });
            }

            // Find uses string Equals, exact and case-sensitive, on CSec_No to pick the source
            // row, then takes its internal Sec_No, the kind of number passed to SectionMergeAsync.
            int sourceSectionCode = dtoSections.Find(section => section.CSec_No.Equals(customSectionMergeModel.SourceCustomSectionCode)).Sec_No;
            // Same resolution for the destination code.
            int destinationSectionCode = dtoSections.Find(section => section.CSec_No.Equals(customSectionMergeModel.DestinationCustomSectionCode)).Sec_No;

            // The merge is waited on, the same as in PostMergeSection. The 200 means both custom
            // codes resolved to sections and the merge has finished.
            _resourceInformationService.SectionMergeAsync(sourceSectionCode, destinationSectionCode).GetAwaiter().GetResult();

            return new CacheableHttpActionResultForVoid(Request);
        }





        /// <summary>
        /// واکشی کلیه اطلاعات پرسنل و کارکنان
        /// </summary>
        /// <returns>نتیجه فراخوانی سرویس وب و فهرستی از اطلاعات پرسنل و کارکنان حتی مشمولان خدمت و بازنشسته ها در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", type: typeof(EmployeeModel[]))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetAllEmployees()
        {
            // Match-all criteria; which employees come back is left to the service call below.
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True()
            };

            // EmployeeGetListWithNoFilter here versus EmployeeGetList in GetAllActiveEmployees is
            // the only difference between the two list actions. The service decides which rows
            // each call returns.
            List<DtoEmployee> result = _resourceInformationService.EmployeeGetListWithNoFilter(predicate);

            // Conversion goes through DtoConvertor rather than Mapper; the converted sequence is
            // then turned into an array.
            return new CacheableHttpActionResult<EmployeeModel[]>(Request, DtoConvertor.MapDtoEmployeeToEmployeeModel(result).ToArray());
        }


        /// <summary>
        /// واکشی کلیه اطلاعات پرسنل و کارکنانی که فعال هستند
        /// </summary>
        /// <returns>نتیجه فراخوانی سرویس وب و فهرستی از اطلاعات پرسنل و کارکنانی که فعال هستند در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت آرایه ای از مدل ذکر شده باز گردانده می شود", type: typeof(EmployeeModel[]))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        public IHttpActionResult GetAllActiveEmployees()
        {
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True()
            };

            // Same empty criteria as GetAllEmployees; only the service method differs.
            List<DtoEmployee> result = _resourceInformationService.EmployeeGetList(predicate);

            // Same DtoConvertor conversion as GetAllEmployees.
            return new CacheableHttpActionResult<EmployeeModel[]>(Request, DtoConvertor.MapDtoEmployeeToEmployeeModel(result).ToArray());
        }


        /// <summary>
        /// واکشی پرسنل و کارکنان به شماره کارکنان
        /// </summary>
        /// <param name="employeeNumber">شماره کارکنان درون سیستم سلف</param>
        /// <returns>نتیجه فراخوانی سرویس وب و اطلاعات پرسنل و کارکنان حتی مشمولان خدمت و بازنشسته ها در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", type: typeof(EmployeeModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetEmployeeByEmployeeNumber(int employeeNumber)
        {
            // Lookup by the internal Emp_No.
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeNumber)
            };

            // Uses EmployeeGetListWithNoFilter, as the other single-employee reads do.
            List<DtoEmployee> result = _resourceInformationService.EmployeeGetListWithNoFilter(predicate);

            // No match passes null to DtoConvertor; with duplicates only the first row is
            // returned.
            return new CacheableHttpActionResult<EmployeeModel>(Request, DtoConvertor.MapDtoEmployeeToEmployeeModel(result.FirstOrDefault()));
        }


        /// <summary>
        /// واکشی پرسنل و کارکنان به شماره پرسنلی
        /// </summary>
        /// <param name="personelNumber">شماره پرسنلی</param>
        /// <returns>نتیجه فراخوانی سرویس وب و اطلاعات پرسنل و کارکنان حتی مشمولان خدمت و بازنشسته ها در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", type: typeof(EmployeeModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetEmployeeByPersonelNumber(long personelNumber)
        {
            // Pers_No is compared with a long, matching this parameter's wider type.
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, personelNumber)
            };

            List<DtoEmployee> result = _resourceInformationService.EmployeeGetListWithNoFilter(predicate);

            return new CacheableHttpActionResult<EmployeeModel>(Request, DtoConvertor.MapDtoEmployeeToEmployeeModel(result.FirstOrDefault()));
        }


        /// <summary>
        /// واکشی پرسنل و کارکنان به شماره ملی
        /// </summary>
        /// <param name="nationalCode">شماره ملی</param>
        /// <returns>نتیجه فراخوانی سرویس وب و اطلاعات پرسنل و کارکنان حتی مشمولان خدمت و بازنشسته ها در ساختار مدل معرفی شده باز گردانده می شود</returns>
        [SwaggerResponse(HttpStatusCode.OK, "نتایج به صورت یک نمونه از مدل ذکر شده باز گردانده می شود", type: typeof(EmployeeModel))]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult GetEmployeeByNationalCode(string nationalCode)
        {
            // NationalId is compared with the raw string. No trimming or format check is done, so
            // the text must match the stored value.
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.NationalId, OperatorEnum.Equal, nationalCode)
            };

            List<DtoEmployee> result = _resourceInformationService.EmployeeGetListWithNoFilter(predicate);

            // No match passes null to the converter; only the first of any duplicates is returned.
            return new CacheableHttpActionResult<EmployeeModel>(Request, DtoConvertor.MapDtoEmployeeToEmployeeModel(result.FirstOrDefault()));
        }


        /// <summary>
        /// درج اطلاعات پرسنل و کارکنان
        /// </summary>
        /// <param name="employeeModel">مدلی از اطلاعات پرسنل و کارکنان که نقش ورودی را برای متد ایفا می کند</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostSaveEmployee(EmployeeModel employeeModel)
        {
            // A missing body is rejected before any lookup.
            if (employeeModel == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // Upsert key is EmployeeNumber against Emp_No. Pers_No is not consulted, unlike
            // PostSaveEmployeeWithCustomSectionNumber.
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeModel.EmployeeNumber)
            };

            List<DtoEmployee> result = _resourceInformationService.EmployeeGetListWithNoFilter(predicate);

            // Null or empty leads to an insert; otherwise the first stored row is edited.
            if (result != null && result.Any())
            {
                DtoEmployee employeeMapped = result.First();

                // The model's values are written into the stored DTO in place, and that same
                // object is then sent to the edit.
                DtoConvertor.OverwriteEmployeeModelToDtoEmployee(employeeModel, employeeMapped);

                // The second EmployeeEdit argument is null in every edit in this controller.
                _resourceInformationService.EmployeeEdit(employeeMapped, null);
            }
            else
            {
                // New rows start from ReflectionHelper defaults, and the model is then written
                // over them.
                DtoEmployee employee = ReflectionHelper.GetNewInstanceWithDefaults<DtoEmployee>();

                DtoConvertor.OverwriteEmployeeModelToDtoEmployee(employeeModel, employee);

                // Picks one group: sorted ascending by Grp_No with page 1 of size 1, so at most
                // one row comes back, the lowest-numbered group. Example: groups 3, 7 and 12 yield
                // 3.
                var groupPredicate = new ServicePredicateBuilder<DtoGroup>()
                {
                    Criteria = Criteria<DtoGroup>.True(),
                    SortCondition = SortCondition<DtoGroup>.OrderBy(row => row.Grp_No),
                    PaginationData = new PaginationData() { ItemsPerPage = 1, PageNumber = 1 }
                };

                List<DtoGroup> groupDetails = _resourceInformationService.GroupGetList(groupPredicate);

                // The extension check treats both null and empty as "no group".
                if (groupDetails.IsCollectionNotNullOrEmpty())
                {
                    // The group number is narrowed to short? for Grp_No and copied to
                    // OrginalGrp_No, so both start equal on a new employee.
                    employee.Grp_No = (short?)groupDetails[0].Grp_No;
                    employee.OrginalGrp_No = (short?)groupDetails[0].Grp_No;
                }
                else
                {
                    // With no group at all, the employee is added without one and Emp_Type is
                    // forced to 1. In the other branch Emp_Type keeps what the converter and
                    // defaults set.
                    employee.Grp_No = null;
                    employee.Emp_Type = 1;
                }

                // The add result is not inspected.
                _resourceInformationService.EmployeeAdd(employee);
            }

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// درج اطلاعات پرسنل و کارکنان با استفاده از کد سفارشی بخش
        /// </summary>
        /// <param name="employeeModel">مدلی از اطلاعات پرسنل و کارکنان که نقش ورودی را برای متد ایفا می کند</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostSaveEmployeeWithCustomSectionNumber(EmployeeModelWithCustomSection employeeModel)
        {
            // A missing body is rejected before the section lookup.
            if (employeeModel == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // The section is resolved first from its custom code; both branches below write the
            // employee with its internal Sec_No.
            ServicePredicateBuilder<DtoSection> sectionPredicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.Equal, employeeModel.CustomSectionNumber)
            };

            DtoSection sectionResult = _resourceInformationService.SectionGetList(sectionPredicate).FirstOrDefault();

            // An unknown custom section code rejects with BranchDataNotFound before any employee
            // lookup or write.
            if (sectionResult is null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.BranchDataNotFound);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // Starts as an edit and is cleared only when neither lookup below finds an employee.
            bool isEdit = true;

            ServicePredicateBuilder<DtoEmployee> predicate;
            DtoEmployee searchResult;

            // Same 1000000 split as the manager lookup in PostSaveSectionWithCustomSectionNumber:
            // above it, PersonalNumber is matched only against Pers_No.
            if (employeeModel.PersonalNumber > 1000000)
            {
                predicate = new ServicePredicateBuilder<DtoEmployee>
                {
                    Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, employeeModel.PersonalNumber)
                };

                searchResult = _resourceInformationService.EmployeeGetListWithNoFilter(predicate).FirstOrDefault();
            }
            else
            {
                // At or below the threshold, PersonalNumber is first treated as an Emp_No.
                predicate = new ServicePredicateBuilder<DtoEmployee>
                {
                    Criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, employeeModel.PersonalNumber)
                };

                searchResult = _resourceInformationService.EmployeeGetListWithNoFilter(predicate).FirstOrDefault();

                if (searchResult is null)
                {
                    // Reuses the predicate object and replaces only its criteria, retrying the
                    // same number as Pers_No. Example: 880 tries Emp_No 880 and then Pers_No 880.
                    predicate.Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, employeeModel.PersonalNumber);
                    searchResult = _resourceInformationService.EmployeeGetListWithNoFilter(predicate).FirstOrDefault();
                }
            }


            if (searchResult is null)
            {
                isEdit = false;
            }

            if (isEdit)
            {
                // The model's values overwrite the found row in place. Sec_No is set afterwards,
                // so the resolved section wins over anything the model wrote.
                DtoConvertor.OverwriteEmployeeModelToDtoEmployee(employeeModel, searchResult);

                searchResult.Sec_No = sectionResult.Sec_No;

                // Null second argument, as in every edit here.
                _resourceInformationService.EmployeeEdit(searchResult, null);
            }
            else
            {
                // The insert starts from helper defaults before the model is written over them.
                DtoEmployee employee = ReflectionHelper.GetNewInstanceWithDefaults<DtoEmployee>();

                DtoConvertor.OverwriteEmployeeModelToDtoEmployee(employeeModel, employee);

                // New Emp_No: for a Pers_No above 1000000 the service allocates the next id;
                // otherwise the Pers_No value itself becomes Emp_No. Pers_No here is whatever the
                // converter wrote from the model. Example: Pers_No 4500 gives Emp_No 4500, while
                // 3200000 gets the next id.
                employee.Emp_No = employee.Pers_No > 1000000
                    ? _resourceInformationService.EmployeeGetNextId()
                    : (int)employee.Pers_No;

                // The resolved internal section number is assigned after conversion, so it is the
                // one stored.
                employee.Sec_No = sectionResult.Sec_No;

                // Same single lowest-numbered group query as in PostSaveEmployee.
                var groupPredicate = new ServicePredicateBuilder<DtoGroup>()
                {
                    Criteria = Criteria<DtoGroup>.True(),
                    SortCondition = SortCondition<DtoGroup>.OrderBy(row => row.Grp_No),
                    PaginationData = new PaginationData() { ItemsPerPage = 1, PageNumber = 1 }
                };

                var groupDetails = _resourceInformationService.GroupGetList(groupPredicate);

                if (groupDetails != null && groupDetails.Any())
                {
                    // Unlike PostSaveEmployee, only Grp_No is set; OrginalGrp_No keeps whatever
                    // the defaults and the model gave it.
                    employee.Grp_No = (short?)groupDetails[0].Grp_No;
                }
                else
                {
                    // No group: the employee is added with a null Grp_No and Emp_Type 1.
                    employee.Grp_No = null;
                    employee.Emp_Type = 1;
                }

                _resourceInformationService.EmployeeAdd(employee);
            }

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// قطع همکاری پرسنل
        /// </summary>
        /// <param name="model">مدلی از اطلاعات قطع همکاری کارکنان</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostCutEmployee(EmployeeCutModel model)
        {
            // A missing body is rejected before any lookup.
            if (model == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // The query is built over DtoEmployee but sent to EmployeeGetListForIsCut, which
            // returns DtoEmployeeIsCut rows; the match is on Emp_No.
            var employeeCutInformationPredicate = new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, model.EmployeeNumber)
            };

            List<DtoEmployeeIsCut> employeeCutInformationDtoEmployees = _resourceInformationService.EmployeeGetListForIsCut(employeeCutInformationPredicate);

            // An unknown employee number raises no error. The action returns the same void result
            // as a successful cut, so the two cannot be told apart from the response.
            if (employeeCutInformationDtoEmployees.IsCollectionNullOrEmpty())
            {
                return new CacheableHttpActionResultForVoid(Request);
            }

            // Only the first returned row is updated.
            DtoEmployeeIsCut dtoEmployeeTerminationDetail = employeeCutInformationDtoEmployees.First();

            dtoEmployeeTerminationDetail.Cut_Reason = model.CutReason;
            dtoEmployeeTerminationDetail.IsCut = true;

            // Without an EndDate, End_Date keeps the value read from the service; only a supplied
            // date is converted through ToPersianDateInt.
            if (model.EndDate != null)
            {
                dtoEmployeeTerminationDetail.End_Date = model.EndDate.Value.ToPersianDateInt();
            }

            // Saved through EmployeeSaveForIsCut, the counterpart of the read above, not through
            // EmployeeEdit.
            _resourceInformationService.EmployeeSaveForIsCut(dtoEmployeeTerminationDetail);

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// بازگشت پرسنل به خدمت
        /// </summary>
        /// <param name="model">مدلی از بازگشت پرسنل به خدمت که از آن برای ارجاع پرسنل و کارکنان قطع همکاری کرده به خدمت استفاده می شود</param>
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult PostRecruitmentEmployee(EmployeeRecruitmentModel model)
        {
            // A missing body is rejected before any lookup.
            if (model == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // Matches on Emp_No, as PostCutEmployee does.
            var employeeCutInformationPredicate = new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, model.EmployeeNumber)
            };

            // Reads the reemployment projection, parallel to the cut read in PostCutEmployee.
            List<DtoEmployeeReemployment> dtoEmployees = _resourceInformationService.EmployeeGetListForReemployment(employeeCutInformationPredicate);

            // An unknown employee returns the void result with nothing written, as in
            // PostCutEmployee.
            if (dtoEmployees.IsCollectionNullOrEmpty())
            {
                return new CacheableHttpActionResultForVoid(Request);
            }

            // Only the first row is updated.
            DtoEmployeeReemployment dtoEmployeeReemploymentDetail = dtoEmployees.First();

            // EmpDate is converted unconditionally. This action itself sets only Emp_Date before
            // saving.
            dtoEmployeeReemploymentDetail.Emp_Date = model.EmpDate.ToPersianDateInt();

            // The save result is not inspected.
            var result = _resourceInformationService.EmployeeSaveForReemployment(dtoEmployeeReemploymentDetail);

            return new CacheableHttpActionResultForVoid(Request);
        }


        /// <summary>
        /// سینک پایه کارکنان
        /// </summary>
        /// <param name="model">مدلی از اطلاعات ارجاع پرسنل و کارکنان</param>
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [Route("ApiContainer.Person/api/v1/Sync/receive")]
        [HttpPost]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        public IHttpActionResult EmployeeReceive(Models.UniModels.EmployeeReceive model)
        {
            // Runs before the null check, so even an empty body costs a GetSoftwareInformation
            // call and is refused first if the serial check fails. All three sync receive actions
            // start this way.
            this.CheckSerialNumber();

            // A null payload is rejected after the serial check.
            if (model == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }


            // Sync payloads are matched by PersonId against Pers_No only; Emp_No is never tried
            // here.
            ServicePredicateBuilder<DtoEmployee> predicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, model.PersonId)
            };

            List<DtoEmployee> result = _resourceInformationService.EmployeeGetListWithNoFilter(predicate);

            // Any match leads to an edit of the first row; none leads to an insert.
            if (result != null && result.Any())
            {
                DtoEmployee employeeMapped = result.First();

                // Uses the receive-specific overwrite, not the one for EmployeeModel, writing into
                // the stored DTO in place.
                DtoConvertor.OverwriteEmployeeReceiveToDtoEmployee(model, employeeMapped);

                _resourceInformationService.EmployeeEdit(employeeMapped, null);
            }
            else
            {
                // New employees are built by DtoConvertor directly, not from ReflectionHelper
                // defaults, and then given fixed values.
                DtoEmployee employee = DtoConvertor.ConvertEmployeeReceiveModelToDtoEmployee(model);

                // Emp_Type, Sec_No, Grade_No, Grp_No and OrginalGrp_No are all set to 1 on insert,
                // whatever the converter produced. StatementReceive later sets Emp_Type and Sec_No
                // from its own payload.
                employee.Emp_Type = 1;
                employee.Sec_No = 1;
                employee.Grade_No = 1;
                employee.Grp_No = 1;
                employee.OrginalGrp_No = 1;

                _resourceInformationService.EmployeeAdd(employee);
            }

            return new CacheableHttpActionResultForVoid(Request);
        }

        /// <summary>
        /// سینک حکم کارکنان
        /// </summary>
        /// <param name="model">مدلی از اطلاعات حکم پرسنل و کارکنان</param>
        [Route("ApiContainer.Commission/api/v1/Sync/receive")]
        [HttpPost]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        public IHttpActionResult StatementReceive(Models.UniModels.StatementReceive model)
        {
            // Serial check before anything else, as in the other sync actions.
            this.CheckSerialNumber();
            if (model == null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // LocationId is treated as a custom section code and must resolve before anything
            // else.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.Equal, model.LocationId)
            };

            DtoSection sectionResult = _resourceInformationService.SectionGetList(predicate).FirstOrDefault();

            // An unknown location fails with BranchDataNotFound before the employee lookup.
            if (sectionResult is null)
            {
                string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.BranchDataNotFound);

                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // The employee is found by PersonId against Pers_No. When none exists, the request
            // fails with EmployeeNotFoundWithGivenIdentifier rather than creating one, so the
            // person must already exist, for example through EmployeeReceive.
            ServicePredicateBuilder<DtoEmployee> employeePredicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, model.PersonId)
            };

            List<DtoEmployee> employeeResult = _resourceInformationService.EmployeeGetListWithNoFilter(employeePredicate);

            if (employeeResult.IsCollectionNotNullOrEmpty())
            {
                DtoEmployee empl = employeeResult.First();

                // Any IsActive other than 1 means the employee should be cut. Example: 1 gives
                // false (keep or restore), while 0 or 2 give true.
                bool sitLeave = model.IsActive != 1;
                // The effective date is today's Persian date when HokmStartDate is empty;
                // otherwise HokmStartDate is parsed with "/" as separator. Both become an int
                // through ToShortDateInt and serve as End_Date on a cut and as Emp_Date on a
                // reemployment.
                int sentDate = model.HokmStartDate.IsNullOrEmpty()
                    ? PersianDateTime.Now.ToShortDateInt()
                    : PersianDateTime.Parse(model.HokmStartDate, "/").ToShortDateInt();

                // The state changes only when the stored IsCut differs from the requested value.
                // When they match, only Emp_Type and Sec_No are updated below.
                if (empl.IsCut != sitLeave)
                {
                    // The cut branch returns on its own and never reaches the EmployeeEdit at the
                    // end, so Emp_Type and Sec_No from this payload are not applied when an
                    // employee is cut.
                    if (sitLeave)
                    {
                        // Same Pers_No query, sent to the cut projection.
                        var statementPredicate = new ServicePredicateBuilder<DtoEmployee>
                        {
                            Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, model.PersonId)
                        };

                        List<DtoEmployeeIsCut> employeeCutInformationDtoEmployees = _resourceInformationService.EmployeeGetListForIsCut(statementPredicate);

                        // No projection row means the void result is returned with nothing
                        // written.
                        if (employeeCutInformationDtoEmployees.IsCollectionNullOrEmpty())
                        {
                            return new CacheableHttpActionResultForVoid(Request);
                        }

                        DtoEmployeeIsCut dtoEmployeeTerminationDetail = employeeCutInformationDtoEmployees.First();

                        // The reason text embeds the current date from ToShortDateInt, not
                        // sentDate, so it records when the sync ran rather than the effective
                        // date.
                        dtoEmployeeTerminationDetail.Cut_Reason = $"قطع کار شده از طریق سرویس حکم در تاریخ {PersianDateTime.Now.ToShortDateInt()}";
                        dtoEmployeeTerminationDetail.IsCut = true;
                        // Besides IsCut, Sys_Active is cleared here, which PostCutEmployee does
                        // not do.
                        dtoEmployeeTerminationDetail.Sys_Active = false;
                        // End_Date takes sentDate unconditionally, so an empty HokmStartDate
                        // records today.
                        dtoEmployeeTerminationDetail.End_Date = sentDate;

                        _resourceInformationService.EmployeeSaveForIsCut(dtoEmployeeTerminationDetail);
                        return new CacheableHttpActionResultForVoid(Request);
                    }

                    // Reemployment branch: reached when the payload is active and the stored IsCut
                    // did not already match that.
                    var reemploymentPredicate = new ServicePredicateBuilder<DtoEmployee>
                    {
                        Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, model.PersonId)
                    };

                    List<DtoEmployeeReemployment> dtoEmployees = _resourceInformationService.EmployeeGetListForReemployment(reemploymentPredicate);

                    // No reemployment row means the void result is returned, and the EmployeeEdit
                    // below is skipped as well.
                    if (dtoEmployees.IsCollectionNullOrEmpty())
                    {
                        return new CacheableHttpActionResultForVoid(Request);
                    }

                    DtoEmployeeReemployment dtoEmployeeReemploymentDetail = dtoEmployees.First();

                    // The effective date becomes the new employment date.
                    dtoEmployeeReemploymentDetail.Emp_Date = sentDate;

                    // The save result is not inspected.
                    var resultReemploymentCompanion = _resourceInformationService.EmployeeSaveForReemployment(dtoEmployeeReemploymentDetail);

                    // The same date and flags are copied onto empl, the record read at the start,
                    // so the EmployeeEdit below carries them together with the new type and
                    // section instead of the values read before the reemployment save.
                    empl.Emp_Date = sentDate;
                    empl.Sys_Active = true;
                    empl.IsCut = false;
                }
                // Reached for reemployment and for the no-change case: the payload's EmployeeType
                // and the resolved internal section number are written.
                empl.Emp_Type = model.EmployeeType;
                empl.Sec_No = sectionResult.Sec_No;

                // The full record is saved with a null second argument, as in every edit here.
                _resourceInformationService.EmployeeEdit(empl, null);


            }
            else
            {
                // An unknown PersonId is an error here, unlike the silent returns in the cut and
                // reemployment lookups.
                string errorMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.EmployeeNotFoundWithGivenIdentifier);

                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(errorMessage), ReasonPhrase = "Error On Action" });
            }

            return new CacheableHttpActionResultForVoid(Request);
        }

        /// <summary>
        /// سینک پایه بخش
        /// </summary>
        /// <param name="model">مدلی از اطلاعات بخش سازمانی</param>
        [Route("ApiContainer.Chart/api/v1/Sync/receive")]
        [HttpPost]
        [AuthorizeValidService(ServiceTypeEnumeration.HumanResource)]
        [SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
        [SwaggerResponse(HttpStatusCode.Unauthorized, "در صورتی که هدر پیام کلمه عبور اختصاص یافته به مشتری قرار داده نشود این خطا رخ می دهد")]
        [SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", type: typeof(ErrorModel))]
        [SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
        public IHttpActionResult OrganizationReceive(Models.UniModels.OrganizationReceive model)
        {
            // Serial check first, as in the other sync actions.
            this.CheckSerialNumber();

            // SectionId follows the same rules as CustomSectionNumber in
            // PostSaveSectionWithCustomSectionNumber: present, at most 20 characters, parseable as
            // a double. There is no separate parent check here; the parent code comes from the
            // list below.
            if (model == null || model.SectionId.IsNullOrEmpty() ||
                model.SectionId.Length > 20 ||
                model.SectionId.IsNotNullOrEmpty() &&
                !double.TryParse(model.SectionId, out _))
            {
                // Two resource messages, one per line; NoRelatedDataFound is not included here.
                string notFoundMessage = $"{ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed)}" +
                                         $"{Environment.NewLine}{ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.InvalidParameterPassed)}";
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
            }

            // MgmtTypeList is read by position: its first entry supplies the manager and its
            // second the parent section code.
            var sectionList = model.MgmtTypeList;
            // With fewer than two entries, the parent code falls back to the literal "0001".
            // Example: entries [A, B] use B's SectionId, while a single entry or an empty list
            // uses "0001".
            string customParentSectionId = sectionList.Count > 1 ? sectionList[1].SectionId : "0001";

            // The parent is looked up by custom code, the same way the section itself is looked up
            // below.
            ServicePredicateBuilder<DtoSection> predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.Equal, customParentSectionId)
            };

            // Null when nothing matches, which stores no parent.
            DtoSection parentSectionResult = _resourceInformationService.SectionGetList(predicate).FirstOrDefault();


            // Stays null unless the first list entry names a person, and a null here clears the
            // manager on edit.
            int? managerEmployeeNumber = null;
            // A manager is looked up only when the list has an entry and its first PersonId is
            // positive; otherwise the section is saved without one.
            if (sectionList.IsCollectionNotNullOrEmpty() && sectionList.First().PersonId > 0)
            {
                // Matched on Pers_No only, with no Emp_No attempt, unlike
                // PostSaveSectionWithCustomSectionNumber.
                ServicePredicateBuilder<DtoEmployee> employeePredicate = new ServicePredicateBuilder<DtoEmployee>
                {
                    Criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, sectionList.First().PersonId)
                };

                DtoEmployee employee = _resourceInformationService.EmployeeGetListWithNoFilter(employeePredicate).FirstOrDefault();

                // An unknown manager rejects the request before any section is written.
                if (employee is null)
                {
                    string notFoundMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.EmployeeNotFoundWithGivenIdentifier);
                    throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(notFoundMessage), ReasonPhrase = "Error On Action" });
                }

                // The section stores the manager's Emp_No, not the PersonId that was sent.
                managerEmployeeNumber = employee.Emp_No;
            }


            // The section itself is matched by SectionId against CSec_No, making this an upsert
            // keyed on the custom code.
            var currentSectionPredicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True().And(row => row.CSec_No, OperatorEnum.Equal, model.SectionId)
            };

            DtoSection currentSection = _resourceInformationService.SectionGetList(currentSectionPredicate).FirstOrDefault();

            // Edit path: only title, manager, custom code and parent are replaced, then the
            // BranchCode floor of 1 is applied; every other member keeps its stored value.
            if (currentSection is not null)
            {
                currentSection.Title = model.SectionTitle;
                currentSection.ManagerEmp_No = managerEmployeeNumber;
                currentSection.CSec_No = model.SectionId;
                currentSection.TFather = parentSectionResult?.Sec_No;

                if (currentSection.BranchCode < 1)
                {
                    currentSection.BranchCode = 1;
                }

                // The edit result is discarded.
                DtoSection editResult = _resourceInformationService.SectionEdit(currentSection);
            }
            else
            {
                // The insert path allocates Sec_No from the service, as
                // PostSaveSectionWithCustomSectionNumber does.
                int sectionNumber = _resourceInformationService.SectionGetNextId();

                // Starts from helper defaults; only the members set below come from the payload.
                DtoSection newSection = ReflectionHelper.GetNewInstanceWithDefaults<DtoSection>();
                newSection.Title = model.SectionTitle;
                newSection.ManagerEmp_No = managerEmployeeNumber;
                newSection.Sec_No = sectionNumber;
                newSection.CSec_No = model.SectionId;
                newSection.TFather = parentSectionResult?.Sec_No;

                // BranchCode floor of 1 for the new row.
                if (newSection.BranchCode < 1)
                {
                    newSection.BranchCode = 1;
                }

                // The added section is discarded.
                DtoSection addResult = _resourceInformationService.SectionAdd(newSection);
            }

            return new CacheableHttpActionResultForVoid(Request);
        }

        /// <summary>
        /// Guards the three sync receive actions. It asks the service for its software information
        /// and rejects the request with a GeneralFailed 400 unless SerialNumber equals the fixed
        /// value 2014. It runs on every call, so each sync request makes this extra service call
        /// before touching its payload.
        /// </summary>
        void CheckSerialNumber()
        {
            if (_resourceInformationService.GetSoftwareInformation().SerialNumber != 2014)
            {
                string errorMessage = ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.GeneralFailed);
                // Same 400 shape as the other rejections, so a failed serial check cannot be told
                // from a GeneralFailed input error by the response alone.
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent(errorMessage), ReasonPhrase = "Error On Action" });
            }
        }
    }
}
