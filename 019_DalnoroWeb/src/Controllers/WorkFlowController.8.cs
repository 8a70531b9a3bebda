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
		public async Task<JsonResult> SaveRequest(
			PostDataModel<List<DtoMobileRequestForSaveToDalnoro>> request)
		{
			if(this.HasWFAccess(1570) == false)
				return AccessDeniedWFJsonResult();

			bool isNew = false;
			try
			{
				var response = workflowWcfService.SaveRequestCartableToDalnoro(request.data);
				var cartableVM = await LoadCartableRequest(request.searchCriteria, request.sortingCriteria,
					request.page, (int)SortingOrder.Desc, (int)(FormsSystem.WorkFlowArchive | FormsSystem.WorkFlowInbox | FormsSystem.WorkFlowReview));

				return Json(new
				{
					res = isNew,
					data = response,
					grid = cartableVM.GridViewModel
				}, JsonRequestBehavior.DenyGet);
			}
			catch (Exception ex)
			{
				isNew = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}
			return Json(new {Errors = GetModelStateErrors(ModelState), res = isNew}, JsonRequestBehavior.DenyGet);
		}


		public async Task<JsonResult> DeleteGroupRequest(List<int> ids)
		{
			var res = false;
			if (ids == null || ids.Count == 0)
			{
				return Json(new {Message = "لیست ورودی خالی است.", res = false, isSucceeded = false},
					JsonRequestBehavior.DenyGet);
			}
			try
			{
				workflowWcfService.DeleteGroup( ids);
				return Json(new {res, data = true}, JsonRequestBehavior.DenyGet);
			}
			catch (Exception ex)
			{
				res = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}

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
		public async Task<JsonResult> SaveRevokeRequest(int requestId)
		{
			var isNew = false;

			try
			{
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

		/// <summary>
		/// دریافت گردا
		/// </summary>
		public async Task<JsonResult> GetRequestFlow(int requestId)
		{
			var isNew = false;

			try
			{
				var response = workflowWcfService.GetRequestFlow(requestId);
				var indexOf = response.Steps.FindIndex(x => x.State == 3 &&
					string.IsNullOrWhiteSpace(x.ActionDate));
				response.Current = indexOf > -1 ? response.Steps[indexOf - 1].Id : 0;
				response.RejectCurrent = indexOf > -1 ? indexOf : response.Steps.Count;
				var returnValue = new List<Dictionary<object, object>>();
				var check = false;

				foreach (var item in response.Steps)
				{
					var returnValueDic = new
					{
						item.Id,
						item.ActionDate,
						item.ActionDelay,
						item.ActionType,
						item.ActorName,
						item.ActorPosition,
						item.SendToPositionName,
						item.HistoryId
					};
					var dynamicDicItem = new Dictionary<object, object>();
					if (item.State == 3 && string.IsNullOrWhiteSpace(item.ActionDate))
					{
						check = true;
						dynamicDicItem["Id"] = item.Id;
						dynamicDicItem["ActionDate"] = "---";
						dynamicDicItem["ActionDelay"] = 0;
						dynamicDicItem["ActionType"] = 0;
						dynamicDicItem["ActorName"] = "---";
						dynamicDicItem["ActorPosition"] = "---";
						dynamicDicItem["SendToPositionName"] = "---";
						dynamicDicItem["HistoryId"] = "---";
					}
					else
						dynamicDicItem = new Dictionary<object, object>(returnValueDic.ToDictionary());

					if (string.IsNullOrWhiteSpace(response.InProgress) && item.State == 3 && check)
					{
						returnValue.Add(dynamicDicItem);
						break;
					}

					returnValue.Add(dynamicDicItem);
				}

				response.Steps = new List<DtoMobileFlow>();
				var returnValueObject = new Dictionary<object, object>
				{
					{"Current", response.Current},
					{"IsParallel", response.IsParallel},
					{"Priority", response.Priority},
					{"RejectCurrent", response.RejectCurrent},
					{"Subject", response.Subject},
					{"Count", response.Count},
					{"RequestNumber", response.RequestNumber}
				};
				foreach (var item in response.ParallelApproveState)
				{
					var returnValueDic = new
					{
						item.Id,
						item.ActionDateTitr,
						item.ActionDelay,
						item.ActionType,
						item.ActorName,
						item.ActorPosition,
						item.ReasonInString,
						item.State
					};
					var dynamicDicItem = new Dictionary<object, object>(returnValueDic.ToDictionary());
					response.ParallelApproveState = new List<DtoParallelApproveState>();
					returnValueObject.Add("openIndex", dynamicDicItem);
				}

				returnValue.Add(returnValueObject);

				return Json(new {res = isNew, data = returnValue, lstSubFlow = response}, JsonRequestBehavior.AllowGet);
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
