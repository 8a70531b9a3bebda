using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.Filters;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Swashbuckle.Swagger.Annotations;
using System.Web.Http;
using AutoMapper;
using Dalnoro.ExternalServices.Assets.Definitions;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared.WebApi;

namespace Dalnoro.ExternalServices.Controllers
{
	/// <summary>
	/// کنترلر مربوط به کنترل دسترسی
	/// </summary>
	[PasswordAuthorize]
	public class AccessControlController : BaseController
	{
		/// <summary>
		/// This client is stored but no action in this controller uses it yet.
		/// </summary>
		private readonly ResourceInformationServiceClient _resourceInformationService;
		private readonly WorkFlowServiceClient _workflowService;

		/// <summary>
		///  سازنده کنترلر کنترل دسترسی
		/// </summary>
		/// <param name="mapper">یک نمونه ازmapper ارسالی</param>
		/// <param name="resourceInformationService">سرویس اطلاعات منابع</param>
		/// <param name="workflowService">سرویس گردش کار</param>
		public AccessControlController(IMapper mapper, ResourceInformationServiceClient resourceInformationService, WorkFlowServiceClient workflowService) : base(mapper)
		{
			// The clients are kept as given. Their lifetime belongs to the container that injected
			// them.
			_resourceInformationService = resourceInformationService;
			_workflowService = workflowService;
		}
	}
}
