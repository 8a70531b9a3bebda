using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Report;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

using ExtensionMethods = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.ExtensionMethods;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        [HttpGet, AjaxOnly, AuthorizeUser]
        public JsonResult GetRequestById(int RequestId)
        {
            var success = false;
            var now = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);

            try
            {
                var item = workflowWcfService.GetRequestById(RequestId);

                var request = BuildWorkFlowResult(item);
                var listEmp = employeeService.EmployeeGetListSummaryInformation(item.Emp_No);
                var listEmp2 = employeeService.EmployeeGetListSummaryInformation(item.CurEmp_No);


                var data = new Dictionary<object, object>
                {
                    {"AcceptCode", item.AcceptCode },
                    {"ActionId", item.ActionId },
                    {"Card_No", item.Card_No },
                    {"CurEmp_No", item.CurEmp_No },
                    {"CurSection", item.CurSection},
                    {"Description", item.Description },
                    {"DeviceBack", item.DeviceBack },
                    {"DeviceWent", item.DeviceWent },
                    {"Distination", item.Distination },
                    {"Duration", item.Duration },
                    {"Emp_No", item.Emp_No},
                    {"EndDate",item.EndDate.HasValue?item.EndDate.Value.ToPersian().ToString("yyyy/MM/dd",DateFormatHelpers.FormatsCultureInfo).ToCurrentCultureNumber():""},
                    {"EndTime", item.EndTime.ToTimeFormat()},
                    {"EZReasonId", item.EZReasonId },
                    {"FullName", item.FullName },
                    {"IsDay", item.IsDay },
                    {"IsFinalApproved", item.IsFinalApproved },
                    {"IsFinalApprovedStr", item.IsFinalApproved.HasValue?item.IsFinalApproved.Value?Resources.AcceptRequest:Resources.RejectRequest:Resources.Pending},
                    {"IsFirstTimeShift", item.IsFirstTimeShift },
                    {"LocationStatus", item.LocationStatus.HasValue?item.LocationStatus.Value?Resources.Supplied:Resources.NotSupplied:"" },
                    {"MissionTamin", item.MissionTamin },
                    {"MissionTools", item.MissionTools },
                    {"ParallelApproveEmpNo", item.ParallelApproveEmpNo },
                    {"ParallelSectionEmpNo", item.ParallelSectionEmpNo },
                    {"RequestId", item.RequestId },
                    {"Source", item.Source },
                    {"SpecialKartabl", item.SpecialKartabl },
                    {"StartDate",item.StartDate.ToPersian().ToString("yyyy/MM/dd",DateFormatHelpers.FormatsCultureInfo).ToCurrentCultureNumber()},
                    {"StartTime", item.StartTime.ToTimeFormat()},
                    {"SubstituteEmpNo", item.SubstituteEmpNo},
                    {"TakerEmpNo", item.TakerEmpNo },
                    {"SectionTitle", item.Section },
                    {"Position",item.Postion },
                    {"TransferCost", item.TransferCost },
                    {"Content", request.content },
                    {"Title", request.title },
                    {"RequestType", request.RequestType },
                    {"ManagerName", item.ManagerName},
                    {"MamCutr1Label",paramFile.WF_MamCntrTitle1},
                    {"MamCutr2Label",paramFile.WF_MamCntrTitle2},
                    {"MamCntr1",item.MamCntr1??0},
                    {"MamCntr2",item.MamCntr2??0},
                    {"SubmittedDate",item.SubmittedDate.HasValue?item.SubmittedDate.Value.ToPersian().ToString("yyyy/MM/dd",DateFormatHelpers.FormatsCultureInfo).ToCurrentCultureNumber():""},
                    {"ManagerSignature",((listEmp2 != null && listEmp2.Count > 0)&& (listEmp2.FirstOrDefault().WF_SignatureImg != null))? Convert.ToBase64String(listEmp2.FirstOrDefault().WF_SignatureImg):""},
                    {"employeeSignature",((listEmp != null && listEmp.Count > 0)&& (listEmp.FirstOrDefault().WF_SignatureImg != null))? Convert.ToBase64String(listEmp.FirstOrDefault().WF_SignatureImg):""}


                };



                return Json(new { success, data}, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }


        [AuthorizeUser, AjaxOnly, HttpGet]
        public async Task<JsonResult> GetFlowByRequestId(int RequestId)
        {
            var success = false;

            try
            {
                var items = await workflowWcfService.GetFlowByRequestIdAsync(RequestId);

                success = true;
                return Json(new { success, items }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }


        [AuthorizeUser(Permissions = new[] { 2011 })
        , AjaxOnly, HttpPost]

        public async Task<JsonResult> SaveReview(DtoMobileReviewForSave model)
        {
            var success = false;

            try
            {
                var item = await workflowWcfService.SaveReviewAsync(model);
                success = true;
                return Json(new { MobileReviewModel = item, success }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }


        [AuthorizeUser, AjaxOnly, HttpGet]

        public async Task<JsonResult> GetMonthlyTradodList(int EmpNo, string date)
        {
            var success = false;

            try
            {
                var persianDate = ExtensionMethods.GetDateTime(date != null?date.ToSystemCultureNumber():"");
                var items = await workflowWcfService.GetDaultyTradodForMonthAsyn(EmpNo, persianDate.Value.ToInt(PersianDateTimeDisplayType.YearMonth));

                Dictionary<object, object> data = new Dictionary<object, object>();
                data.Add("A01", items.Item1);
                data.Add("A02", items.Item2);

                success = true;
                return Json(new { data, success }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }

        public async Task<StatisticChartRequestViewModel> FillChartGridView(string PSD = null, string PED = null, int CHC = 0, int MonthlyYearly = 0, int fromYear = 0, int toYear = 0, int fromMonth = 0, int toMonth = 0)
        {
            StatisticChartRequestViewModel model = new StatisticChartRequestViewModel();

            if (PSD != null && PED != null)
            {
                model.PSD = PSD.SpliteYear(DateTimePickerSplit.FullDate);
                model.PED = PED.SpliteYear(DateTimePickerSplit.FullDate);
            }
            else if (fromYear > 0 && toYear > 0 && PSD == null && PED == null)
            {
                if (MonthlyYearly == 1)//monthly
                {
                    string fromM, toM;
                    fromM = fromMonth < 10 ? "0" + fromMonth.ToString() : fromMonth.ToString();
                    toM = toMonth < 10 ? "0" + toMonth.ToString() : toMonth.ToString();
                    model.PSD = fromYear + "/" + fromM + "/01";
                    int endOfMonth = 0;
                    if (toMonth < 7)
                        endOfMonth = 31;
                    else if (toMonth < 12)
                        endOfMonth = 30;
                    else if (toMonth == 12)// esfand --->>> 29 or 30 days
                    {
                        if (new PersianDateTime(toYear, toMonth, 1).IsLeapYear)
                            endOfMonth = 30;
                        else
                            endOfMonth = 29;
                    }

                    model.PED = toYear + "/" + toM + "/" + endOfMonth;
                }
                if (MonthlyYearly == 2)//yearly
                {
                    model.PSD = fromYear + "/01/01";
                    model.PED = toYear + "/12/30";
                }
            }
            else
            {
                model.PSD = null;
                model.PED = null;
            }
            model.ChartTypeCode = CHC;

            DtoParamFile dtoFile = CachedParams.GetClientDefnitions();
            var clientId = dtoFile.ClientId;

            model.StatisticsForms = await GetCachedFormCategoryAsync(clientId);

            return model;
        }

        [AuthorizeUser]
        public async Task<ActionResult> StatisticsRequestChart(string PSD = null, string PED = null, int CHC = 1)
        {

            var items = await FillChartGridView(PSD, PED, CHC);

            return View(items);
        }

        [AjaxOnly, HttpPost, AuthorizeUser]

        public async Task<JsonResult> GetChartGridViewData(int page, string searchCriteria, string sortingCriteria)
            {
            var success = false;

            try
            {
                var dtoSearchCriteria = !string.IsNullOrEmpty(searchCriteria)
                                ? searchCriteria.DecodeFromBase64String<DtoSearchCriteria>()
                                : new DtoSearchCriteria();

                dtoSearchCriteria.UserCulture = UserCulture;

                #region Validate Submitted Date
                if (dtoSearchCriteria.PSD == null || dtoSearchCriteria.PED == null)
                    throw new BusinessException("لطفا تاریخ ثبت فرم شروع و پایان را تعیین کنید.");
                #endregion
                Tuple<List<DtoChartCounts>> result = await workflowWcfService.GetChartCounterAsync(dtoSearchCriteria);

                success = true;
                return Json(new { success, chartList = result.Item1 }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }

    }
}
