/*
 * Builds the hand-created workflow cards the current user may raise for one action, fetching that
 * user's valid cards from the workflow service and copying the matching ones into mobile card
 * DTOs. Any other action yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Dalnoro-secretariat Workflow Card

        /// <summary>
        /// includeHidden is passed straight to the service, and the returned list is never null,
        /// even when nothing matches.
        /// </summary>
        public async Task<List<DtoMobileCard>> GetValidHandCreatedCardsViewModel(bool includeHidden, ActionEnum action)
        {
            var resultCards = new List<DtoMobileCard>();
            // Cards are looked up by the signed-in user's employee number, so each user gets their
            // own set.
            var validCards = workflowWcfService.GetValidCards(SecurityContext.CurrentUser.Emp_No, includeHidden);
            switch (action)
            {
                case ActionEnum.ResolveInformation:
                case ActionEnum.NotingInformation:
                case ActionEnum.ReadInformation:
                case ActionEnum.ReconciliationInformation:
                    foreach (var card in validCards)
                    {
                        // Only cards whose action equals the requested one are kept, so asking for
                        // ReadInformation drops a ResolveInformation card.
                        if (card.WF_ActionID == action)
                            resultCards.Add(new DtoMobileCard
                            {
                                Card_No = card.Card_No,
                                Title = card.Title,
                                WF_ActionID = card.WF_ActionID,
                                NeedDesc = card.NeedDesc,
                                IsAttach = card.IsAttach,
                                NeedTaker = card.NeedTaker,
                                WF_CardType = card.WF_CardType,
                                RequestValidDays = card.RequestValidDays
                            });
                    }
                    break;
                // None, like any action not listed above, returns the empty list.
                case ActionEnum.None:
                    break;
            }
            return resultCards;
        }

        #region HandCreation for Operational WFCards

        #endregion
        #endregion

    }
}
