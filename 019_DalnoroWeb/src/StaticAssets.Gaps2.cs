using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;

namespace Dalnoro.Web
{
    public static partial class StaticAssets
    {
        /// <summary>
        /// The card types the site names: Value is the type's number, Text its title as a card
        /// of that type shows it (CardModel.CardTypeTitle).
        /// </summary>
        public static List<SelectListItem> CardTypeSelectListItems
        {
            get
            {
                return Enum.GetValues(typeof(CardTypeEnumeration)).Cast<CardTypeEnumeration>()
                    .Select(cardType => new { Value = (short)cardType, new CardModel { CardType = (short)cardType }.CardTypeTitle })
                    .Where(q => !string.IsNullOrWhiteSpace(q.CardTypeTitle))
                    .Select(q => new SelectListItem { Value = q.Value.ToString(), Text = q.CardTypeTitle })
                    .ToList();
            }
        }
    }
}
