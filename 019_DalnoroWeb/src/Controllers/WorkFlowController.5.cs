using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Models.WorkFlow;
using System.IO;
using Dalnoro.Web.Properties;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using MD.PersianDateTime;
using Dalnoro.Common;
using OutputCacheAttribute = System.Web.Mvc.OutputCacheAttribute;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Methods

        #region Requests Archive
        [AuthorizeUser(Permissions = new int[] { 201325 })]
        public async Task<ActionResult> RequestsArchive()
        {
            return await Task.Run(() =>
            {
                return View();
            });
        }

        //Get all workflow requests for dashboard .
        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { 2011 })]
        [AjaxOnly]
        public async Task<JsonResult> GetRequestsArchiveGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            return await Task.Run(() =>
            {
                #region Code

                NewGridTransferHolder holder = NewGridTransferHolder.RetrieveTransferHolder(searchCriteria, sortingCriteria);

                string _sortColum = holder.SortingCriteria;
                bool _ascending = holder.SortingCriteria.Split('¤')[1] == "1";

                DtoWorkFlowArchive dtoWorkFlowArchive =
                    workflowWcfService.AdvanceSearchRequestsArchive(null, null, null,
                        null, DateTime.Now.Empty(), DateTime.Now.Empty(),
                        DateTime.Now.Empty(),
                        DateTime.Now.Empty(), null, null, true,
                        true, null, 2, null,
                        page * CommonConsts.PersianGridDefaultPageSize - (CommonConsts.PersianGridDefaultPageSize - 1),
                        2000, false);
                dtoWorkFlowArchive.Ready.ForEach(b => b.Description = String.Format(Resources.TmpRequestFormat, b.NameFamily, b.Duration, null, b.Description));
                DtoGridAdvanceSearchResult dtoGridAdvanceSearchResult = new DtoGridAdvanceSearchResult
                {
                    Pager = dtoWorkFlowArchive.Pager,
                    SearchResult = ConvertDto.ConvertWorkflowRequestsToRequestsArchivePerson(dtoWorkFlowArchive.Ready,
                        (holder.PersianGridStatus == PersianGridStatusType.GridSort) ||
                        (holder.PersianGridStatus == PersianGridStatusType.GridChangePage)
                        || (holder.PersianGridStatus == PersianGridStatusType.GridNonSearch),
                        ref _sortColum, ref _ascending)
                };
                JsonPersianGridAdvanceSearchResult result = new JsonPersianGridAdvanceSearchResult
                {
                    TransferData = holder,
                    GridViewColumnsStyle = new List<PersianGridViewColumnStyle>(),
                    GridViewData = dtoGridAdvanceSearchResult
                };

                return Json(result);

                #endregion
            });

        }

        #endregion

        [AuthorizeUser]
        public ActionResult VehicleTypes()
        {
            List<DtoVehicleType> dto = workflowWcfService.VehicleTypeGetList();
            return View(dto);
        }
        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public ActionResult InsertVehicleType(DtoVehicleType dto)
        {
            try
            {
                var result = workflowWcfService.VehicleTypeAdd(dto);
                return Json(result);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser]
        public ActionResult VehicleTypeUpdate(DtoVehicleType dto)
        {
            var result = workflowWcfService.VehicleTypeUpdate(dto);
            return Json(result);
        }
        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public ActionResult VehicleTypeDelete(int dto)
        {
            try
            {
                var result = workflowWcfService.VehicleTypeDelete(dto);
                return Json(result);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        #region EzReason
        [AuthorizeUser]
        public ActionResult EzReasons()
        {
            ServicePredicateBuilder<DtoEzReason> criteria = new ServicePredicateBuilder<DtoEzReason>
            {
                Criteria = Criteria<DtoEzReason>.True()
            };

            List<DtoEzReason> dto = workflowWcfService.EzReasonGetList(criteria);
            return View(dto);
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser]
        public ActionResult EzReasonAdd(DtoEzReason dto)
        {
            try
            {
                var result = workflowWcfService.EzReasonAdd(dto);
                return Json(result);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        [AuthorizeUser]
        [HttpPost]
        [AjaxOnly]
        public ActionResult EzReasonEdit(DtoEzReason dto)
        {
            var result = workflowWcfService.EzReasonEdit(dto);
            return Json(result);
        }
        [AjaxOnly]
        [AuthorizeUser]
        [HttpPost]
        public ActionResult EzReasonDelete(int dto)
        {
            try
            {
                workflowWcfService.EzReasonDelete(dto);
                return Json(true);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }


        #endregion

        #region Permissions For Mobile

        private async Task SavePermissionsAsync(SetPermissionViewModel model)
        {
            var data = await workflowWcfService.WorkflowPermissionGetAllAsync().ConfigureAwait(false);

            model.HasPermissionList = data;
            List<DtoMobileWfCardNumber> tmp1 = workflowWcfService.CardNumbersGetListForTrafficDataControl();
            var temp = new List<DtoMobileWfCardType>();
            foreach (var item in tmp1)
            {
                temp.Add(new DtoMobileWfCardType { GroupId = item.Id, GroupName = item.Title, WfCardNumber = item });
            }
            model.Permissions = temp;
        }

        [AuthorizeUser]
        public ActionResult SetPermission()
        {
            SetPermissionViewModel model = new SetPermissionViewModel { Permissions = new List<DtoMobileWfCardType>() };
            var task = SavePermissionsAsync(model);

            return View(model);
        }
        #endregion

        #region Param file
        public async Task<ActionResult> WorkflowParamfile(int y = 0, int m = 0)
        {
            int year = DateTime.Now.PersianDateTime().Year;
            int month = DateTime.Now.PersianDateTime().Month;
            JobSchedule strtimes = null;
            #region JALDETRO DLG MON
            if (LocalSetting.MachineIdConventer(deviceId, false))
            {
                while (m == 0)
                {
                    switch (month)
                    {
                        case 1:
                            if (DateTime.Now.PersianDateTime().Day > 5)
                                month++;
                            else
                                m = month + 11;
                            break;
                        case 12:
                            if (DateTime.Now.PersianDateTime().Day > 21)
                                m = 1;
                            else
                                m = month;
                            break;
                        default:
                            if (DateTime.Now.PersianDateTime().Day > 21)
                                month++;
                            else
                                m = month;
                            break;
                    }
                }
                var nstrtimestemp = "";
                ServicePredicateBuilder<DtoWorkflowCurrentDate> criteria
                          = new ServicePredicateBuilder<DtoWorkflowCurrentDate>
                          {
                              Criteria = Criteria<DtoWorkflowCurrentDate>.True().
                                  And(s => s.DayInMonth == 0).
                                  And(s => s.Mounth == 1).
                                  And(s => s.Year == 1394)
                          };
                var jobschedule = workflowWcfService.JobScheduleGetList(criteria);
                #region OutPut
                var Month = m;
                var Year = DateTime.Now.PersianDateTime().MonthInt < m ? year : year + 1;
                var dayselectionlist = new List<PersianDateTime>();
                if (jobschedule != null && jobschedule.Any())
                {
                    var noneWorkday = jobschedule.FirstOrDefault();//یک شی نمونه برای هر رکوردی
                    var counter = new PersianDateTime(Year, m == 12 ? 1 : Month + 1, 1).DayOfMonth();
                    for (int i = 1; i <= counter; i++)
                    {
                        var day = new PersianDateTime(Year, Month, i).DayOfWeek.ConvertDayOfWeekToPersianWeekDay();
                        if (!noneWorkday.Saturday)
                            if (day == DayOfWeek.شنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Sunday)
                            if (day == DayOfWeek.یکشنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Monday)
                            if (day == DayOfWeek.دوشنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Tuseday)
                            if (day == DayOfWeek.سه_شنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Wednesday)
                            if (day == DayOfWeek.چهارشنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Thursday)
                            if (day == DayOfWeek.پنج_شنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Friday)
                            if (day == DayOfWeek.جمعه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                    }
                }
                #endregion
                string postdata = "select=" +
        dayselectionlist.Select(d => (Year - 1) + "/" + new PersianDateTime(Year, m, d.Day).MonthInt + "/" + new PersianDateTime(Year, m, d.Day).Day)
        .Aggregate((current, next) => current + "¤" + next);
                try
                {
                    string address = System.Configuration.ConfigurationSettings.AppSettings["Test"] == "true" ?
                        @"http://203.0.113.3/test/checkin-checkout-starttimes.php" : @"http://www.customer.example/trafic2/checkin-checkout-starttimes.php";
                    using (HttpClient httpClient = new HttpClient())
                    {

                        HttpContent content = new StringContent(postdata, Encoding.UTF8, "application/x-www-form-urlencoded");
                        var response = await httpClient.PostAsync(address, content).ConfigureAwait(false);
                        nstrtimestemp = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                    strtimes = JsonHelper.DeserializeObject<JobSchedule>(nstrtimestemp);
                }
                catch (Exception e)
                {
                    return Content(Resources.PageCents_Cant_getting_information_from_webservice);
                }
                Session["JALDETRO"] = strtimes;
                return View(new ParamFileViewModel()
                {
                    Message = "",
                    Type = PublicEnums.MessageType.None,
                    Year = year,
                    Month = month
                });
            };
            #endregion
            return null;
        }


        [HttpPost]
        public async Task<ActionResult> WorkflowParamfile(ParamFileViewModel model)
        {
            int empNo = await WebHelper.GetEmployeeFromSessionFirstCurrentUsernameAsync();

            decimal mcEmpNo;

            if (!Decimal.TryParse(empNo.ToString(), out mcEmpNo))
            {
                ModelState.AddModelError("", Resources.PageCents_EmployeeNotFoundInMcFile);
                return View(model);
            }
            DtoTrafficDataInfo trafficDataInfo = _dalnoroWCFService.TrafficDataGetEmpDayInfo(mcEmpNo, PublicMethods.Empty());
            #region JALDETRO DLG MON

            if (LocalSetting.MachineIdConventer(deviceId, false))
            {
                var tmpFile = Path.GetTempFileName() + ".xlsx";

                try
                {

                    var xlsfile = System.IO.File.OpenWrite(tmpFile);
                    var postvalue = new Dictionary<string, string>()
                                        {
                                          { "Username",User.Identity.Name.Split('\\')[1]},
                                          { "hours",model.Hour},
                                          { "presenceminute",model.NubmerOfAllPresenceMinute},
                                          { "comingdate",(int.Parse(model.Year.ToString())-1)
                                                          +"/"+
                                                        model.Month+
                                                        "/"+
                                                        model.Day},
                                          { "createdate",((int.Parse(model.CreationDateYear.ToString())-1)
                                                          +"/"+
                                                        model.CreationDateMonth+
                                                        "/"+
                                                        model.CreationDateDay)},
                                          { "holycard",(bool)Session["HolyCard"]?"1":"0"},
                                          { "true_holycard",(bool)Session["OwnHolyCard"]?"1":"0"},
                                          { "needleave",(bool)Session["MedicalLeave"]?"1":"0"},
                                          { "FirstMandatoryLeaveHours",(Session["FirstMandatoryLeave"].ToString())},
                                          { "rowNumber",(Session["RowNumber"]).ToString()},
                                          { "Timespendoutsidetheworkplace",(Session["TimeSpendOutsideTheWorkPlace"]).ToString()},
                                          { "MorningPermitHour","0"},//محاسبه قبلا صورت گرفته در سمت کلاینت با کدمون
                                          { "EveningPermitHour","0"}//محاسبه قبلا صورت گرفته در سمت کلاینت با کدمون
                                        };
                    var plainTextBytes = Encoding.UTF8.GetBytes(JsonHelper.SerializeObject(postvalue));
                    var base64Data = Convert.ToBase64String(plainTextBytes);

                    string address = System.Configuration.ConfigurationSettings.AppSettings["Test"] == "true" ?
                       @"http://203.0.113.3/test/checkin-checkout-download-extert.php?data=" + base64Data.ToUrlEncodedURL() :
                       @"http://www.customer.example/trafic2/checkin-checkout-download-extert.php?data=" + base64Data.ToUrlEncodedURL();
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.Timeout = new TimeSpan(0, 0, 0, 600000);
                        var response = await httpClient.GetAsync(address);
                        using (var streamToReadFrom = await response.Content.ReadAsStreamAsync())
                        {
                            await streamToReadFrom.CopyToAsync(xlsfile);
                        }
                    }
                    xlsfile.Close();
                    Session.Remove("HolyCard");
                    Session.Remove("OwnHolyCard");
                    Session.Remove("MedicalLeave");
                    Session.Remove("FirstMandatoryLeave");
                    Session.Remove("RowNumber");
                    Session.Remove("EmployeeNo");
                    Session.Remove("EmployeeName");
                    Session.Remove("TimeSpendOutsideTheWorkPlace");
                }
                catch (Exception e)
                {
                    return Content(Resources.PageCents_Webservice_is_busy + e.Message);
                }

                bool ajaxRequest = Request.IsAjaxRequest();
                if (ajaxRequest == false)
                {
                    return File(GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.txt", "text/plain", "Param.txt");
                }
                else
                {
                    string _filename = "Param";
                    string _extention = "txt";
                    string videopath = GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.txt";

                    _filename = _filename.Replace(",", "_").Replace(" ", "_");

                    string tdisposition = "attachment; filename=\"" + _filename + "." + _extention + "\"";

                    try
                    {
                        Response.Buffer = false;
                        Response.Clear();

                        var tmps = System.IO.File.ReadAllBytes(videopath);
                        string base64data = Convert.ToBase64String(tmps);

                        ParamListViewData data = new ParamListViewData
                        {
                            Success = true,
                            MyView = "~/Views/WorkFlow/ParamFile.cshtml",
                            Base64Url = base64data,
                            DispositionHeader = tdisposition,
                            ProperMimeType = "text/plain"
                        };

                        return Json(data);
                    }
                    catch (Exception ex)
                    {
                        Response.ClearHeaders();
                        return Json(Newtonsoft.Json.JsonConvert.SerializeObject(ex));
                    }
                }
            };

            #endregion

            #region JALDETRO DLG ESF
            if (LocalSetting.MachineIdConventer(deviceId, true))
            {
                var tmpFile = Path.GetTempFileName() + ".xlsx";


                try
                {
                    if (trafficDataInfo == null) return null;

                    ServicePredicateBuilder<DtoWorkflowCurrentDate> criteria
                               = new ServicePredicateBuilder<DtoWorkflowCurrentDate>
                               {
                                   Criteria = Criteria<DtoWorkflowCurrentDate>.True().
                                       And(s => s.DayInMonth == 0).
                                       And(s => s.Mounth == 1).
                                       And(s => s.Year == 1394)
                               };
                    var jobschedule = workflowWcfService.JobScheduleGetList(criteria);

                    int year = DateTime.Now.PersianDateTime().Year;
                    int month = DateTime.Now.PersianDateTime().Month;
                    int m = model.Month;


                    #region OutPut
                    var Month = m;
                    var Year = DateTime.Now.PersianDateTime().MonthInt < m ? year : year + 1;
                    var dayselectionlist = new List<PersianDateTime>();
                    if (jobschedule != null && jobschedule.Any())
                    {
                        var noneWorkday = jobschedule.FirstOrDefault();//یک شی نمونه برای هر رکوردی
                        var counter = new PersianDateTime(Year, (m == 12 ? 0 : Month) + 1, 1).DayOfMonth();
                        for (int i = 1; i <= counter; i++)
                        {
                            var day = new PersianDateTime(Year, Month, i).DayOfWeek.ConvertDayOfWeekToPersianWeekDay();
                            if (!noneWorkday.Saturday)
                                if (day == DayOfWeek.شنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Sunday)
                                if (day == DayOfWeek.یکشنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Monday)
                                if (day == DayOfWeek.دوشنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Tuseday)
                                if (day == DayOfWeek.سه_شنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Wednesday)
                                if (day == DayOfWeek.چهارشنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Thursday)
                                if (day == DayOfWeek.پنج_شنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Friday)
                                if (day == DayOfWeek.جمعه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                        }
                    }
                    #endregion
                    string postdata = "empno=" + mcEmpNo +
            "&workhours=" + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayDuration.ToTimeSpan()) +
            "&begintime=" + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.BeginTime.ToTimeSpan()) +
            "&endtime=" + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.EndTime.ToTimeSpan()) +
            "&neededleave=" + (((Resources.CultureInfo.IsPersian()) ? model.NeededLeave : model.NeededLeave.Translate()) == "1" ? "True" : "False") +
            "&firstleave=" + (int.Parse(model.FirstMandatoryLeave) - 1).ToString() + "&rowindex=" + model.RowNumber +
            "&absenthours=" + model.Hour + "&presenceHour=" + model.NubmerOfAllPresenceMinute +
            "&comingdate=" + (year - 1) + "/" + model.Month + "/" + model.Day +
            "&createdate=" + (model.CreationDateYear - 1) + "/" + model.CreationDateMonth + "/" + model.CreationDateDay +
            "&holycard=" + ((bool)Session["HolyCard"] ? "1" : "0") +
            "&true_holycard=" + ((bool)Session["OwnHolyCard"] ? "1" : "0") +
            "&foward=" + ((LocalSetting.EmployeePositionGetActiveIdDescription(trafficDataInfo.EmployeeInfo.EmployeeNo) == "?????") ? "1" : "0") +
            (Session["JALDETRO"] != null ?
            "&yearbeginning=" + ((JobSchedule)Session["JALDETRO"]).CurrentYear + "&monthbeginning=" + ((JobSchedule)Session["JALDETRO"]).CurrentMonth + "&daybeginning=" + ((JobSchedule)Session["JALDETRO"]).CurrentDay + "&holidayshourbeginning=" + ((JobSchedule)Session["JALDETRO"]).HolidaysHours + "&friday=" + (Year - 1) + "/" + m + "/" + dayselectionlist.FirstOrDefault(d => d.WeekOfYear == dayselectionlist[0].WeekOfYear).Day
                : "");
                    try
                    {
                        string address = System.Configuration.ConfigurationSettings.AppSettings["Test"] == "true" ?
                           @"http://203.0.113.51/checkin_checkout_business/webservice/WebService-forExtentBusinesses.php?" + postdata :
                           @"http://203.0.113.99:90/checkin_checkout_business/webservice/WebService-forExtentBusinesses.php?" + postdata;

                        using (HttpClient httpClient = new HttpClient())
                        {
                            httpClient.Timeout = new TimeSpan(0, 0, 0, 600000);
                            var response = await httpClient.GetAsync(address);
                            var xlsfile = System.IO.File.OpenWrite(tmpFile);
                            using (var streamToReadFrom = await response.Content.ReadAsStreamAsync())
                            {
                                await streamToReadFrom.CopyToAsync(xlsfile);
                            }
                            xlsfile.Close();
                        }

                        Session.Remove("HolyCard");
                        Session.Remove("OwnHolyCard");
                        Session.Remove("MedicalLeave");
                        Session.Remove("FirstMandatoryLeave");
                        Session.Remove("RowNumber");
                        Session.Remove("EmployeeNo");
                        Session.Remove("EmployeeName");
                    }
                    catch (Exception e)
                    {
                        ModelState.AddModelError("", Resources.PageCents_Webservice_is_busy + e.Message);
                        return View(model);
                    }

                    bool ajaxRequest = Request.IsAjaxRequest();
                    if (ajaxRequest == false)
                    {
                        return File(GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "JALDETRO.xlsx");
                    }
                    else
                    {
                        string _filename = "JALDETRO";
                        string _extention = "xlsx";
                        string videopath = GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.xlsx";

                        _filename = _filename.Replace(",", "_").Replace(" ", "_");

                        string tdisposition = "attachment; filename=\"" + _filename + "." + _extention + "\"";

                        try
                        {
                            Response.Buffer = false;
                            Response.Clear();

                            var tmps = System.IO.File.ReadAllBytes(tmpFile);
                            string base64data = Convert.ToBase64String(tmps);

                            ParamListViewData data = new ParamListViewData
                            {
                                Success = true,
                                MyView = "~/Views/WorkFlow/ParamFile.cshtml",
                                Base64Url = base64data,
                                DispositionHeader = tdisposition,
                                ProperMimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"

                            };

                            return Json(data);
                        }
                        catch (Exception ex)
                        {
                            Response.ClearHeaders();
                            return Json(Newtonsoft.Json.JsonConvert.SerializeObject(ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    return Content(Resources.PageCents_Can_not_download);
                }
            };

            #endregion

            return View(model);
        }

        #endregion

        #region CheckEmployee



        [HttpPost]
        public async Task<ActionResult> CheckEmployee(string input)
        {
            try
            {
                await Task.Yield();
                decimal feedbackinputEmployeID;
                bool convSuccess = Decimal.TryParse(input, out feedbackinputEmployeID);
                if (!convSuccess)
                {
                    ModelState.AddModelError("validationError", Resources.PageCents_AttendenceNumberError);
                    return Json(GetModelStateErrors(ModelState));
                }

                DtoTrafficDataInfo trafficDataInfo;
                try
                {
                    trafficDataInfo = _dalnoroWCFService.TrafficDataGetEmpDayInfo(feedbackinputEmployeID, PublicMethods.Empty());
                    if (trafficDataInfo == null)
                    {
                        ModelState.AddModelError("validationError", Resources.PageCents_EmployeeNotFoundInMcFile);
                        return Json(GetModelStateErrors(ModelState));
                    }
                }
                catch (Exception ex)
                {
                    ModelState.AddModelError("validationError", Resources.PageCents_EmployeeNotFoundInMcFile);
                    return Json(GetModelStateErrors(ModelState));
                }

                //holyCard Parameters
                Session["HolyCard"] = false;
                Session["OwnHolyCard"] = false;
                Session["MedicalLeave"] = trafficDataInfo.Behavior == OperationalBehavior.ContractorOperatingPersonel;
                Session["FirstMandatoryLeave"] = "9";
                Session["EmployeeNo"] = feedbackinputEmployeID;
                Session["EmployeeName"] = trafficDataInfo.EmployeeInfo.Fullname3;
                return Json(new
                {
                    EmployeeInfo = trafficDataInfo.EmployeeInfo.Fullname3,
                    NeededLeave = trafficDataInfo.EmployeeInfo.Behavior == OperationalBehavior.ContractorOperatingPersonel ? "True" : "False",
                    FirstMandatoryLeave = 9,
                    WorkTimeDescription = LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.BeginTime.ToTimeSpan()) + Resources.WorkflowDalnoroRequest_Lbl_To + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.EndTime.ToTimeSpan()),
                    WorkingDurationTime = LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayDuration.ToTimeSpan()),
                    WarringMessage = ""
                }, "application/json", JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                return Content(Resources.PageCents_Webservice_is_busy + e.Message);
            }



        }
        #endregion
        #endregion
    }
}
