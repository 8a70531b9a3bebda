/*
 * Serves the parallel-approval management screens: it renders the index and partial views and
 * exposes JSON actions that create, update and delete parallel approvals, either for a whole
 * section or per card. Section lists come from the section service, while every parallel-approval
 * read and write goes through the workflow service. User-entered Persian dates are normalized with
 * ToEnglishNumber, parsed with PersianDateTime and passed on as Gregorian DateTime values, or as
 * null when empty. Both delete actions first ask the workflow service how many unanswered parallel
 * requests the employee has, and refuse while that count is above zero.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public class ManageParallelApproveController : BaseController
    {
        private readonly AutoMapper.IMapper ViewModelMapper;
        private readonly WorkflowWCFService RequestDataService;
        private readonly SectionService _sectionService;
        public ManageParallelApproveController(AutoMapper.IMapper mapper,
            WorkflowWCFService workflowWCFService,
            SectionService sectionService)
        {
            ViewModelMapper = mapper;
            RequestDataService = workflowWCFService;
            _sectionService = sectionService;
        }
        // GET: ManageParallelApprove
        public ActionResult Index()
        {
            // Today's Persian date as a short date string, handed to the view through ViewBag.
            ViewBag.CurentDate = PersianDateTime.Now.Date.ToShortDateString();
            return View();
        }
        #region SectionParallelApprove
        /// <summary>
        /// Loads all sections with an always-true criteria, sorted by Sec_No, and maps them to
        /// SectionModel for the partial view.
        /// </summary>
        public async Task<ActionResult> GetSectionsForManageParallelApprove(int? SecNo, int? EmpNo, string StartDate)
        {
            ViewBag.CurentDate = PersianDateTime.Now.Date.ToShortDateString();
            var filter = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True(),
                SortCondition = SortCondition<DtoSection>.OrderBy(x => x.Sec_No)
            };
            // Code after this await may resume without the ASP.NET request context, so nothing
            // below it should rely on HttpContext.
            var sections = await _sectionService.SectionGetListAsync(filter).ConfigureAwait(false);
            var sectionModels = ViewModelMapper.Map<List<DtoSection>, List<SectionModel>>(sections);
            return PartialView("GetSectionsForManageParallelApprove", sectionModels);
        }
        public JsonResult SetSectionsForManageParallelApprove(int? SecNo, int? EmpNo, string StartDate)
        {
            DateTime? gregorianDate=null;
            try
            {
                // A null or empty StartDate leaves gregorianDate null, so the service receives no
                // start date; otherwise the digits are normalized before PersianDateTime parses
                // the text.
                if (StartDate.IsNotNullOrEmpty()) 
                {
                    StartDate = StartDate.ToEnglishNumber();
                    gregorianDate= PersianDateTime.Parse(StartDate, "\\/|-").ToDateTime();
                }
                var DtoParallelApprove = new DtoParallelApprove
                {
                    Sec_No = SecNo,
                    Emp_No = EmpNo,
                    StartDate = gregorianDate
                };
                RequestDataService.SetSectionParallelApprove(DtoParallelApprove);
                return Json(new { Result =true, Message = "Operation completed successfully." }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception)
            {
                // Any exception, including a malformed date thrown by Parse, is caught here and
                // reported only as Result=false with a generic message.
                return Json(new { Result =false, Message = "An error occurred while processing your request. Please try again later." }, JsonRequestBehavior.AllowGet);
            }
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DeleteSectionsForManageParallelApprove(int SecNo,
            int EmpNo)
        {
            // Deletion is blocked while the employee has unanswered parallel requests; the reply
            // then carries Result=false, a message joined from three resource strings, and the
            // count (for example Count=3). Only a count of zero lets the section's approvals be
            // deleted by SecNo.
            var countExistRequest = RequestDataService.CountExistParallelRequest(EmpNo);
           if( countExistRequest> 0)
            {
                return Json(new { Result = false, Message =
                    Resources.Request+ " " + Resources.UnAnswered + " " + Resources.Has,Count= countExistRequest }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                RequestDataService.DeleteParallelApproveForSection(SecNo);
                return Json(new { Result = true }, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion

        #region DetailsParallelApprove
        public ActionResult GetAllActiveCardsWithParallelApprove()
        {
            var dtoParallelApprove = RequestDataService.GetAllActiveCardsWithParallelApprove();
            var modelParallelApprove = ViewModelMapper.Map<List<DtoParallelApprove>, List<ParallelApproveViewModel>>(dtoParallelApprove);
            return PartialView(modelParallelApprove);
        }
        /// <summary>
        /// A supplied Id means update, otherwise insert; a null MinDuration or IsUseSection is sent
        /// to the service as 0 or false.
        /// </summary>
        public JsonResult InsertParallelApprove(int? Id,short CardNo,int EmpNo, int? MinDuration,string StartDate,bool? IsUseSection)
        {
            DateTime? gregorianDate = null;
            if (StartDate.IsNotNullOrEmpty())
            {
                StartDate = StartDate.ToEnglishNumber();
                gregorianDate = PersianDateTime.Parse(StartDate,"\\/|-").ToDateTime();
            }
            var dtoparallelApprove = new DtoParallelApprove
            {
                Id = Id ?? 0,
                Card_No =CardNo,
                MinDuration =MinDuration??0,  
                Emp_No = EmpNo,
                StartDate= gregorianDate,
                IsUseSection= IsUseSection??false
            };
            if (Id.HasValue)
            {
                var updateResult = RequestDataService.UpdateParallelApprove(dtoparallelApprove);
                // After an update, the response echoes the caller's MinDuration, which may be
                // null, instead of the 0 substituted above.
                dtoparallelApprove.MinDuration = MinDuration;
            }
            else
            {
              var insertresult= RequestDataService.InsertParallelApprove(dtoparallelApprove);
                // On insert, Id, IsUseSection and MinDuration are taken from the record the
                // service returns, so the client receives the stored values, such as the newly
                // assigned Id.
                dtoparallelApprove.Id = insertresult.Id;
                dtoparallelApprove.IsUseSection = insertresult.IsUseSection;
                dtoparallelApprove.MinDuration = insertresult.MinDuration;
            }
            
            // This Json call omits AllowGet, so a GET request to this action makes JsonResult
            // throw, unlike the other actions here.
            return Json(new {Result=true, dtoparallelApprove.Id
            ,dtoparallelApprove.IsUseSection
            ,dtoparallelApprove.MinDuration});
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult DeleteParallelApprove(int Id,
            int EmpNo)
        {

            // Same guard as the section delete: unanswered requests for EmpNo block removing the
            // approval by Id.
            var countExistRequest = RequestDataService.CountExistParallelRequest(EmpNo);
            if (countExistRequest > 0)
            {
                return Json(new
                {
                    Result = false,
                    Message =
                    Resources.Request + " " + Resources.UnAnswered + " " + Resources.Has,
                    Count = countExistRequest
                }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                RequestDataService.DeleteParallelApproveById(Id);
                return Json(new
                {
                    Result = true
                }, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion
    }
}
