/*
 * Serves a page for editing the report settings of branch cards, plus a child action that renders
 * a card-picking modal. Both Index actions rebuild the view model through
 * FillListAndSetSelectedCards, which loads non-workflow cards from CardService and groups them by
 * card type. The POST first calls CachedParams.RemoveCardsCaches, then passes the JSON list of
 * changed cards to CardEditForListAsync. The child action builds its groups from
 * CachedParams.AllActiveCards instead and marks selections from a saved user profile setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser(Permissions = new int[] { 1621 })]
    public class ReportItemsController : BaseController
    {
        #region Private,protected Fields ================================================
        private readonly IMapper _mapper;
        private readonly CardService _cardService;
        private readonly UserProfileService _userProfileService;
        #endregion

        public ReportItemsController(CardService cardService, UserProfileService userProfileService, IMapper mapper)
        {
            _cardService = cardService;
            _userProfileService = userProfileService;
            _mapper = mapper;
        }

        #region MyRegion ============================================================
        // Builds AllGroupedCards as one group per known card type, sorted by type title, with each
        // group's cards sorted by ReportOrder. A final group of all Sys_Active cards is appended
        // last. For example, type-2 cards with ReportOrder 5, 1 and 3, two of them active, give a
        // type-2 group ordered 1, 3, 5, and those two cards also appear in the final group.
        private async Task FillListAndSetSelectedCards(ReportItemsViewModel model)
        {

            var filter = new ServicePredicateBuilder<DtoBranchCard>
            {
                Criteria = Criteria<DtoBranchCard>.True().And(q => q.Card.CardType, OperatorEnum.NotEqual, (short)CardTypeEnumeration.Workflow)
            };
            var allCards = _mapper.Map<List<BranchCardModel>>(await _cardService.BranchCardGetListAsync(filter));

            // Empties each card's nested BranchCards list, so the grouped models carry no nested
            // card lists.
            foreach (var card in allCards) card.Card.BranchCards = new List<BranchCardModel>();
            var cardsGroupedByCardType =
                allCards.GroupBy(q => q.Card.CardType);

            var selectedCards = new List<BranchCardModel>();
            model.AllGroupedCards = new List<GroupedReportItemsModel>();
            foreach (var cardsGroup in cardsGroupedByCardType)
            {
                var cardTypeTitle = StaticAssets.CardTypeSelectListItems
                    .FirstOrDefault(cardType => cardType.Value == cardsGroup.Key.ToString());
                // Cards whose type has no entry in CardTypeSelectListItems are dropped entirely,
                // including from the active group.
                if (cardTypeTitle == null) continue;
                short cardType = 0;
                var isDefinedCardType = short.TryParse(cardTypeTitle.Value, out cardType);
                // The parse leaves cardType at 0 when it fails, so this skips both unparsable and
                // non-positive type values.
                if (cardType > 0 == false) continue;
                selectedCards.AddRange(cardsGroup.Where(q => q.Sys_Active));
                model.AllGroupedCards.Add(new GroupedReportItemsModel
                {
                    CardTypeId = cardType,
                    CardTypeTitle = cardTypeTitle.Text,
                    BranchCards = cardsGroup.OrderBy(q => q.ReportOrder).ToList()
                });
            }

            // Sorting happens before the active group is added, which keeps that group last
            // regardless of its title.
            model.AllGroupedCards =
                model.AllGroupedCards.OrderBy(q => q.CardTypeTitle).ToList();
            model.AllGroupedCards.Add(new GroupedReportItemsModel
            {
                CardTypeId = (short)CardTypeEnumeration.SelectedCards,
                CardTypeTitle = Web.Properties.Resources.Titles + " " + Web.Properties.Resources.Active,
                BranchCards = selectedCards
            });

            // Unless ViewBag.IsPostBack is true, the changed-data field starts as an empty JSON
            // array.
            if (!ViewBag.IsPostBack) model.ChangedDataInJsonFormat = "[]";
        }

        public async Task<ActionResult> Index()
        {
            var viewModel = new ReportItemsViewModel();
            await FillListAndSetSelectedCards(viewModel);
            return View(viewModel);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(ReportItemsViewModel model)
        {
            #region Refresh Cards Caches

            // Runs at the start of every post, before validation and before the save.
            CachedParams.RemoveCardsCaches();

            #endregion

            // The lists are filled before the validity check, so a re-rendered invalid form still
            // has its grouped cards.
            await FillListAndSetSelectedCards(model);

            if (!ModelState.IsValid) return View(model);

            var changedCardModels = new List<DtoBranchCard>();
            // Empty or whitespace JSON leaves an empty list, which is still passed to the service.
            if (string.IsNullOrWhiteSpace(model.ChangedDataInJsonFormat) == false) changedCardModels = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DtoBranchCard>>(model.ChangedDataInJsonFormat);
            try
            {
                await _cardService.CardEditForListAsync(changedCardModels);
                TempData["SuccessMessage"] = Web.Properties.Resources.SuccessOperationMessage;
                // The success message travels in TempData across the redirect to the GET action.
                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                // Exception messages go into ModelState or TempData, and the form is re-rendered
                // with the submitted model.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return View(model);
        }

        // Steps run in this order: drop workflow cards unless requested, optionally clear
        // Rep_Active, filter by card numbers, then by daily flag. If the profile setting holds
        // card numbers, every remaining card is deselected and only the listed ones are
        // reselected. For example, cardNumbers {4, 7} with setting [7] leaves card 7 as the only
        // one with Rep_Active set.
        private void FillModalListAndSetSelectedCards(ReportItemsViewModel model, List<short> cardNumbers = null, bool? isDaily = null,
                                                      bool deselectAll = false, bool isShowWorkflowItems = false,
                                                      int WebUserProfileSettingCode = 10)
        {
            List<BranchCardModel> allCards;
            if (!isShowWorkflowItems)
                allCards = CachedParams.AllActiveCards.Where(q => q.Card.CardType != (short)CardTypeEnumeration.Workflow).ToList();
            else
                allCards = CachedParams.AllActiveCards.ToList();

            if (deselectAll)
            {
                foreach (var card in allCards)
                {
                    card.Rep_Active = false;
                }
            }
            // A null or empty cardNumbers list applies no number filter.
            if (cardNumbers?.Count > 0) allCards = allCards.Where(q => cardNumbers.Contains(q.Card_No)).ToList();
            if (isDaily != null) allCards = allCards.Where(q => q.Card.IsDaily == isDaily).ToList();

            var sortedCards = new List<short>();
            try
            {
                // The int setting code is cast through short to the enum; its default is 10. Any
                // exception is swallowed, leaving sortedCards empty and the Rep_Active values as
                // they were.
                sortedCards = _userProfileService.GetSettingValue<List<short>>((WebUserProfileSettingCodesEnumeration)(short)WebUserProfileSettingCode,
                    ApplicationEnum.WebDalnoro) ?? new List<short>();
                if (sortedCards.Count > 0)
                {
                    //all cards are inactive when sorted ones exist 
                    foreach (var card in allCards) card.Rep_Active = false;
                }
            }
            catch
            {
                // ignored
            }

            sortedCards = sortedCards ?? new List<short>();
            // Numbers that match no card in the filtered list are ignored.
            sortedCards.ForEach(cardCardNumber =>
            {
                var foundCard = allCards.FirstOrDefault(q => q.Card_No == cardCardNumber);
                if (foundCard == null) return;
                foundCard.Rep_Active = true;
            });


            foreach (var card in allCards) card.Card.BranchCards = new List<BranchCardModel>();
            var cardsGroupedByCardType =
                allCards.GroupBy(q => q.Card.CardType);

            var selectedCards = new List<BranchCardModel>();
            model.AllActiveCards = new List<GroupedReportItemsModel>();
            foreach (var cardsGroup in cardsGroupedByCardType)
            {
                var cardTypeTitle = StaticAssets.CardTypeSelectListItems
                    .FirstOrDefault(cardType => cardType.Value == cardsGroup.Key.ToString());
                if (cardTypeTitle == null) continue;
                short cardType = 0;
                var isDefinedCardType = short.TryParse(cardTypeTitle.Value, out cardType);
                if (cardType > 0 == false) continue;
                // Here selection comes from Rep_Active, as set above, rather than from Sys_Active
                // as on the Index page.
                selectedCards.AddRange(cardsGroup.Where(q => q.Rep_Active));
                model.AllActiveCards.Add(new GroupedReportItemsModel
                {
                    CardTypeId = cardType,
                    CardTypeTitle = cardTypeTitle.Text,
                    BranchCards = cardsGroup.OrderBy(q => q.ReportOrder).ToList()
                });
            }

            model.AllActiveCards =
                model.AllActiveCards.OrderBy(q => q.CardTypeTitle).ToList();
            // The final group's title falls back to an empty string when the resource is null.
            model.AllActiveCards.Add(new GroupedReportItemsModel
            {
                CardTypeId = (short)CardTypeEnumeration.SelectedCards,
                CardTypeTitle = Web.Properties.Resources.Selected ?? "",
                BranchCards = selectedCards
            });
        }

        // Child-only and anonymous, so it can be embedded in other views; it renders the modal
        // view with the model built above.
        [ChildActionOnly]
        [AllowAnonymous]
        public ActionResult ReportItems1(List<short> cardNumbers = null, bool? isDaily = null, bool deselectAll = false,
                                                       bool isShowWorkflowItems = false,
                                                       int WebUserProfileSettingCode = 10)
        {

            var finalModel = new ReportItemsViewModel();
            FillModalListAndSetSelectedCards(finalModel, cardNumbers, isDaily, deselectAll, isShowWorkflowItems, WebUserProfileSettingCode);
            return View("~/Views/ReportItems/ReportItems1Modal.cshtml", finalModel);
        }

        #endregion
    }
}
