using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Properties;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the substitute and conferment (licence-to-act) members of another version.
    // They call WorkflowWCFService operations the workflow client does not hold in this form
    // (GetCardTypeLimitsManager, SearchSubstitutes without paging, GetActions, GetConferments,
    // GetConfermentsForManager, InsertConferment, UpdateConferment) and read members that
    // SubstituteViewModel, DtoSubstitute, ConfermentFilter, DtoConferment and WorkflowCardViewModel do not
    // have (SubstituteEmpName, IsCurrent, PersonnelNo, IsFix, FromDateTime, BeginDateMiladi...), plus
    // PersianDateTime.ToUniversalTime and NLogLogger, which stand nowhere.
    public partial class SectionController
    {
        [HttpPost, AjaxOnly]
        public JsonResult GetCardTypeLimitesManager(int sec_No)
        {
            var dtoCardTypeLimitResult = new List<CombinedCardTypeLimit>();
            // The second argument is passed as its default value.
            dtoCardTypeLimitResult = _workflowWCFService.GetCardTypeLimitsManager(sec_No, default);
            return Json(dtoCardTypeLimitResult);

        }
        /// <summary>
        /// Returns all substitutes of one manager, sorted by SubstituteEmp_No descending. A null
        /// IsCurrent or IsJustCurrentForSectionManager throws at .Value, and the error comes back
        /// as a ModelError. Null dates stay null after Shamsi conversion.
        /// </summary>
        [HttpPost, AjaxOnly]
        public async Task<JsonResult> GetSectionSubstitute(int ManagerEmp_No)
        {

            try
            {
                var substituteList = new List<DtoSubstitute>();

                SubstituteFilter substFilter = new()
                {
                    ManagerEmpNos = new() { ManagerEmp_No }
                };

                SortInfo<SubstituteSortEnumeration> sortInfo = new()
                {
                    SortItemEnum = SubstituteSortEnumeration.SubstituteEmp_No,
                    SortType = SortTypeEnum.Descending,
                };

                List<SortInfo<SubstituteSortEnumeration>> col = new() { sortInfo };

                substituteList = _workflowWCFService.SearchSubstitutes(substFilter, col);

                var substituteViewModelList = substituteList.Select(q => new SubstituteViewModel()
                {
                    SubstituteId = q.SubstituteId,
                    SecNo = q.SecNo,
                    ManagerEmpNo = q.ManagerEmp_No,
                    SubstituteEmpNo = q.SubstituteEmp_No,
                    SubstituteEmpName = q.SubstituteEmpName,
                    SubstituteEmpMobile = q.SubstituteEmpMobile,
                    ManagerEmpName = q.ManagerEmpName,
                    IsActive = q.IsActive,
                    StartDate = q.StartDate?.MiladiToShamsi(),
                    EndDate = q.EndDate?.MiladiToShamsi(),
                    IsCurrent = q.IsCurrent.Value,
                    IsJustCurrentForSectionManager = q.IsJustCurrentForSectionManager.Value
                }).ToList();

                // Only the first current substitute moves to the front; the rest keep the
                // descending order.
                var currentActiveSubstitute = substituteViewModelList.FirstOrDefault(q => q.IsCurrent);
                if (currentActiveSubstitute != null)
                {
                    substituteViewModelList.Remove(currentActiveSubstitute);
                    substituteViewModelList.Insert(0, currentActiveSubstitute);


                }

                return Json(substituteViewModelList);
            }
            catch (Exception exp)
            {
                NLogLogger.LogEvent(exp);
                return Json(new ModelError(exp));
            }

        }

        [HttpPost, AjaxOnly]
        public async Task<JsonResult> SaveSectionSubstitute(string startDateString, string endDatrTimeString,
        int empNo, bool isUpdate, int ManagerEmpNo, int? substituteId, int Sec_No)
        {
            ResultSubstitute resultSubstitute = new();
            try
            {

                List<DtoSubstitute> substituteList = new();
                DtoSubstitute dtoSubstitute = new();

                SubstituteFilter substituteFilter = new()
                {
                    ManagerEmpNos = new List<int> { ManagerEmpNo }
                };


                SortInfo<SubstituteSortEnumeration> sortInfo = new()
                {
                    SortItemEnum = SubstituteSortEnumeration.SubstituteEmp_No,
                    SortType = SortTypeEnum.Descending
                };
                List<SortInfo<SubstituteSortEnumeration>> col = new() { sortInfo };

                substituteList = _workflowWCFService.SearchSubstitutes(substituteFilter, col);

                dtoSubstitute.SubstituteEmp_No = empNo;
                dtoSubstitute.ManagerEmp_No = ManagerEmpNo;

                // After digit normalisation, both date strings must be whole numbers. Each number
                // goes to PersianDateTime.Parse and is stored as UTC.
                var startDATE = startDateString.ToEnglishNumber().ToInt32();
                var endDate = endDatrTimeString.ToEnglishNumber().ToInt32();


                dtoSubstitute.StartDate = PersianDateTime.Parse(startDATE).ToUniversalTime();
                dtoSubstitute.EndDate = PersianDateTime.Parse(endDate).ToUniversalTime();
                dtoSubstitute.IsActive = true;

                // Updating needs substituteId: a null id throws at the cast, and the catch returns
                // Status false. The update path returns no Message.
                if (isUpdate)
                {

                    dtoSubstitute.SubstituteId = (int)substituteId;
                    dtoSubstitute.SecNo = Sec_No;

                    resultSubstitute.Status = _workflowWCFService.UpdateSubstitute(dtoSubstitute);

                    return Json(resultSubstitute);
                }
                dtoSubstitute.SecNo = Sec_No;


                var result = _workflowWCFService.InsertSubstitute(dtoSubstitute);

                // An insert counts as successful only if the returned SubstituteEmp_No is above 0.
                if (result.SubstituteEmp_No > 0)
                {
                    resultSubstitute.Status = true;
                    resultSubstitute.Message = Dalnoro.Web.Properties.Resources.SuccessOperationMessage;
                    return Json(resultSubstitute);
                }
                else
                {
                    resultSubstitute.Status = false;

                    return Json(resultSubstitute);
                }
            }
            catch (Exception exp)
            {
                // Status keeps its default here, so every failure reports with the exception's
                // message.
                resultSubstitute.Message = WebExceptionHelper.GetModelErrorOfExceptionForJson(exp).ErrorMessage;
                return Json(resultSubstitute);
            }
        }

        /// <summary>
        /// Returns all workflow actions except those the manager already holds an active conferment
        /// for, matched by ActionID. A conferment whose action is not listed removes nothing.
        /// </summary>
        [HttpPost, AjaxOnly]
        public async Task<JsonResult> GetActiveActionsForLicens(int sec_No, int ManagerEmp_No)
        {
            try
            {
                var actionsList = new List<DtoWorkflowAction>();

                var confermenListFilter = new ConfermentFilter()
                {
                    PersonnelNo = ManagerEmp_No,
                    IsActive = true
                };

                actionsList = _workflowWCFService.GetActions();
                var currenactiveConfermentList = _workflowWCFService.GetConfermentsForManager(confermenListFilter).ToList();
                foreach (var item in currenactiveConfermentList)
                {
                    var currentAction = actionsList.FirstOrDefault(q => q.ActionId == item.ActionID);
                    actionsList.Remove(currentAction);

                }

                return Json(actionsList);
            }
            catch (Exception exp)
            {
                return Json(exp);

            }
        }

        [HttpPost, AjaxOnly]
        public async Task<JsonResult> GetHsitoryForconferment(int sec_No, int ManagerEmp_No, int actionId)
        {
            try
            {

                var actionsList = new List<DtoWorkflowAction>();


                // All conferments are fetched with no date or active filter. The action id and the
                // Deleted flag are applied in memory below.
                var confermenListFilter = new ConfermentFilter()
                {
                    FromDate = null,
                    ToDate = null,
                    IsActive = null,
                    Descending = false,
                };
                var conferments = _workflowWCFService.GetConferments(confermenListFilter);
                actionsList = _workflowWCFService.GetActions();

                var resultForWorkflowCardViewModelList =
                    (from conferment in conferments!
                     where Equals(conferment.ActionID, actionId) && conferment.Deleted == false
                     let DtoWorkflowAction = actionsList.FirstOrDefault(q => Equals(q.ActionId, conferment.ActionID))
                     select new WorkflowCardViewModel
                     {
                         // BeginDate and EndDate hold only time-of-day text; the full values go to
                         // the Miladi fields.
                         SecondPersonnelNo = conferment.PersonnelNo,
                         BeginDate = conferment.FromDateTime.ToLongTimeString(),
                         IsActiveIn = conferment.IsActive,
                         IsActive = conferment.IsActive ? "دارای مجوز" : "دارای مجوز نمی باشد",
                         BeginDateMiladi = conferment.FromDateTime,
                         EndDate = conferment.ToDateTime.ToLongTimeString(),
                         EndDateMiladi = conferment.ToDateTime,
                         IsGeneralString = DtoWorkflowAction!.IsGeneral == true ? "صلاحیت عمومی" : "صلاحیت اختصاصی",
                         ISFix = DtoWorkflowAction!.ISFix == true ? "ثابت" : "غیرثابت",
                         Description = DtoWorkflowAction.Description,
                         ActionId = conferment.ActionID,
                         CreateDate = conferment.CreatedDate.ToPersianDateTextify(),
                         CreateTime = conferment.CreatedDate.ToShamsi()

                     }).ToList();
                return Json(resultForWorkflowCardViewModelList);
            }
            catch (Exception exp)
            {
                return Json(exp);

            }
        }

        /// <summary>
        /// Every conferment is saved active, not fixed, and created at server local time. An Id of
        /// "1" always inserts. Any other Id is parsed as the id of the conferment to update, so a
        /// non-numeric Id throws.
        /// </summary>
        [HttpPost, AjaxOnly]
        public async Task<JsonResult> SaveConferment(int empNo, int managerEmpNo, int actionId, int secNo, string startDateString, string endDateTimeString, string Id)
        {
            try
            {

                var dtoConferment = new DtoConferment();
                dtoConferment.PersonnelNo = empNo;
                dtoConferment.IsActive = true;
                dtoConferment.IsFix = false;
                dtoConferment.ActionID = actionId;
                dtoConferment.CreatedDate = DateTime.Now;
                dtoConferment.ManagerPersonnelNo = managerEmpNo;
                dtoConferment.SectionNo = secNo;


                var startDATE = startDateString.ToEnglishNumber().ToInt32();
                var endDATE = endDateTimeString.ToEnglishNumber().ToInt32();


                dtoConferment.FromDateTime = PersianDateTime.Parse(startDATE).ToUniversalTime();
                dtoConferment.ToDateTime = PersianDateTime.Parse(endDATE).ToUniversalTime();

                if (Id == "1")
                {
                    return Json(new
                    {
                        Status = _workflowWCFService.InsertConferment(dtoConferment),
                        Message = ""
                    });
                }

                var resultSubstitute = new ResultSubstitute();
                var updateStatus = _workflowWCFService.UpdateConferment(int.Parse(Id), dtoConferment);

                return Json(new
                {
                    Status = updateStatus,
                    Message = "",
                });


            }
            catch (Exception exp)
            {
                return Json(exp);

            }
        }

    }
}
