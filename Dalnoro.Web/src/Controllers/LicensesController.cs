/*
 * Shows and saves the certification cards of branches, split into mission cards and car or
 * motorcycle vacation cards. Both actions load every card through the card service and map it to
 * view models. The POST action reads a JSON list of edited cards and copies their active flag and
 * two limits onto the loaded cards. It then saves them in one call, redirecting on success and
 * redisplaying the form with messages on failure.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser(Permissions = new[] { 1620 })]
    public class LicensesController : BaseController
    {
        private readonly CardService _cardService;
        private readonly IMapper _mapper;
        public LicensesController(CardService cardService, IMapper mapper)
        {
            _cardService = cardService;
            _mapper = mapper;
        }

        // Fills the card lists on the model. On a postback, AllBranchCards is replaced with the
        // stored cards, so posted values for that list are not used; on a first load, the change
        // list starts as an empty JSON array.
        private async Task FillViewBagResources(LicensesViewModel model)
        {
            var dtoBranchCards = await _cardService.GetAllCertificationsCardsAsync();
            var allBranchCards = _mapper.Map<List<BranchCardModel>>(dtoBranchCards);
            model.MissionBranchCards = allBranchCards.Where(c => c.Card.CardType == (int)CardTypeEnumeration.Mission).ToList();
            model.VacationBranchCards = allBranchCards.Where(c => c.Card.CardType == (int)CardTypeEnumeration.CarVacation || c.Card.CardType == (int)CardTypeEnumeration.MotorcycleVacation).ToList();
            if (ViewBag.IsPostBack) model.AllBranchCards = allBranchCards;
            else model.ChangedDataInJsonFormat = "[]";
        }
        
        public async Task<ActionResult> Index()
        {
            LicensesViewModel model = new LicensesViewModel();
            await FillViewBagResources(model);
            return View(model);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(LicensesViewModel model)
        {
            await FillViewBagResources(model);
            // The lists are filled before validation, so an invalid form still renders with its
            // cards.
            if (!ModelState.IsValid) return View(model);
            CachedParams.RemoveCardsCaches();
            var changedDataList = new List<DtoBranchCard>();
            var changedList = new List<DtoBranchCard>();
            // A blank change field leaves the list empty, and the service is then called with an
            // empty list.
            if (!String.IsNullOrWhiteSpace(model.ChangedDataInJsonFormat)) changedDataList = JsonConvert.DeserializeObject<List<DtoBranchCard>>(model.ChangedDataInJsonFormat);
            foreach (var item in changedDataList)
            {
                // Each edited entry is matched by Id to a freshly loaded card. Only the active
                // flag and the two limits come from the client, and every other field keeps its
                // stored value.
                var branchCard = model.AllBranchCards.FirstOrDefault(c => c.Id == item.Id);
                branchCard.Sys_Active = item.Sys_Active;
                branchCard.WF_LimitValue = item.WF_LimitValue;
                branchCard.YearLimit = item.YearLimit;
                var dto = _mapper.Map<DtoBranchCard>(branchCard);
                changedList.Add(dto);
            }
            try
            {
                await _cardService.CardEditForListAsync(changedList);
                TempData["SuccessMessage"] = Resources.SuccessOperationMessage;
                return RedirectToAction(nameof(LicensesController.Index));
            }
            catch (Exception ex)
            {
                // The exception's messages go to ModelState or TempData, and the posted model is
                // shown again.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return View(model);
        }
    }
}
