/*
 * Handles mobile workflow requests: saving a request, checking whether an employee may use a card,
 * and loading card types into a permissions model. MobileRequestSave starts from a new request or
 * one fetched by id, copies the posted fields onto it, and maps it twice through AutoMapper into a
 * view model. It then calls the workflow service to insert or update. A thrown error is moved into
 * ModelState and returned as JSON.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using MD.PersianDateTime;
using System.Security.AccessControl;
using System.Security.Principal;
using ZetaLongPaths;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using AutoMapper;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        public async Task<JsonResult> MobileRequestSave(Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequest filter)
        {
            var request = new DtoMobileRequest()
            {
                StartDate = DateTime.Now,
                EndDate = DateTime.Now
            };
            // A positive RequestId reloads the stored request, so fields not copied below keep
            // their saved values. Otherwise the start and end dates stay at the current time.
            if (filter.RequestId > 0)
                request = workflowWcfService.GetRequestById(filter.RequestId);
            request.MissionTamin = filter.MissionTamin;
            request.MissionTools = filter.MissionTools;
            request.Description = filter.Description;
            request.ReserveText1 = filter.ReserveText1;
            request.TransferCost = filter.TransferCost;
            request.EmpNo = filter.EmpNo;
            request.Source = filter.Source;
            request.Name = filter.Name;
            request.Family = filter.Family;
            request.Distination = filter.Distination;
            request.StartTime = filter.StartTime;
            var mapper = MyDependencyResolver.Get<AutoMapper.IMapper>();
            var toSave = mapper.Map<DtoMobileRequest, DtoMobileRequestForSave>(request);
            var forSave = mapper.Map<DtoMobileRequestForSave, WFRequestInfoViewModel>(toSave);
            // ApplicationId is taken straight from the request after both mappings, so its value
            // never depends on the mapping profiles.
            forSave.ApplicationId = request.ApplicationId;
            try
            {

                DtoResult result;
                // Only RequestId 0 inserts. The new request gets the Create action and card number
                // 0 before it goes to RequestInsert.
                if (filter.RequestId == 0)
                {
                    forSave.ActionId = ActionEnum.Create;
                    forSave.Card_No = 0;
                    result = workflowWcfService.RequestInsert(forSave);
                }
                else
                    result = workflowWcfService.RequestUpdate(forSave);

                return Json(result);
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            // Reached only when a service call throws, giving Value 0 and the model-state errors
            // in Data.
            return Json(new
            {
                Value = 0,
                Description = string.Empty,
                Data = GetModelStateErrors(ModelState)
            }, JsonRequestBehavior.AllowGet);
        }

        public async Task<JsonResult> CheckEmployeeForValidCard(CheckEmployeeForValidCard query)
        {
            var result = new CheckEmployeeForValidCardResult();
            // A zero card number falls back to 1 for day requests and 8 otherwise, before the
            // check against the valid cards.
            if (query.CardNo == 0)
            {
                if (query.IsDay)
                    query.CardNo = 1;   
                else
                    query.CardNo = 8; 

            }

            var accessableCards = workflowWcfService.GetValidCards(query.EmpNo, query.IsDay).Select(q => q.Card_No).ToList();
            // CardNo is cast to short to match Card_No. The card is valid only if the employee's
            // valid cards for the day or non-day case include it.
            if (accessableCards.Contains((short)query.CardNo))
                result.IsValid = true;
            else
                result.Message = Resources.ErrorMessageInValidCard;
            return Json(result);
        }

        /// <summary>
        /// Fills the passed model in place with all card types and clears ChangedDataInJsonFormat.
        /// Nothing is awaited, so the task completes synchronously.
        /// </summary>
        public async Task GetPermissions(SetPermissionViewModel query)
        {
            query.Permissions = workflowWcfService.WorkflowCardTypeGetAll();
            query.ChangedDataInJsonFormat = string.Empty;
        }
    }
}
