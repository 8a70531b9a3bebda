using System;
using System.Collections.Generic;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Report
{
    public partial class BaseService
    {
        /// <summary>
        /// When set, the workflow reports take only the card types marked IsPermission (the request
        /// types the site offers); otherwise every card type. Shared like the other report settings.
        /// </summary>
        public static bool IsPermission { get; set; }

        /// <summary>
        /// GetSelectedCells with the totals a summary shows: a value cell per card whose number is
        /// a CardNumberEnumeration, bound to the CardNumber column of that card and titled with the
        /// card's title, with groupFooterAction (e.g. "Sum({0})") in each group footer and
        /// footerAction (e.g. "Sum") in the report footer when asked; with addToKards the card goes
        /// into kards, the cards the service is asked for.
        /// </summary>
        public static void Kards(List<DtoBranchCard> cards, ref List<ReportCell> reportCells, ref List<CardNumberEnumeration> kards,
            bool addToKards, string groupFooterAction, bool showFooter, bool showGroupFooter, string footerAction)
        {
            foreach (DtoBranchCard card in cards)
            {
                if (!Enum.IsDefined(typeof(CardNumberEnumeration), card.Card_No))
                    continue;

                var cardNumber = (CardNumberEnumeration)card.Card_No;
                if (addToKards && !kards.Contains(cardNumber))
                    kards.Add(cardNumber);
                reportCells.Add(new ReportCell
                {
                    Title = card.Title,
                    DataBoundName = "CardNumber" + card.Card_No,
                    FooterAction = showFooter ? footerAction : null,
                    GroupFooterAction = showGroupFooter ? groupFooterAction : null,
                    IsShowGroupFooter = showGroupFooter
                });
            }
        }
    }

    /// <summary>The one order the workflow reports list card types in: by card type code.</summary>
    public static class WorkflowCardTypeSortListCache
    {
        public static List<WorkflowCardTypeSort> WorkflowCardTypeSortList { get; } = new List<WorkflowCardTypeSort>
        {
            new WorkflowCardTypeSort { SortType = SortTypeEnum.Asc, Sort = WorkflowCardTypeSortEnumeration.CardTypeCode }
        };
    }
}
