using System;
using System.Collections.Generic;
using System.Web;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// represent a defined operation on a card
    /// </summary>
    [Serializable]
    public class CardModel
    {
        /// <summary>
        /// cardType primary key
        /// </summary>
        public Int16 Card_No { get; set; }

        /// <summary>
        /// the parameter name
        /// </summary>
        public String ParamName { get; set; }

        /// <summary>
        /// card specified keyword in report queries
        /// </summary>
        public String KarkerdName { get; set; }

        /// <summary>
        /// default title for card
        /// </summary>
        public String DefaultTitle { get; set; }

        /// <summary>
        /// the card type
        /// </summary>
        public Int16 CardType { get; set; }


        /// <summary>
        /// Cache for the localized title, filled on first read of CardTypeTitle.
        /// </summary>
        private string _cardTypeTitle { get; set; }

        /// <summary>
        /// Read-only title taken from the localized resources for the current CardType value.
        /// </summary>
        public string CardTypeTitle
        {
            get
            {
                // A non-blank title is returned as is, so the switch runs only while the cached
                // title is blank.
                if (!string.IsNullOrWhiteSpace(_cardTypeTitle)) return _cardTypeTitle;
                // The enum cast does not check that CardType is a defined value; an undefined one
                // falls to the default branch.
                var cardTypeEnu = (CardTypeEnumeration)CardType;
                switch (cardTypeEnu)
                {
                    case CardTypeEnumeration.OverWork:
                        _cardTypeTitle = Properties.Resources.OverWork;
                        break;
                    case CardTypeEnumeration.Mission:
                        _cardTypeTitle = Properties.Resources.Mission;
                        break;
                    case CardTypeEnumeration.VacationWithSalary:
                        _cardTypeTitle = Properties.Resources.Vacation;
                        break;
                    case CardTypeEnumeration.Karkerd:
                        _cardTypeTitle = Properties.Resources.Karkard;
                        break;
                    case CardTypeEnumeration.Kasr:
                        _cardTypeTitle = Properties.Resources.Kosurat;
                        break;
                    case CardTypeEnumeration.Other:
                        _cardTypeTitle = Properties.Resources.Others;
                        break;
                    case CardTypeEnumeration.Holiday:
                        _cardTypeTitle = Properties.Resources.Holiday1;
                        break;
                    case CardTypeEnumeration.OverworkOrHourlyAbsence:
                        _cardTypeTitle = Properties.Resources.OverworkOrHourlyAbsence;
                        break;
                    // An unlisted card type leaves the title unset, so the getter returns it null
                    // or blank and retries the switch on the next read.
                    default:
                        break;
                }
                return _cardTypeTitle;
            }
        }

        /// <summary>
        /// a card is hourly or dayly
        /// </summary>
        public Int16 IsDay { get; set; }

        public String DefaultSubTitle { get; set; }

        public String DefaultOneTitle { get; set; }

        /// <summary>
        /// need certification
        /// </summary>
        public Boolean IsCertification { get; set; }

        /// <summary>
        /// List of branches that this card is available in each one
        /// </summary>
        [IgnoreMapping]
        public List<BranchCardModel> BranchCards { get; set; }

        /// <summary>
        /// Like BranchCards, skipped by mapping and so filled separately.
        /// </summary>
        [IgnoreMapping]
        public CardTypeModel CardTypeInfo { get; set; }

        /// <summary>
        /// Stored apart from IsDay; nothing here keeps the two in step.
        /// </summary>
        public bool IsDaily { get; set; }
    }
}
