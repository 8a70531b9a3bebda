/*
 * Accepts batches of staff attendance records over POST, and either saves them or deletes them
 * through the resource information service client. Each action first passes the password and
 * collect-service checks declared as attributes. It then converts the incoming models to shared
 * DtoDataFile objects, calls the service, and maps the service's records back to DataFileModel.
 * Null or empty input returns an empty SaveDataFileModel without calling the service. Every
 * response is wrapped in a CacheableHttpActionResult bound to the current request.
 */
using Dalnoro.Common;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using AutoMapper;
using ErrorModel = ServiceShared.WebApi.ErrorModel;

using ServiceShared.WebApi;

namespace Dalnoro.ExternalServices.Controllers
{
	/// <summary>
	/// ارائه اطلاعات جهت ورود و خروج پرسنل
	/// </summary>
	[PasswordAuthorize]
	public class CollectController : BaseController
	{
		/// <summary>
		/// Injected through the constructor and shared by both actions; the controller only calls
		/// it and does not dispose it.
		/// </summary>
		private readonly ResourceInformationServiceClient _resourceInformationService;

		/// <summary>
		/// کنترلر کالکت
		/// </summary>
		/// <param name="mapper">نگاشت گر</param>
		/// <param name="resourceInformationService">سرویس منابع</param>
		public CollectController(IMapper mapper, ResourceInformationServiceClient resourceInformationService) : base(mapper)
		{
			_resourceInformationService = resourceInformationService;
		}

		/// <summary>
		/// انتقال اطلاعات ورود و خروج پرسنل
		/// </summary>
		/// <param name="data">مدل اطلاعات ورود و خروج پرسنل</param>
		/// <returns>فرآیند عملیات درج با موفقیت انجام شده است</returns>
		[SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
		[SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
		[SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", Type = typeof(ErrorModel))]
		[HttpPost]
		[AuthorizeValidService(ServiceTypeEnumeration.CollectService)]
		public IHttpActionResult SaveAttendance(List<DataFileModel> data)
		{
			// A null or empty list never reaches the service, and the caller gets a
			// SaveDataFileModel whose NotSuccessRecords is left at its default.
			if (CollectionHelper.IsCollectionNullOrEmpty(data))
				return new CacheableHttpActionResult<SaveDataFileModel>(Request, new SaveDataFileModel());

            // The whole batch is mapped to DtoDataFile with the injected mapper and sent in one
            // call, so the service decides which records it accepts.
            var result = _resourceInformationService.DataFileSaveRecordsExternalCollectionSystem(Mapper.Map<List<DataFileModel>, List<Dalnoro.SharedConcepts.Dto.DtoDataFile>>(data));

			// Only the result's InvalidRecord list is mapped back and returned, as
			// NotSuccessRecords; nothing else from the service result reaches the caller.
			var request = new SaveDataFileModel
			{
				NotSuccessRecords = Mapper.Map<List<Dalnoro.SharedConcepts.Dto.DtoDataFile>, List<DataFileModel>>(result.InvalidRecord)
			};

			return new CacheableHttpActionResult<SaveDataFileModel>(Request, request);
		}

		/// <summary>
		/// ابطال اطلاعات ورود و خروج پرسنل
		/// </summary>
		/// <param name="data">اطلاعات ورود و خروج پرسنل جهت ابطال</param>
		/// <returns>فرآیند عملیات ابطال با موفقیت انجام شده است</returns>
		[SwaggerOperationFilter(typeof(SwaggerClientPasswordHeaderParameter))]
		[AuthorizeValidService(ServiceTypeEnumeration.CollectService)]
		[SwaggerResponse(HttpStatusCode.BadRequest, "خطایی سمت سرور اتفاق افتاده است و عملیان با موفقیت به پایان نرسیده است و آرایه ای از خطا ها با مدل ذکر شده باز گردانده می شود", Type = typeof(ErrorModel))]
		[SwaggerResponse(HttpStatusCode.OK, "این متد مقدار بازگشتی خاصی ندارد و کد 200 بیانگر انجام موفقیت آمیز عملیات می باشد")]
		[HttpPost]
		public IHttpActionResult RemoveAttendance(List<RemoveDataFileModel> data)
		{
			// This is the same short-circuit as in SaveAttendance, so empty input returns an empty
			// SaveDataFileModel rather than a list.
			if (CollectionHelper.IsCollectionNullOrEmpty(data))
				return new CacheableHttpActionResult<SaveDataFileModel>(Request, new SaveDataFileModel());
			// Each DtoDataFile is built by hand instead of through the mapper, and only the
			// employee number, date and time are copied; every other field keeps its default
			// value.
			var removeResult = _resourceInformationService.DataFileDeleteRecords(
				data.Select(s => new Dalnoro.SharedConcepts.Dto.DtoDataFile()
				{
					Emp_No = s.EmployeeNumber,
					Date = s.Date,
					Time = s.Time
				}).ToList());
			// The records the service returns are mapped back to DataFileModel and sent as a plain
			// list, not wrapped in a SaveDataFileModel.
			return new CacheableHttpActionResult<List<DataFileModel>>(Request, Mapper.Map<List<Dalnoro.SharedConcepts.Dto.DtoDataFile>, List<DataFileModel>>(removeResult));
		}
	}
}
