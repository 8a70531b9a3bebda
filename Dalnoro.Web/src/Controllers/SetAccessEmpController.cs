/*
 * Serves the pages that link employees to workflow cards. Index lists the active cards, mapped to
 * view models. Two GET actions return partial views of the employees for one card through a shared
 * helper, and they differ only in the Disqualified flag they set. The POST actions pass key-pair
 * lists or card numbers to the workflow service and answer with a JSON SuccessResult of true.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.Web.Assets.ClientsServices;
using Support;

namespace Dalnoro.Web.Controllers
{
    public class SetAccessEmpController : BaseController
    {
        /// <summary>
        /// Maps the workflow service's DTOs to the view-model lists that the views use.
        /// </summary>
        private readonly IMapper ViewModelMapper;
        private readonly WorkflowWCFService RequestDataService;

        public SetAccessEmpController(WorkflowWCFService workflowWCFService, IMapper mapper)
        {
            RequestDataService = workflowWCFService;
            ViewModelMapper = mapper;
        }
        public ActionResult Index()
        {
            var cards = RequestDataService.GetActiveCards();
            var viewCards = ViewModelMapper.Map<List<WorkflowCardViewModel>>(cards);



            return View(viewCards);
        }
        public ActionResult RevokedModal()
        {
            return PartialView("_RevokedModal");
        }
        /// <summary>
        /// Uses Disqualified false and renders the named "_AvailableEmployee" partial.
        /// </summary>
        public ActionResult GetFreeNotAccessCardEmployee(int cardNo )
        {
            var employees = GetFreeOrUnFreeNotAccessCardEmployee(cardNo, disqued:false);


            return PartialView("_AvailableEmployee", employees);
        }
        /// <summary>
        /// Uses Disqualified true; PartialView with no name renders the partial named after this
        /// action.
        /// </summary>
        public ActionResult GetUnFreeNotAccessCardEmployee(int cardNo)
        {
            var employees = GetFreeOrUnFreeNotAccessCardEmployee(cardNo, true);

            return PartialView(employees);
        }
        /// <summary>
        /// Wraps the card number and flag in a QualifiedOrDisqualifiedAccessCardEmployeeFilter,
        /// queries the service and maps the result to role-bearing employee view models.
        /// </summary>
        private List<WorkflowEmployeeInfoWithRoleViewModel> GetFreeOrUnFreeNotAccessCardEmployee(int cardNo, bool disqued)
        {
            var qualifiedOrDisqualifiedAccessCardEmployeeFilter = new QualifiedOrDisqualifiedAccessCardEmployeeFilter()
            {
                Disqualified = disqued,
                CardNo = cardNo
            };
            var wfEmps = RequestDataService.GetFreeOrUnFreeNotAccessCardEmployee(qualifiedOrDisqualifiedAccessCardEmployeeFilter);
            var wfEmpsViewModel = ViewModelMapper.Map<List<WorkflowEmployeeInfoWithRoleViewModel>>(wfEmps);


            return wfEmpsViewModel;
        }

        [HttpPost]
        public ActionResult InsertEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            // Each key pair in the posted list is forwarded as one batch in a single service call.
            RequestDataService.InsertEmployeeNotAccessCard(keyPairValue);

            // The JSON body is a SuccessResult that wraps true.
            return Json(new SuccessResult<bool>(true));
        }
        [HttpPost]
        public ActionResult DeleteEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValue)
        {
            var response = RequestDataService.DeleteEmployeeNotAccessCard(keyPairValue);

            return Json(new SuccessResult<bool>(true));
        }
        [HttpPost]
        public ActionResult InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted)
        {
            RequestDataService.InsertOrDeleteAllEmployeeNotAccessCard(cardNo, shouldInserted);

            return Json(new SuccessResult<bool>(true));
        }

        [HttpPost]
        public ActionResult SyncEmployeeNotAccessCard(short sourceCard, short destinationCard)
        {
            // Both card numbers go to the service in source, destination order, so swapping them
            // changes which card is read from.
            var response = RequestDataService.SyncEmployeeNotAccessCard(sourceCard,destinationCard);

            return Json(new SuccessResult<bool>(true));
        }
    }
}
