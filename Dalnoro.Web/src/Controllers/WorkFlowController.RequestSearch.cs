/*
 * Lists and edits workflow requests through workflowWcfService. Index and RequestSearch each build
 * a request filter limited to ActionEnum.Report, sort by request number descending, fetch the
 * first page of ten items and pass the result to a view. Index wraps the list in a
 * ReceiveVisitorViewModel with blank form defaults, while RequestSearch returns it bare.
 * CurRequestSelected reloads one request by id, overlays the posted fields and sets Duration and
 * EndTime according to ActionNumber. It then maps the result into the service's update model and
 * returns the update outcome, or the model-state errors, as JSON.
 */
using AutoMapper;
using Dalnoro.Report;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DtoMobile;
using SortEnum = Dalnoro.SharedConcepts.DtoMobile.SortEnum;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Models.WorkFlow;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        /// <summary>
        /// بارگذاری صفحه اصلی
        /// </summary>
        /// <returns></returns>
        public async Task<ActionResult> Index()
        {


            // Only requests waiting for approval are asked for, with both date bounds set to the
            // same current moment and EmpNo and IsVicarious left unset.
            var rrequestFilter = new RequestFilter()
            {
                EmpNo = null,
                IsVicarious = null,
                ActionList = new List<ActionEnum>() { ActionEnum.Report },
                GSearch = "",
                FinalApproved = FinalApprovedEnum.WaitingForApproved,
                StartDate = DateTime.Now,
                EndDate = DateTime.Now
            };

            // Highest request number comes first; RequestSearch builds the same sort and paging
            // again.
            var rsortList = new List<RequestSort>();
            rsortList.Add(new RequestSort()
            {
                SortEnum = SortEnum.RequestSortEnum.RequestNO,
                SortType = SortTypeEnum.Descending,
            });

            // Page numbering starts at 1 here.
            var rcurrenPageInfo = new CurrentPageInfo()
            {
                ItemPerPage = 10,
                PageNumber = 1,
            };

            var requestList = workflowWcfService.GetRequests(rrequestFilter, rcurrenPageInfo, rsortList);
            // The form fields start empty, with VisitDurtion 60 and CurRequest holding blank
            // strings and 1 for TransferCost, EmpNo and Duration; only Requests carries fetched
            // data.
            var requestdataSource = new ReceiveVisitorViewModel()
            {
                NameFamily = "",
                NationalCode = "",
                PhoneNO = "",
                AttendantsCount = 0,
                VehicleNO = "",
                Description = "",
                HostEmpNO = null,
                HostName = "",
                TradodTime = DateTime.Now,
                VisitDurtion = 60,
                Requests = requestList,
                CurRequest = new DtoMobileRequest() {

                Name = "",
                Family = "",
                Distination = "",
                CardTitle = "",
                CardNo = 0,
                Description = "",
                MissionTamin = "",
                MissionTools = "",
                ReserveText1 = "",
                TransferCost = 1,
                EmpNo = 1,
                Duration = 1,
                Source = ""


                },
                VisitCardNo = ""

            };

            return View(requestdataSource);
        }


        public async Task<ActionResult> RequestSearch(ReceiveVisitorSearchViewModel requestSearchViewModel)
        {
            // Unlike Index, FinalApproved is null and the date range comes from the posted search
            // model.
            var requestFilter = new RequestFilter()
            {
                EmpNo = null,
                IsVicarious = null,
                ActionList = new List<ActionEnum>() { ActionEnum.Report },
                GSearch = "",
                FinalApproved = null,
                StartDate = requestSearchViewModel.StartDate,
                EndDate = requestSearchViewModel.EndDate
                
            };
            var sortList = new List<RequestSort>();
            sortList.Add(new RequestSort()
            {
                SortEnum = SortEnum.RequestSortEnum.RequestNO,
                SortType = SortTypeEnum.Descending,
            });
            CurrentPageInfo currenPageInfo = new CurrentPageInfo()
            {
                ItemPerPage = 10,
                PageNumber = 1,
            };

            var requestList = workflowWcfService.GetRequests(requestFilter, currenPageInfo, sortList);

            // The raw request list is the view model here, not a ReceiveVisitorViewModel.
            return View(requestList);
        }




        /// <summary>
        /// به روز رسانی گزارش پست
        /// </summary>
        /// <param name="receiveVisitorForSaveViewModel"></param>
        /// <returns></returns>
        public async Task<JsonResult> CurRequestSelected(ReceiveVisitorForSaveViewModel receiveVisitorForSaveViewModel)
        {
            try
            {

               
                // The stored request is the base, so any field not copied below keeps its saved
                // value. If the lookup returns null or CurRequest is null, the next assignment
                // throws and the catch handles it.
                var request = workflowWcfService.GetRequestById(receiveVisitorForSaveViewModel.CurRequest.RequestId);
                request.MissionTools = receiveVisitorForSaveViewModel.CurRequest.MissionTools;
                request.Description = receiveVisitorForSaveViewModel.CurRequest.Description;
                request.ReserveText1 = receiveVisitorForSaveViewModel.CurRequest.ReserveText1;
                request.TransferCost = receiveVisitorForSaveViewModel.CurRequest.TransferCost;
                request.EmpNo = receiveVisitorForSaveViewModel.CurRequest.EmpNo;
                request.MissionTamin = receiveVisitorForSaveViewModel.CurRequest.MissionTamin;
                request.Name = receiveVisitorForSaveViewModel.CurRequest.Name;
                request.Family = receiveVisitorForSaveViewModel.CurRequest.Family;
                // StartTime is taken from the post before the exit branch below adds Duration to
                // it.
                request.StartTime = receiveVisitorForSaveViewModel.CurRequest.StartTime;
                request.Distination = receiveVisitorForSaveViewModel.CurRequest.Distination;
                request.Source = receiveVisitorForSaveViewModel.CurRequest.Source;

                // Only for this action is Duration copied from the post, and EndTime is cleared to
                // 0.
                if (receiveVisitorForSaveViewModel.ActionNumber == (int)ActionEnum.تائیدورود)
                {
                    request.Duration = receiveVisitorForSaveViewModel.CurRequest.Duration;
                    request.EndTime = 0;
                }

                // For this action Duration is the stored value, because only the branch above
                // copies the posted one; for example, a posted StartTime of 480 with a stored
                // Duration of 60 gives an EndTime of 540.
                if (receiveVisitorForSaveViewModel.ActionNumber == (int)ActionEnum.ثبتخروج)
                    request.EndTime = request.StartTime + request.Duration;

                // The request is mapped in two steps, from DtoMobileRequest to
                // DtoMobileRequestForSave and then to WFRequestInfoViewModel, the type
                // RequestUpdate takes.
                var mapper = MyDependencyResolver.Get<IMapper>();
                var  reqForSave = mapper.Map<DtoMobileRequest, DtoMobileRequestForSave>(request);
                var reqInfo = mapper.Map<DtoMobileRequestForSave, WFRequestInfoViewModel>(reqForSave);
                DtoResult result = workflowWcfService.RequestUpdate(reqInfo);
                // On success the service's DtoResult is returned as JSON.
                return Json(result);
            }
            catch (Exception ex)
            {
                // Exception messages go into ModelState or TempData instead of propagating to the
                // caller.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            // This line runs only after an exception, since the try block always returns.
            return Json(new { ModelStateErrors = GetModelStateErrors(ModelState) }, JsonRequestBehavior.AllowGet);


        }



    }




}
