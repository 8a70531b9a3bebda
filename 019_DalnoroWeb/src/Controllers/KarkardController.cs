using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class KarkardController : BaseController
    {
        #region Fileds
        private readonly IMapper ViewModelMapper;
		private readonly EmployeeService _employeeService;
        private readonly KarkardService _karkardService;
        private readonly UserProfileService _userProfileService;
        private readonly MorMamService _morMamService;
        const string IgnoreLoadLastEmployee = "IgnoreLoadLastEmployee";
        #endregion

        #region Constructor
        public KarkardController(EmployeeService employeeService, UserProfileService userProfileService, KarkardService karkardService, CardService cardService, MorMamService morMamService, IMapper mapper)
		{
			_employeeService = employeeService;
            _userProfileService = userProfileService;
            _karkardService = karkardService;
			_morMamService = morMamService;
			ViewModelMapper = mapper;
		}
		#endregion

		#region Method

        /// <summary>
        /// نمایش کارکرد
        /// </summary>
        /// <returns></returns>
        [AuthorizeUser(Permissions = new[] { 1511 })]
        public async Task<ActionResult> Index(int id = 0, int st = 0, int y = 0, int m = 0)
        {
            try
            {
                // Without a requested employee, the page redirects to the last employee, month and
                // sort saved for this user. A saved Id of zero or less leaves the page on id 0.
                if (id <= 0)
                {
                    var lastState = await _userProfileService.GetLastPageDataModelAsync();
                    if(lastState?.Id > 0)
                        return RedirectToAction(nameof(Index), new { id = lastState.Id, st = lastState.SortType, m = lastState.Month, y = lastState.Year });
                }
            }
            catch (Exception exception)
            {
                // A failed lookup is recorded for display, and the page still renders with the
                // requested values.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
            }

            var model = new KarkardViewModel { SortingType = st, Year = y, Month = m, Karkard = new KarkardModel { Emp_No = id } };
            
            await LoadEmployee(model);

            // Only a resolved employee is remembered as the user's last state.
            if(model.Karkard.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Karkard.Emp_No, Month = model.Month, Year = model.Year, SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.Dalnoro);
            return View(model);
        }

        /// <summary>
        /// کارکرد ایجکس
        /// </summary>
        /// <param name="id"></param>
        /// <param name="y"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1511 })]
        public async Task<ActionResult> IndexAjax(int id, int st, int y, int m)
        {
            var model = new KarkardViewModel { SortingType = st, Year = y, Month = m, Karkard = new KarkardModel { Emp_No = id } };

            await LoadEmployee(model);

            // Same rule as the page action. Each AJAX navigation updates the remembered employee
            // and month.
            if (model.Karkard.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Karkard.Emp_No,
                        Month = model.Month,
                        Year = model.Year,
                        SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.Dalnoro);

            return Json(model);
        }
        #endregion

        #region Method For Karkard Handwork

        /// <summary>
        /// کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [AuthorizeUser(Permissions = new[] { 1512 })]
        public async Task<ActionResult> Manual(int id = 0, int st = 0, int y = 0, int m = 0)
        {
            // TempData holds this flag for one following request only. A missing value casts to
            // null, which is not true, so the saved state is loaded as usual.
            if ((bool?)TempData[IgnoreLoadLastEmployee] != true)
            {
                try
                {
                    if (id <= 0)
                    {
                        var lastState = await _userProfileService.GetSettingValueAsync<LastPageDataModel>(
                            WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.Dalnoro);
                        if (lastState?.Id > 0)
                            return RedirectToAction(nameof(Manual), new { id = lastState.Id, st = lastState.SortType, m = lastState.Month, y = lastState.Year });
                    }
                }
                catch (Exception exception)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
                }
            }

            // LoadEmployeeHandwork may change Handwork.Emp_No, so the checks below read the model,
            // not id.
            var model = new KarkardManualViewModel { SortingType = st, Handwork = new HandworkModel { Emp_No = id, Year = y, Month = m } };
            await LoadEmployeeHandwork(model);

            // With no employees available for manual entry, the error page is shown and no last
            // state is saved.
            if (model.TotalEmployeesCount == 0)
            {
                ViewBag.ErrorMessage = Resources.NoManualKarkardEmployeesFoundErrorMessage;
                return View("~/Views/Karkard/ManualError.cshtml");
            }
            // Reached when no employee id was requested or none was resolved. Redirecting with id
            // 0 and setting the flag stops the next request from jumping back to the saved
            // employee.
            if (id <= 0 || model.Handwork.Emp_No <= 0)
            {
                TempData[IgnoreLoadLastEmployee] = true;
                return RedirectToAction(nameof(Manual), new { id = 0, st = 0, m = 0, y = 0 });
            }

            // The last state is stored only after an employee was resolved, so a failed load never
            // overwrites it.
            if (model.Handwork.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Handwork.Emp_No,
                        Month = model.Handwork.Month,
                        Year = model.Handwork.Year,
                        SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.Dalnoro);

            return View(model);
        }

        /// <summary>
        /// ذخیرسازی کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1512 }), ValidateAntiForgeryToken, AjaxOnly]
        public async Task<ActionResult> Manual(KarkardManualViewModel model)
        {
            // Validation errors go back as JSON, because this action is reached only by AJAX.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            var handwork = new DtoHandwork();
            // An existing entry (Id > 0) is mapped into a new DtoHandwork. A new entry is mapped
            // onto the empty instance created above. Both are passed to the same save call.
            if (model.Handwork.Id > 0)
                handwork = ViewModelMapper.Map<DtoHandwork>(model.Handwork);
            else
                ViewModelMapper.Map(model.Handwork, handwork);

            try
            {
                await _karkardService.HandworkSaveAsync(handwork);
                return Json(new { Success = true, Message = Resources.SuccessOperationMessage });
            }
            catch (Exception exception)
            {
                // A save failure is turned into model-state errors and returned in the same JSON
                // shape as validation errors.
                WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        /// <summary>
        /// حذف کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1512 }), ValidateAntiForgeryToken]
        public async Task<JsonResult> ManualDelete(int id, int st, int empNo, int y, int m)
        {
            try
            {
                // After the delete, the list is rebuilt for the same employee, sort and month, so
                // the client gets the refreshed data in one response.
                await _karkardService.HandworkDeleteAsync(id);
                var model = new KarkardManualViewModel { SortingType = st, Handwork = new HandworkModel { Emp_No = empNo, Year = y, Month = m } };
                await LoadEmployeeHandwork(model);
                return Json(model);
            }
            catch (Exception exception)
            {
                // Any failure during the delete or the reload returns an error object instead of
                // the model.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }

        /// <summary>
        /// نمایش اطلاعات کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1512 })]
        public async Task<ActionResult> ManualGetDataAjax(int id, int st, int y, int m)
        {
            var model = new KarkardManualViewModel { SortingType = st, Handwork = new HandworkModel { Emp_No = id, Month = m, Year = y } };
            await LoadEmployeeHandwork(model);

            // Switching employee or month here also updates the remembered state, which Manual
            // reads when opened without an id.
            if(model.Handwork.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Handwork.Emp_No,
                        Month = model.Handwork.Month,
                        Year = model.Handwork.Year,
                        SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.Dalnoro);

            return Json(model);
        }

        /// <summary>
        /// Reachable only as a child action rendered from a view, never by direct request.
        /// </summary>
        [ChildActionOnly]
        public ActionResult KarkardReportsColumns1()
        {
            var result = new KarkardReportsColumns1 { Columns = new List<KarkardReportsColumnsGroup>()};
            var columns = new List<KarkardReportsColumns>();
            var isNewColumn = true;
            try
            {
	            columns = _userProfileService.GetSettingValue<List<KarkardReportsColumns> >(WebUserProfileSettingCodesEnumeration.KarkardReportColumns, ApplicationEnum.Dalnoro);
	            // isNewColumn is true only when a non-empty list was read. A null or empty setting
	            // leaves it false.
	            isNewColumn = columns != null && columns.Count > 0;
            } catch {}

            // Only active cards with a non-empty KarkerdName are listed, grouped by card type
            // code.
            var cardGroup = CachedParams.AllActiveCards.Where(x => !string.IsNullOrEmpty(x.Card.KarkerdName))
	            .GroupBy(x => x.Card.CardTypeInfo.CardTypeCode)
	            .Select(z => new
	            {
		            Key = z.Key,
		            Cards = z.ToList()
	            }).ToList();
            // Guarantees a non-null list for the per-card lookup below.
            columns = columns ?? new List<KarkardReportsColumns>();

            foreach (var group in cardGroup)
            {
	            // Skips an empty group, so Cards[0] below is always present.
	            if (group.Cards.Count == 0)
		            continue;
	            var resultItem = new KarkardReportsColumnsGroup
	            {
		            CardType = new CardTypeViewModel
		            {
			            CardTypeCode = group.Cards[0].Card.CardTypeInfo.CardTypeCode,
			            Title = group.Cards[0].Card.CardTypeInfo.Title
		            },
		            Cards = new List<KarkardReportsColumns>()
	            };
	            foreach (var column in group.Cards)
	            {
		            // Card 413 is never offered as a report column, whatever the saved settings
		            // hold.
		            if (column.Card_No == 413)
			            continue;

		            var isColumnSaved = columns.FirstOrDefault(x => x.CardNo == column.Card_No);

		            resultItem.Cards.Add(new KarkardReportsColumns()
		            {
			            CardNo = column.Card_No,
						Title = column.Title,
			            IsSelected = (isColumnSaved?.IsSelected ?? isNewColumn == false),
			            Width = isColumnSaved?.Width ?? 40,
			            Order = isColumnSaved?.Order ?? 0
		            });
	            }

	            // OrderBy is stable, so cards with equal Order keep their grouping order. Unsaved
	            // cards (order 0) therefore come before any saved card with a positive order.
	            resultItem.Cards = resultItem.Cards.OrderBy(x => x.Order).ToList();
	            result.Columns.Add(resultItem);
            }
            return View("~/Views/Karkard/KarkardReportsColumns1Modal.cshtml", result);
        }

        #endregion
    }
}
