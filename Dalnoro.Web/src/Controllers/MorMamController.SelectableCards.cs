using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Properties;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        /// <summary>
        /// Narrows the cached active cards to the given card types and, optionally, a permit type.
        /// It then marks each card as selected from the user's saved profile list and returns the
        /// distinct card types with a grid of one row per card. A null cardTypeIds makes the first
        /// Where throw.
        /// </summary>
        private SelectableCards1ViewModel BuildSelectableCards1(List<short> cardTypeIds, PermitTypeEnumeration? permitType = null)
        {
            var filteredCards = CachedParams.AllActiveCards.Where(a => cardTypeIds.Contains(a.Card.CardType)).ToList();

            // A card stays only if IsAllowedPermits has at least one value of zero or more and
            // contains the permit. A null IsAllowedPermits gives a null count, which compares as
            // not greater than zero, so that card is dropped.
            if (permitType != null)
                filteredCards = filteredCards.Where(a => a.IsAllowedPermits?.Count(b => b >= 0) > 0 ? a.IsAllowedPermits.Contains(
                    (short)permitType.Value) : false).ToList();

            // The Rep_Active changes below are made on the items returned by CopyList, not on
            // filteredCards.
            var cards = filteredCards.CopyList().ToList();

            var userActiveCardsIds = new List<short>();
            try
            {
                // If this call throws, the empty catch leaves userActiveCardsIds as the empty list
                // set above, and each card keeps the Rep_Active it already has.
                userActiveCardsIds = userProfileService.GetSettingValue<List<short>>(
                   (short)WebUserProfileSettingCodesEnumeration.User_Active_Cards_List);

                // Flags are cleared only when the user has a non-empty saved list. With a null or
                // empty list, the Rep_Active values on the cards are shown as they are.
                if (userActiveCardsIds?.Count > 0)
                    foreach (var card in cards)
                    {
                        card.Rep_Active = false;
                    }
            }
            catch { }

            userActiveCardsIds = userActiveCardsIds ?? new List<short>();

            foreach (var c in userActiveCardsIds)
            {
                // Saved ids are compared with Card.Id, not CardNo. An id with no matching card is
                // skipped.
                var card = cards.FirstOrDefault(a => a.Card.Id == c);
                if (card == null)
                {
                    continue;
                }

                card.Rep_Active = true;
            }

            cards = cards.OrderBy(a => a.CardTypeCode).ThenBy(a => a.Card.Title).ToList();

            List<short> selectedCardIds = cards.Select(x => x.CardNo).ToList();
            filteredCards = filteredCards.Where(a => selectedCardIds.Contains(a.CardNo)).ToList();

            var cardTypes = new List<CardTypeModel>();
            // Keeps the first card type seen for each CardTypeCode, in filteredCards order, not in
            // the sorted order of cards. For example, card types with codes A, B, A give [A, B].
            foreach (var card in filteredCards.Select(a => a.Card).ToList().Select(a => a.CardType).ToList())
            {
                if (cardTypes.Select(a => a.CardTypeCode).ToList().Contains(card.CardTypeCode)) continue;
                cardTypes.Add(card);
            }

            var gridViewModel = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };


            foreach (var x in cards)
            {
                // The string keys are the row fields the grid reads. IsSelected carries the
                // selection, since SelectedRowsIds is left empty below.
                var row = new Dictionary<object, object>
                {
                    {"Title", x.Title},
                    {"CardNo", x.Card_No},
                    {"CardType", x.Card.CardType},
                    {"IsSelected", x.Rep_Active}
                };
                gridViewModel.Rows.Add(row);
            }

            // All rows go on one page with paging turned off, so FoundItems is simply the
            // formatted card count.
            gridViewModel.FoundItems = cards.Count.ToMoneyFormat();
            gridViewModel.CurrentPage = 1;
            gridViewModel.TotalPages = 1;
            gridViewModel.ItemsPerPage = 20;
            gridViewModel.Paging = false;
            gridViewModel.SelectedRowsIds = new List<int>();

            return new SelectableCards1ViewModel()
            {
                CardTypes = cardTypes,
                GridViewModel = gridViewModel
            };
        }

        /// <summary>
        /// ChildActionOnly means this can be rendered only from inside another view, never
        /// requested by URL.
        /// </summary>
        [ChildActionOnly]
        public ActionResult SelectableCards1(List<short> cardTypeIds, string title = "", PermitTypeEnumeration? permitType = null)
        {
            // With a blank title, the button text is built from the Choice and Licenses resources
            // joined by a space.
            ViewBag.SelectableCards1ButtonTitle = string.IsNullOrWhiteSpace(title) ? Resources.Choice + " " + Resources.Licenses : title;
            var model = BuildSelectableCards1(cardTypeIds, permitType);
            return View("~/Views/MorMam/SelectableCards1Modal.cshtml", model);
        }


        [ChildActionOnly]
        public ActionResult SelectableCards2(List<SelectableCards2Model> selectableCards2Model)
        {
            // A null list is replaced with an empty one so the view model builder always receives
            // a list.
            selectableCards2Model = selectableCards2Model ?? new List<SelectableCards2Model>();
            var model = GetSelectableCards2ViewModel(selectableCards2Model);
            return View("~/Views/MorMam/SelectableCards2Modal.cshtml", model);
        }

        /// <summary>
        /// Works like BuildSelectableCards1, but the ids are matched against CardNo rather than
        /// card type. The cards are sorted before the copy is made.
        /// </summary>
        private SelectableCards1ViewModel BuildSelectableCardsFromList(List<short> cardTypeIdList)
        {
            var sortedCards = CachedParams.AllActiveCards
                .Where(a => cardTypeIdList.Contains(a.CardNo))
                .OrderBy(a => a.CardTypeCode).ThenBy(a => a.Card.Title)
                .ToList();
            var cards = sortedCards.CopyList().ToList();

            var userActiveCardsIds = new List<short>();
            try
            {
                userActiveCardsIds = userProfileService.GetSettingValue<List<short>>(
                    (short)WebUserProfileSettingCodesEnumeration.User_Active_Cards_List);

                // There is no null check here. A null setting throws at Count, the catch swallows
                // it, and no flags are cleared.
                if (userActiveCardsIds.Count > 0)
                    foreach (var card in cards)
                    {
                        card.Rep_Active = false;
                    }
            }
            catch { }

            userActiveCardsIds = userActiveCardsIds ?? new List<short>();
            // The loop runs over a copy because it removes items from userActiveCardsIds. Removing
            // from the list being enumerated would throw.
            var userActiveCardsCopyIds = userActiveCardsIds.ToList();
            foreach (var c in userActiveCardsCopyIds)
            {
                var card = cards.FirstOrDefault(a => a.Card.Id == c);
                if (card == null)
                {
                    // Drops a saved id that matches no card from the local list.
                    userActiveCardsIds.Remove(c);
                    continue;
                }

                card.Rep_Active = true;
            }

            // Distinct works on CardTypeModel objects, not on CardTypeCode as in
            // BuildSelectableCards1. The order follows the sorted cards.
            var cardTypes = sortedCards.Select(a => a.Card).Select(a => a.CardType).Distinct().ToList();


            var gridViewModel = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };


            foreach (var x in cards)
            {
                var row = new Dictionary<object, object>
                {
                    {"Title", x.Title},
                    {"CardNo", x.Card_No},
                    {"CardType", x.Card.CardType},
                    {"IsSelected", x.Rep_Active}
                };
                gridViewModel.Rows.Add(row);
            }

            gridViewModel.FoundItems = cards.Count.ToMoneyFormat();
            gridViewModel.CurrentPage = 1;
            gridViewModel.TotalPages = 1;
            gridViewModel.ItemsPerPage = 20;
            gridViewModel.Paging = false;
            gridViewModel.SelectedRowsIds = new List<int>();

            return new SelectableCards1ViewModel()
            {
                CardTypes = cardTypes,
                GridViewModel = gridViewModel
            };
        }

        [ChildActionOnly]
        public ActionResult SelectableCards3(List<short> cardNumbers)
        {
            // The card numbers are used as CardNo values, and the result is shown in the same
            // modal view as SelectableCards1.
            var model = BuildSelectableCardsFromList(cardNumbers);
            return View("~/Views/MorMam/SelectableCards1Modal.cshtml", model);
        }
    }
}
