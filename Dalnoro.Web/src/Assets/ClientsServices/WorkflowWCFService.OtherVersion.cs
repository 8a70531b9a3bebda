using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: it leaves out the card of CardCodeEnumeration.IncompleteCardCode, a card code of another version whose value nothing here gives.
    public partial class WorkflowWCFService
    {
        public List<CombinedCardTypeLimit> GetCardTypeLimitsManager(int sectionNo, int managerEmpNo)
        {
            try
            {
                // Only permission card types are kept, and the incomplete card code is excluded.
                // If WorkflowCardTypeGetAll fails it returns null, Where then throws, and the
                // catch below turns that into a null result.
                var dtoMobileWfCardTypes = WorkflowCardTypeGetAll()
                    .Where(c => c.IsPermission && c.CardTypeCode != (short)CardCodeEnumeration.IncompleteCardCode);

                // A failure here is not caught inside GetLimitOfSectionManager, so it reaches the
                // catch of this method. A null list from the service would make GroupJoin throw,
                // which is also caught here.
                var dtoWorkflowLimitManagers = GetLimitOfSectionManager(sectionNo, managerEmpNo);

                // GroupJoin keeps every permission card type even when the manager has no limit
                // for it; that type gets an empty LimitManager list rather than being dropped.
                // Example: card types 10, 11 and limits only for 11 give two entries, 10 with zero
                // limits and 11 with its limits.
                var combinedCardTypeLimits = dtoMobileWfCardTypes
                  .GroupJoin(dtoWorkflowLimitManagers,
                      cardType => cardType.CardTypeCode,
                      limitManager => limitManager.WF_CardType,
                      (cardType, limits) => new CombinedCardTypeLimit
                      {
                          CardTypeCode = cardType.CardTypeCode,
                          Title = cardType.Title,
                          LimitManager = limits.ToList() // Collection of matching limits
                      })
                  .ToList();

                // The join is materialised with ToList inside the try, so any exception from the
                // lazy query is raised here and caught, not later in the caller.
                return combinedCardTypeLimits;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
    }
}
