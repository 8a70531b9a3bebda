/*
 * Saves a manually entered work (handwork) record posted by AJAX and reports the outcome as JSON.
 * It also builds the column-chooser modal for work reports. That modal merges the active cards,
 * grouped by card type, with the user's saved column settings from the profile service. Cards the
 * user has no saved setting for get default values.
 */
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

        #endregion

        #region Method For Karkard Handwork

        /// <summary>
        /// ذخیرسازی کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1512 }), ValidateAntiForgeryToken, AjaxOnly]
        public async Task<ActionResult> Manual(KarkardManualViewModel model)
        {
            // The action is AJAX-only, so validation errors go back as JSON rather than a view.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // Both branches end with a DtoHandwork filled from model.Handwork. An Id above zero
            // marks a record that already exists.
            var handwork = new DtoHandwork();
            if (model.Handwork.Id > 0)
                handwork = ViewModelMapper.Map<DtoHandwork>(model.Handwork);
            else
                ViewModelMapper.Map(model.Handwork, handwork);

            // A failure while saving is copied into model state, so the client gets the same JSON
            // shape as for validation errors.
            try
            {
                await _karkardService.HandworkSaveAsync(handwork);
                return Json(new { Success = true, Message = Resources.SuccessOperationMessage });
            }
            catch (Exception exception)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        [ChildActionOnly]
        public ActionResult KarkardReportsColumns1()
        {
            var result = new KarkardReportsColumns1 { Columns = new List<KarkardReportsColumnsGroup>()};
            var columns = new List<KarkardReportsColumns>();
            var isNewColumn = true;
            // If the profile read throws, the error is ignored: columns keeps the empty list and
            // isNewColumn stays true. Otherwise isNewColumn is true only when at least one saved
            // entry came back.
            try
            {
	            columns = _userProfileService.GetSettingValue<List<KarkardReportsColumns> >(WebUserProfileSettingCodesEnumeration.KarkardReportColumns, ApplicationEnum.WebDalnoro);
	            isNewColumn = columns != null && columns.Count > 0;
            } catch {}

            // Only active cards with a non-empty KarkerdName are offered, in one group per card
            // type code.
            var cardGroup = CachedParams.AllActiveCards.Where(x => !string.IsNullOrEmpty(x.Card.KarkerdName))
	            .GroupBy(x => x.Card.CardTypeInfo.CardTypeCode)
	            .Select(z => new
	            {
		            Key = z.Key,
		            Cards = z.ToList()
	            }).ToList();
            // GetSettingValue may return null, and the empty list keeps the lookups below from
            // failing.
            columns = columns ?? new List<KarkardReportsColumns>();

            foreach (var group in cardGroup)
            {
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
		            // Card number 413 is never offered as a column.
		            if (column.Card_No == 413)
			            continue;

		            // A saved entry's values win. For an unsaved card, IsSelected becomes
		            // isNewColumn == false, because == binds tighter than ??. If the read returned
		            // no entries, every card starts selected. If saved entries exist or the read
		            // threw, unsaved cards start unselected. Width defaults to 40 and Order to 0.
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

	            // OrderBy is stable, so unsaved cards (Order 0) come first and keep their
	            // card-list order among themselves.
	            resultItem.Cards = resultItem.Cards.OrderBy(x => x.Order).ToList();
	            result.Columns.Add(resultItem);
            }
            return View("~/Views/Karkard/KarkardReportsColumns1Modal.cshtml", result);
        }

        #endregion
    }
}
