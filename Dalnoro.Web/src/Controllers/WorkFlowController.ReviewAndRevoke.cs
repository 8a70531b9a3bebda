/*
 * Exposes JSON endpoints for workflow requests: bulk deletion, listing a request's reviews, and
 * registering or cancelling a revocation. Each action passes its argument to workflowWcfService
 * and wraps the result in an anonymous JSON object. If the call throws, WebExceptionHelper copies
 * the exception messages into ModelState or TempData, and the action returns an Errors list from
 * GetModelStateErrors instead. The three POST actions require AjaxOnly and AuthorizeUser, while
 * the review listing has no such attributes and allows GET.
 */
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using log4net;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Mvc;
using UAParser;
namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// کنترلر مربوط به درخواست ها
    /// </summary>
    public partial class WorkFlowController : BaseController
    {
		[Filters.AjaxOnly]
		[HttpPost]
		[Filters.AuthorizeUser]
		public async Task<JsonResult> DeleteGroupRequest(List<int> ids)
		{
			var res = false;
			// A null or empty list returns before any service call, and only this reply carries a
			// Message and isSucceeded.
			if (ids == null || ids.Count == 0)
			{
				return Json(new {Message = "لیست ورودی خالی است.", res = false, isSucceeded = false},
					JsonRequestBehavior.DenyGet);
			}
			try
			{
				// DeleteGroup's result is not read, so reaching the next line only means the call
				// did not throw; data true reports that.
				workflowWcfService.DeleteGroup( ids);
				return Json(new {res, data = true}, JsonRequestBehavior.DenyGet);
			}
			catch (Exception ex)
			{
				res = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}

			// Reached only from the catch block, after the exception messages have been added to
			// ModelState.
			return Json(new {Errors = GetModelStateErrors(ModelState), res = res},
				JsonRequestBehavior.DenyGet);
		}

		#region Request Table

		/// <summary>
		/// دریافت دیدگاه های درخواست
		/// </summary>
		public async Task<JsonResult> GetReviewByRequestId(int requestId)
		{
			var isNew = false;

			try
			{
				var response = workflowWcfService.GetReviewByRequestId(requestId);
				// Each review is flattened into a dictionary so its date can be sent as a Persian
				// calendar string. For example, a ReviewDate of 21 March 2024 formats as
				// 1403/01/01 before ToCurrentCultureNumber is applied.
				var returnValue = new List<Dictionary<object, object>>();
				foreach (var item in response)
				{
					var dicItem = new Dictionary<object, object>
					{
						{"Id", item.Id},
						{"FullName", item.FullName},
						{"IsShowPersonal", item.IsShowPersonal},
						{"Description", item.Description},
						{"ManagerEmpNo", item.ManagerEmpNo},
						{"RequestId", item.RequestId},
						{
							"ReviewDatePersian",
							new PersianDateTime(item.ReviewDate).ToString("yyyy/MM/dd")
								.ToCurrentCultureNumber()
						},
						{"ReviewedByEmployeeId", item.ReviewedByEmployeeId},
						{"ReviewStatus", item.ReviewStatus}
					};
					returnValue.Add(dicItem);
				}

				// res is false here because isNew is never set to true.
				return Json(new { res = isNew, data = returnValue }, JsonRequestBehavior.AllowGet);
			}
			catch (Exception ex)
			{
				isNew = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}

			return Json(new { Errors = GetModelStateErrors(ModelState), res = isNew }, JsonRequestBehavior.AllowGet);
		}
		/// <summary>
		/// ثبت ابطال درخواست جاری
		/// </summary>
		[Filters.AjaxOnly]
		[HttpPost]
		[Filters.AuthorizeUser]
		public async Task<JsonResult> SaveRevokeRequest(int requestId)
		{
			var isNew = false;

			try
			{
				// The service response is sent back unchanged as data, and CancelRevokeRequest
				// below follows the same pattern.
				var response = workflowWcfService.InsertRevokeRequest(requestId);

				return Json(new {res = isNew, data = response}, JsonRequestBehavior.AllowGet);
			}
			catch (Exception ex)
			{
				isNew = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}

			return Json(new {Errors = GetModelStateErrors(ModelState), res = isNew}, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// لغو ابطال درخواست جاری
		/// </summary>
		[Filters.AjaxOnly]
		[HttpPost]
		[Filters.AuthorizeUser]
		public async Task<JsonResult> CancelRevokeRequest(int requestId)
		{
			var isNew = false;

			try
			{
				var response = workflowWcfService.CancelRevokeRequest(requestId);

				return Json(new {res = isNew, data = response}, JsonRequestBehavior.AllowGet);
			}
			catch (Exception ex)
			{
				isNew = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}

			return Json(new {Errors = GetModelStateErrors(ModelState), res = isNew}, JsonRequestBehavior.AllowGet);
		}

		#endregion
	}
}
