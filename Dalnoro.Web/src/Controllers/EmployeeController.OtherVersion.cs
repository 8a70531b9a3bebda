using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Xml.Linq;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the rest of EmployeeController.cs is another version's: its actions ask for
    // that version's client operations (GetMdsWorkflowFormData, GetPeriods, GetEmployeeByNo, UpdateAllSection2/3,
    // GuardMDSData, PartMdsDataTriger...), view-model members (EmployeeViewModel.CurSample/EmployeeFace,
    // EmployeeAuthenticationMethodViewModel.Employee) and helpers (SessionHandler, CurrentUserProfile, Periods,
    // ProductDFAP, PenErrorType, WcfCommandSend) that no part holds. The fields and constructor stay in
    // EmployeeController.cs; the other pieces build on them. GetFloatingTypeDefaultItemList, moved
    // unchanged from EmployeeController.FloatingQueries.cs, lists floating types through an EmployeeService member
    // (GetEmployeeFloatingTypeList) over a client operation 003 does not hold.
    public partial class EmployeeController
    {
        #region Employee

        private static EmployeeModel CreateDefaultEmployeeModel()
        {
            // New employees get an end date 30 years ahead on the Persian calendar. It is kept as
            // both a display string and an int, and the two must stay in step.
            var now = PersianDateTime.Now.AddYears(30);
            var model = new EmployeeModel()
                            {
                                Is_Uniq = 1,
                                Kasr_EsthType = -1,
                                FloatingType = 0,
                                Peldavia_Prsnt = false,
                                InformWay = 0,
                                Janbaz_E_T = -1,
                                EndDate = now.ToShortDateString(),
                                End_Date = now.ToShortDateInt(),
                                Section = new SectionModel()
                            };
            // Every null string property is turned into an empty one, so the views and the JSON
            // never carry null text.
            ReflectionHelper.ConvertAllNullStringToEmpty(model);

            return model;
        }

        /// <summary>
        /// GET: /Employee/
        /// </summary>
        /// <param name="id">Sect_No</param>
        /// <param name="st">St_No</param>
        /// <returns></returns>
        [AuthorizeUserAttribute(Permissions = new[] { 1111 })]
        public async Task<ActionResult> Index(int id = 0, int st = 0, bool n = false)
        {
            var model = new EmployeeViewModel();
            var senario = workflowWcfService.GetMdsWorkflowFormData("Enter_Employee");
            var product = productService.GetProducts().FirstOrDefault();
            Periods periods = null;
            // ServiceType 1 loads periods by user only. Any other service type is the supervisor
            // path, tied to the current profile's section.
            if (SessionHandler.CurrentUserData.ServiceType == 1)
            {
                periods = monthSpecService.GetPeriods(CurrentUserProfile.UserNo);
                // BOF means the user has no periods. An empty Periods model is rendered and
                // nothing more is loaded.
                if (periods.BOF)
                {
                    return View(new Periods());
                }

                if (st != 0)
                {
                    model = (await GetEmployee(id, st)).Data as EmployeeViewModel;
                }
                else
                {
                    if (n)
                    {
                        model.Employee = CreateDefaultEmployeeModel();
                        await SaveEmployeeAsync(model);
                        return View("IndexNew", model);
                    }
                    model = (await GetEmployeeHistory(id)).Data as EmployeeViewModel;
                }

            }
            else
            {
                if (product != null)
                {
                    ViewBag.DFAPType = product.DFAP_Type == 1;
                    ViewBag.ProgType = product.Prog_Type == 0 ? "ETS_S" : "ETS_P";
                    //فقط در نسخه امنیتی محصول صنعتی بررسی شود که 
                    //در صورتی که تعریف کارت در مورد سرگروههای نگهبانی نباشد فرم با استاتوس پایان برود
                    if ((product.DFAP_Type == (short)ProductDFAP.Full || product.DFAP_Type == (short)ProductDFAP.Industrial) && product.Prog_Type == (short)ProductType.Security)
                    {
                        // Guards is set only when AllStepsToDo is not empty. Step 24 in the
                        // comma-separated list means guard-group card definition is part of the
                        // workflow.
                        if (!string.IsNullOrEmpty(senario.AllStepsToDo))
                        {
                            var todo = senario.AllStepsToDo.Split(',');
                            if (todo.Contains("24"))
                            {
                                ViewBag.Guards = 0;
                            }
                            else
                            {
                                ViewBag.Guards = 1;
                            }
                        }
                    }
                }

                if (CurrentUserProfile == null)
                    return RedirectToAction("SelectedProj", "Portal");

                periods = monthSpecService.GetPeriodsForSupervisor(CurrentUserProfile.UserNo,
                    SessionHandler.CurrentUserData.CurrentProfileData.Section_No);
                if (periods.EOF)
                {
                    ViewBag.noSection = 1;
                    return View(new Periods());
                }

                if (st != 0)
                {
                    model = (await GetEmployee(id, st)).Data as EmployeeViewModel;
                }
                else
                {
                    if (n)
                    {
                        // New supervisor records start with only the profile's section set. The
                        // other defaults of CreateDefaultEmployeeModel are not applied in this
                        // path.
                        model.Employee = new EmployeeModel
                                             {
                                                 Section = new SectionModel
                                                               {
                                                                   Sect_No =  SessionHandler.CurrentUserData.CurrentProfileData.Section_No
                                                               }
                                             };
                        await SaveEmployeeAsync(model);
                        return View("IndexNew" , model);
                    }

                    model = (await GetEmployeeHistory(id)).Data as EmployeeViewModel;
                }

            }

            // The loaded periods are kept in the session for later requests.
            SessionHandler.PeriodsData = periods;
            model.ChangeablePeriodDataPage = periods.BOD;

            if (product != null)
            {
                ViewBag.Kasr = product.Kasr;
                ViewBag.Isar = product.Isar;
                ViewBag.Has_Career_Step = product.Has_Career_Step;
                ViewBag.WorkFlow = product.Has_Work_Flow;
            }

            return View(model);
        }

        /// <summary>
        /// Must Run with connection RetMessage Service
        /// </summary>
        /// -- GET: /Employee/
        /// <param name="model"></param>
        /// <returns>id=employee_No & no=Employee.No</returns>	
        [AjaxOnly]
        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new[] { 1111 }, NeedAjaxWrittenPermission = true)]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Index(EmployeeViewModel model)
        {
            // sectNo comes from the posted section. It is read before the supervisor branch
            // overwrites model.Employee.Section.
            int sectNo = model.Employee.Section.Sect_No;
            var product = productService.GetProducts().FirstOrDefault();
            shareComp compResult;
            // Form 1 must be open to this user before anything is saved. Errno picks the message,
            // and any unlisted code is reported as authorization denied.
            if (!workflowWcfService.CheckFormStatus(1, out compResult))
            {
                switch (compResult.Errno)
                {
                    case 2:
                        AjaxMessageNotifications.AddErrorMessage(Err.E_NO_TIME_LIMITED);
                        break;
                    case 3:
                        AjaxMessageNotifications.AddErrorMessage(Err.E_NO_ACCESS_ACTIONS);
                        break;
                    case 4:
                        AjaxMessageNotifications.AddErrorMessage(Err.E_NOT_POSSIBLE_ACTION);
                        break;
                    default:
                        AjaxMessageNotifications.AddErrorMessage(Err.E_AUTORIZATION_DENIED);
                        break;
                }
                return Json(0);
            }

            // A section with no devices only adds a warning message. The save still goes ahead.
            if (deviceService.GetAllDevice(sectNo).ToList().Count == 0 && product != null && product.Has_Device == 1)
                AjaxMessageNotifications.AddErrorMessage(string.Format(Err.E_HAS_NO_DEVICE, "جدید"));


            // For non-unique employees with an empty code, the next section number is filled in,
            // but only when setting 1167 parses to a non-zero value. If it cannot be parsed, it
            // counts as 0 and nothing is filled in.
            if (model.Employee.Is_Uniq == 0)
            {
                int isEmpNoEnable;
                int.TryParse(Dalnoro.Common.AppMessagePublisher.QueryString("1167", string.Empty), out isEmpNoEnable);
                if (string.IsNullOrWhiteSpace(model.Employee.Code) && isEmpNoEnable != 0)
                {
                    string NextNewEmpNo = await sectionService.GetNextSectEmpNo(sectNo);
                    model.Employee.Code = NextNewEmpNo;
                }
            }

            if (SessionHandler.CurrentUserData.ServiceType == 1)
            {
                var bgwEmployeeAndHeaderImage = MDS.BackgroundEngine.Create(() =>
                {
                    var employeemodel = mapper.Map<EmployeeModel, DtoEmployee>(model.Employee);
                    employeemodel.CustomProperties = ViewState;
                    // The first workflow save uses Guid.Empty and the current AppId. Its
                    // IsSaveNeeded flag decides whether the employee is actually created now.
                    var result = workflowWcfService.SaveMdsDataFormEmp(Guid.Empty, employeemodel, null, SessionHandler.CurrentUserData.AppId);

                    if (result.IsSaveNeeded)
                    {
                        var employeeResult = employeeClient.CreateEmployee(model.Employee);

                        if (employeeResult.ErrorMessages.Count != 0)
                        {
                            result.RetResult = employeeResult.RetResult;
                            result.ErrorMessages = employeeResult.ErrorMessages;
                        }
                    }

                    // The same finalization rule applies in this branch: a second workflow save
                    // with state 4 goes to the employee's Id, and that Id becomes the result.
                    if (result.IsSaveNeeded && result.ErrorMessages.Count == 0)
                    {
                        workflowWcfService.SaveMdsDataFormEmp(Guid.Parse(model.Employee.Id), employeemodel, null, 4);

                        result.RetResult.Result = model.Employee.Id;
                    }
                    return result;
                });

                var saveResult = await bgwEmployeeAndHeaderImage.RunDoWork();
                return Json(saveResult);
            }
            else
            {
                // The supervisor path needs a profile, because the section is always replaced with
                // the current profile's section and never taken from the posted one.
                if (CurrentUserProfile == null)
                    return Json(false); //// here an Error
                model.Employee.Section = sectionService.GetSection(SessionHandler.CurrentUserData.CurrentProfileData.Section_No);

                var bgwEmployeeAndHeaderImage = MDS.BackgroundEngine.Create(() =>
                {
                    DtoEmployee emp = mapper.Map<EmployeeModel, DtoEmployee>(model.Employee);
                    emp.CustomProperties = ViewState;
                    var result = workflowWcfService.SaveMdsDataFormEmp(Guid.Empty, emp, null, SessionHandler.CurrentUserData.AppId);

                    if (result.IsSaveNeeded)
                    {
                        var employeeResult = employeeClient.CreateEmployee(model.Employee);

                        // CreateEmployee errors are passed on only when a product exists and the
                        // employee does not fall to the device path. That is, AuthenticationType
                        // is 2 or more, or the product type is not 1. In the other case the device
                        // path below replaces the first result completely, errors included.
                        if (employeeResult.ErrorMessages.Count != 0 && product != null && (model.Employee.AuthenticationType >= 2 || product.Prog_Type != 1))
                        {
                            result.RetResult = employeeResult.RetResult;
                            result.ErrorMessages = employeeResult.ErrorMessages;
                        }

                        else if (product != null && (product.Has_Device == 1 && model.Employee.AuthenticationType < 2 && product.Prog_Type == 1))
                        {
                            employeeResult = CreateEmployeeByDevice(model.Employee);
                            result.RetResult = employeeResult.RetResult;
                            result.ErrorMessages = employeeResult.ErrorMessages;
                        }
                    }

                    // The second workflow save is written against the new employee's Id with state
                    // 4. It runs only after a save that was needed has finished with no errors.
                    // Guid.Parse throws if Id is not a Guid.
                    if (result.IsSaveNeeded && result.ErrorMessages.Count == 0)
                    {
                        workflowWcfService.SaveMdsDataFormEmp(Guid.Parse(model.Employee.Id), emp, null, 4);

                        result.RetResult.Result = model.Employee.Id;
                    }

                    return result;
                });

                var saveResult = await bgwEmployeeAndHeaderImage.RunDoWork();
                // InfoFields is the success flag of the save. Only then is RetResult.Value parsed
                // as XML for the new employee's o_no.
                if (Convert.ToBoolean(saveResult.RetResult.InfoFields) == true)
                {
                    // The first device command is queued only for this product type when it has
                    // devices and bit 1 of Secure_WebOrDevice is clear. For example, 2 >> 1 = 1
                    // skips it, while 1 >> 1 = 0 queues it.
                    if (product != null && (product.Prog_Type == 1 && product.Has_Device == 1 && (product.Secure_WebOrDevice >> 1) == 0))
                    {
                        var model1 = new WcfCommandSend();
                        model1.Id = 0;
                        sessionService.AddWaitForApplyCommandAndAixCommand(null, model1);
                    }
                    // This assumes Value is an XML element with an o_no attribute. If the
                    // attribute is missing, the .Value access throws.
                    XElement xEle = XElement.Parse(saveResult.RetResult.Value.ToString());

                    // One command row is queued for the created employee: no image, end data set,
                    // not deleted. The parallel single-item arrays give the link name, its state,
                    // the display text and the key for that same row.
                    bool isSuccess = sessionService.AddWaitForApplyCommandAndAixCommandBulk(
                          new[] { new { c_no = xEle.Attribute("o_no").Value, with_image = (short)0, end_data = (short)1, del_flag = (short)0 } }
                          , (short)0
                          , new string[1] { "SrcOnCompLink" }
                          , new string[1] { "0" }
                          , new string[1] { string.Format(Err.WLD_LINK_CLOSED_TXT, "مشخصات اصلی پرسنل") }
                          , new string[1] { xEle.Attribute("o_no").Value });
                    return Json(saveResult);
                }

                return Json(saveResult);
            }
        }


        /// <summary>
        /// GET: /Employee/GetEmployee
        /// </summary>
        /// <param name="id">Employee_No</param>
        /// <param name="st"></param>
        /// <returns></returns>
        [AjaxOnly]
        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new[] { 1111 })]
        public async Task<JsonResult> GetEmployee(int id, int st)
        {
            var model = new EmployeeViewModel();
            // id 0 means a new record, so the default model is returned instead of a lookup.
            if (id != 0)
            {
                if (SessionHandler.CurrentUserData.ServiceType == 1)
                {
                    var employeeData = mapper.Map<DtoEmployee, EmployeeModel>(employeeClient.GetEmployeeByNo(id));
                    // For rotating-shift staff, the compute date and end date come from their
                    // shift places. An end date is overwritten only when one is returned.
                    if (employeeData.Peldavia_Prsnt)
                    {
                        var tmp = await empShiftsService.GetEmpPlaceDateLastDate(id);
                        employeeData.Compute_Date = tmp.Item1.ToShortDateInt();
                        if (tmp.Item2 != null)
                            employeeData.End_Date = tmp.Item2;
                    }

                    model.Employee = employeeData;
                    model.CurSample = sampleService.GetSample(employeeData.Sample_Key);
                    // When no face data exists, a blank placeholder is used. Its insert and update
                    // dates are SqlDateTime.MinValue, so they stay inside the SQL Server datetime
                    // range.
                    model.EmployeeFace = employeeClient.GetEmployeeFaceData((int)employeeData.I_No) ??
                                         new DtoEmployeeFace
                                         {
                                             FACE_FLAG = (short)0,
                                             FRSIZE = 0,
                                             I_NO = (int)employeeData.I_No,
                                             SMPLCODE = 0,
                                             SMPLDATE = DateTime.Now,
                                             SMPLTIME = DateTime.Now,
                                             SMPLFACE = null,
                                             INS_DATE = (DateTime)SqlDateTime.MinValue,
                                             UPD_DATE = (DateTime)SqlDateTime.MinValue
                                         };
                }
                else
                {
                    DtoEmployee emp;
                    // When st is 0, the employee is read from the section's download module at its
                    // type and address. Otherwise the st lookup by id is used.
                    if (st == 0)
                    {
                        var module = deviceService.GetDownModuleByDevice(SessionHandler.CurrentUserData.CurrentProfileData.Section_No);

                        short type = module.Mod_Type;
                        int adrs = module.Device_Adrs;
                        emp = deviceService.GetEmployeByID(id, type, adrs);
                    }
                    else
                        emp = deviceService.GetSt_EmployeByID(id);

                    EmployeeModel empData = mapper.Map<DtoEmployee, EmployeeModel>(emp);

                    // Place and last-date data for the whole section is cached in the session. It
                    // is loaded again only when the list is null or empty.
                    if (SessionHandler.CurrentUserData.PlaceDateLastData.PlaceDateList == null || SessionHandler.CurrentUserData.PlaceDateLastData.PlaceDateList.Count == 0)
                        SessionHandler.CurrentUserData.PlaceDateLastData = employeeClient.GetPlaceDateLastData(SessionHandler.CurrentUserData.CurrentProfileData.Section_No);
                    if (SessionHandler.CurrentUserData.PlaceDateLastData != null)
                    {
                        var tmp = SessionHandler.CurrentUserData.PlaceDateLastData.PlaceDateList.FirstOrDefault(d => d.Emp_No == id);
                        if (tmp != null)
                        {
                            empData.Compute_Date = tmp.Comp_Date;
                            empData.End_Date = tmp.Last_Date;
                        }
                    }

                    model.Employee = empData;
                    // OldEmpNo keeps the number as it was read, so it can be compared against
                    // later edits.
                    model.OldEmpNo = emp.ID;
                    model.CurSample = sampleService.GetSample(empData.Sample_Key);
                    model.EmployeeFace = employeeClient.GetEmployeeFaceData((int)emp.I_No) ??
                                         new DtoEmployeeFace
                                         {
                                             FACE_FLAG = (short)0,
                                             FRSIZE = 0,
                                             I_NO = (int)empData.I_No,
                                             SMPLCODE = 0,
                                             SMPLDATE = DateTime.Now,
                                             SMPLTIME = DateTime.Now,
                                             SMPLFACE = null,
                                             INS_DATE = (DateTime)SqlDateTime.MinValue,
                                             UPD_DATE = (DateTime)SqlDateTime.MinValue
                                         };
                }
            }
            else
            {
                model.Employee = CreateDefaultEmployeeModel();
            }

            await SaveEmployeeAsync(model);
            return Json(model);
        }

        /// <summary>
        /// GET: /Employee/GetEmployeeHistory
        /// </summary>
        /// <param name="id">Employee_No</param>
        /// <returns></returns>
        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new[] { 1111 })]
        public async Task<JsonResult> GetEmployeeHistory(int id)
        {
            var model = new EmployeeViewModel();
            return await Task.Run(async () =>
                                {
                                    if (id != 0)
                                    {
                                        var employee = employeeClient.GetEmployeeHistorys(id, SessionHandler.CurrentUserData.CurrentSection());
                                        model.Employee = mapper.Map<DtoEmployee, EmployeeModel>(employee.Employee);
                                        // The place and last-date session cache is shared with
                                        // GetEmployee and is refilled on the same null-or-empty
                                        // rule.
                                        if (SessionHandler.CurrentUserData.PlaceDateLastData.PlaceDateList == null || SessionHandler.CurrentUserData.PlaceDateLastData.PlaceDateList.Count == 0)
                                            SessionHandler.CurrentUserData.PlaceDateLastData = employeeClient.GetPlaceDateLastData(SessionHandler.CurrentUserData.CurrentSection());
                                        if (SessionHandler.CurrentUserData.PlaceDateLastData != null)
                                        {
                                            var tmp = SessionHandler.CurrentUserData.PlaceDateLastData.PlaceDateList.Find(d => d.Emp_No == id);
                                            if (tmp != null)
                                            {
                                                model.Employee.Compute_Date = tmp.Comp_Date;
                                                model.Employee.End_Date = tmp.Last_Date;
                                            }
                                        }
                                        
                                        // The shift-based dates are applied after the cached ones,
                                        // so for rotating-shift staff they take precedence.
                                        if (model.Employee.Peldavia_Prsnt)
                                        {
                                            var tmp = await empShiftsService.GetEmpPlaceDateLastDate(id);
                                            model.Employee.Compute_Date = tmp.Item1.ToShortDateInt();
                                            if (tmp.Item2 != null)
                                                model.Employee.End_Date = tmp.Item2;
                                        }
                                        // A missing section becomes an empty one, so section_no
                                        // falls back to the default Sect_No instead of throwing.
                                        if (employee.Section == null)
                                            employee.Section = new DtoSection();

                                        var section_no = employee.Section.Sect_No;
                                        model.Access = employee.Access;
                                        model.CurSample = sampleService.GetSample(employee.Employee.Sample_Key);
                                        model.ChangeablePeriodDataPage = employee.ChangeablePeriodDataPage;

                                        model.OldEmpNo = employee.OldEmpNo;
                                        model.Extentions = employeeClient.GetAditionalFieldInfo(section_no);

                                        // The shift descriptions are joined with "-", and an
                                        // employee with no shifts gives an empty string.
                                        model.ShiftsShortDescription = String.Join("-", employee.ShiftsInfo.ToList().ConvertAll(s => s.Description));

                                        model.Employee.HasMiddleName = employee.HasMiddleName;
                                        model.EmployeeFace = employee.EmployeeFace;

                                        model.Employee.MonthlyDateOfExit = employee.MonthlyDateOfExit;

                                        model.Employee.IsTerminated1 = employee.IsTerminated;

                                        model.HasTwoMobileNumber = employee.HasTwoMobileNumber;

                                        return Json(model);
                                    }
                               
                                    
                                    model.Employee = CreateDefaultEmployeeModel();
                                    await SaveEmployeeAsync(model);
                                    return Json(model);
                                });
            
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetNextNewEmpNo()
        {
            int section_no = SessionHandler.CurrentUserData.CurrentProfileData.Section_No;
            string NextNewEmpNo = await sectionService.GetNextSectEmpNo(section_no);

            return Json(new { NewNo = NextNewEmpNo });
        }

        #endregion


        #region EmployeeList

        /// <summary>
        /// 
        /// GET: /Employee/AllEmployees
        /// 
        /// </summary>
        /// <returns></returns>
        [AuthorizeUserAttribute(Permissions = new[] { 1112 })]
        public async Task<ActionResult> AllEmployees()
        {
            var result = new AllEmployeesViewModel();
            await ProcessAllEmployeesAsync(result);

            result.Extentions = DynamicFldsCapt.GetEmployeeFldCaptionList();

            return View(result);
        }

        /// <summary>
        /// 
        /// GET: /Employee/AllEmployeesGridViewData
        /// 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchCriteria"></param>
        /// <param name="sortingCriteria"></param>
        /// <returns></returns>
        [AuthorizeUserAttribute(Permissions = new[] { 1112 })]
        [HttpPost]
        public async Task<JsonResult> AllEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var result = new MdsKnockoutGridViewModel();

            result = await GetEmployeeGridViewDataAsync(page, searchCriteria, sortingCriteria);

            return Json(result);
        }

        /// <summary>
        /// GET: /Employee/EmployeeAuthenticationMethod
        /// </summary>
        /// <returns></returns>
        [AuthorizeUserAttribute(Permissions = new[] { 1112 })]
        public async Task<ActionResult> EmployeeAuthenticationMethod()
        {
            var model = new EmployeeAuthenticationMethodViewModel();
            await SaveEmployeeAuthenticationAsync(model);
            return View(model);
        }

        /// <summary>
        /// 
        /// GET: /Employee/EmployeeAuthenticationMethodGridViewData
        /// 
        /// </summary>
        /// <returns></returns>
        [AuthorizeUserAttribute(Permissions = new[] { 1112 })]
        [HttpPost]
        public JsonResult EmployeeAuthenticationMethod(int page, string searchCriteria, string sortingCriteria)
        {
            bool nullCard = false;
            // A supervisor filter that arrives as this literal criteria token is taken out and
            // passed on as the nullCard flag instead. The grid helper therefore never sees it as
            // an ordinary field filter.
            if (!string.IsNullOrEmpty(searchCriteria) && searchCriteria.Contains("FilterNullCardId=true¤1µ"))
            {
                nullCard = true;
                searchCriteria = searchCriteria.Replace("FilterNullCardId=true¤1µ", "");
            }
           // Removing the null-card token can leave two or more separator characters next to each
           // other. They are collapsed into one here, so the criteria parser does not read an
           // empty filter between them.
           if(!string.IsNullOrEmpty(searchCriteria))
                searchCriteria = Regex.Replace(searchCriteria, "¤{2,}", "¤");
            // Page numbers of zero or below are treated as page 1. The grid query always gets a
            // positive page.
            var result = GetEmployeeAuthenticationGridViewData(page > 0 ? page : 1, searchCriteria, sortingCriteria, nullCard);
            return Json(result);
        }

        /// <summary>
        /// 
        /// GET: /Employee/EmployeeAuthenticationMethodUpdate
        /// 
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new[] { 1112 })]
        public async Task<JsonResult> EmployeeAuthenticationMethodUpdate(EmployeeAuthenticationMethodViewModel Model)
        {
            var sectNo = SessionHandler.CurrentUserData.CurrentSection();
            await CheckClosingSectionIndGuardGroupInSecurity(sectNo, null, Err.WLD_LINK_CLOSED_TXT_71);
            string[] empNos = new[] { Model.Employee.Id };
            // The update is refused when the employee already has an industrial status recorded
            // for today.
            if (employeeClient.CheckIndusTodayStatus(empNos).Count > 0)
            {
                AjaxMessageNotifications.AddErrorMessage(Err.WLD_LINK_CLOSED_71);
                return Json(false);
            }
            return await Task.Run(() =>
            {
                var result = workflowWcfService.SaveProductMDSData(Guid.Empty, Model.Employee, null, SessionHandler.CurrentUserData.AppId, string.Format(Err.WLD_LINK_CLOSED_TXT_71Erja, Model.Employee.DisplayNameMessage));
                if (result)
                {
                    var employeeResult = employeeClient.EmployeeAuthenticationMethodUpdate(Model.Employee);

                    if (result && employeeResult.ErrorMessages.Count != 0)
                    {
                        result = false;
                        employeeResult.ErrorMessages.ForEach(item =>
                                                                       AjaxMessageNotifications.AddInfoMessage(item));
                    }

                    if (result)
                    {
                        workflowWcfService.SaveProductMDSData(Guid.Parse(Model.Employee.Id), Model.Employee, null,
                            SessionHandler.CurrentUserData.AppId,
                            string.Format(Err.WLD_LINK_CLOSED_TXT_71Erja,
                                Model.Employee.DisplayNameMessage), 4);
                        if (Model.Employee.HasChangeAllSection)
                        {
                            // When the old type was 0 and the whole-section flag is 1, the
                            // duration is updated and then all sections. Fingerprints are then
                            // marked for transfer.
                            if (Model.Employee.OldEmployeeAuthenticationType == 0 && Model.Employee.FlagUpdateAllSection == 1)
                            {
                                employeeClient.UpdateProDuralty(
                                    Model.Employee.Manager_Code,
                                    Model.Employee.Section.Sect_No,
                                    1, true, false);
                                employeeClient.UpdateAllSection(
                                        Model.Employee.SectionManagerCode,
                                        0,
                                        sectNo,
                                        Model.Employee.Section.Sect_No);
                                SessionHandler.CurrentUserData.CurrentCommonSectionData.NeedTransferFingerprint = true;
                            }
                            else
                            {
                                string strResult = employeeClient.UpdateAllSection3(
                                        Model.Employee.SectionManagerCode,
                                        Model.Employee.AuthenticationType,
                                        sectNo,
                                        Model.Employee.Section.Sect_No);
                                // Any non-empty string returned from the section-wide update is an
                                // error message. It ends the request with false.
                                if (strResult != "")
                                {
                                    AjaxMessageNotifications.AddErrorMessage(strResult);
                                    return Json(false);
                                }
                            }
                        }
                        else if (Model.Employee.OldEmployeeAuthenticationType == 0 && Model.Employee.FlagUpdateAllSection == 1)
                        {
                            employeeClient.UpdateProDuralty(
                                Model.Employee.Manager_Code,
                                Model.Employee.Section.Sect_No,
                                1, false, false);
                            SessionHandler.CurrentUserData.CurrentCommonSectionData.NeedTransferFingerprint = true;
                        }
                        else
                        {
                            var xEle = employeeClient.UpdateAllSection2(
                                Convert.ToInt32(Model.Employee.Id),
                                Model.Employee.Section.Sect_No,
                                sectNo);
                            // Level-2 elements in the result mean the type change is blocked. The
                            // reported reasons are audit or salary form.
                            if (xEle.ElementsL2.Count != 0)
                            {
                                AjaxMessageNotifications.AddErrorMessage(Err.E_TYPE_UPDATE_IS_NOT_POSSIBL_OR_AUDITED_OR_FORM_OF_SALARY);
                                return Json(false);
                            }
                        }

                        // When the code or national number has changed, both guard checks and the
                        // code trigger must succeed before the national-number trigger (type 11)
                        // runs.
                        if (Model.Employee.CodeOriginalValue != Model.Employee.Code || Model.Employee.NationalNumberOriginalValue != Model.Employee.NationalNumber)
                        {
                            var tempResult = workflowWcfService.GuardMDSData(Guid.Empty, Model.Employee.Section.Sect_No, Model.Employee.CodeOriginalValue, Model.Employee.Code, (byte)SqlDbType.NVarChar);

                            tempResult = tempResult && workflowWcfService.GuardMDSData(Guid.Empty, Model.Employee.Section.Sect_No, Model.Employee.NationalNumberOriginalValue, Model.Employee.NationalNumber, (byte)SqlDbType.NVarChar);

                            tempResult = tempResult && workflowWcfService.PartMdsDataTriger(Model.Employee.CodeOriginalValue, Model.Employee.Code);

                            if (tempResult)
                            {
                                workflowWcfService.PartMdsDataTriger(Model.Employee.NationalNumberOriginalValue, Model.Employee.NationalNumber, 11);
                            }
                        }

                        employeeClient.generatePenVer(Model.Employee.Id);
                    }
                }
                else
                {
                    switch ((PenErrorType)workflowWcfService.resultTest)
                    {
                        case PenErrorType.NoErrorCode:
                            AjaxMessageNotifications.AddErrorMessage(Err.E_PEN_NO_ERROR_CODE);
                            break;
                        case PenErrorType.PenErrorStructure:
                            AjaxMessageNotifications.AddErrorMessage(Err.E_PEN_ERROR_STRUCURE);
                            break;
                        case PenErrorType.NoPenError:
                            AjaxMessageNotifications.AddErrorMessage(Err.E_NO_PEN_ERROR_CONFIGURATION);
                            break;
                    }
                    return Json("-1");
                }

                // The result is "1" for unique employees or a real code. It is "0" when the code
                // is blank or "0", and the caller reads it as a flag for a missing number.
                return Json(Model.Employee.Is_Uniq == 1 ? "1" : (Model.Employee.Code.Trim() == "" || Model.Employee.Code.Trim() == "0" ? "0" : "1"));
            });
        }


        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new[] { 1112 })]
        public JsonResult EmployeeAuthenticationMethodBulkSave(string searchCriteria, string fieldAndValueForUpdate)
        {
            // Each pair is a field name and the new value to apply to every matching employee. The
            // values stay untyped objects, as Json.NET produces them.
            var fields = JsonConvert.DeserializeObject<List<KeyValuePair<string, object>>>(fieldAndValueForUpdate);

            // Paging and sorting are not used here; page size 0 and an empty sort string are
            // passed. The whole filtered set is sent to the bulk save.
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(searchCriteria, string.Empty, 0, 0, new List<string>());

            // Bulk updates only ever touch rows where IsCut is false, whatever the client put in
            // searchCriteria. The clause is added with And, so it narrows the user's filter and
            // cannot widen it.
            criteria.Criteria.And<bool>(x => x.IsCut, OperatorEnum.Equal, false);

            var result = employeeClient.EmployeeBulkSaveForDevice(criteria, fields);

            return Json(result);
        }
        #endregion

        /// <summary>
        /// Builds dropdown items from the floating type list: the FloatingType value with its title
        /// as the text.
        /// </summary>
        private List<System.Web.Mvc.SelectListItem> GetFloatingTypeDefaultItemList()
        {
            // This call is synchronous, unlike the async list and count calls above.
            var data = employeeClient.GetEmployeeFloatingTypeList();
            return data.Select(q => new System.Web.Mvc.SelectListItem { Value = q.FloatingType.ToString(), Text = q.Title }).ToList();
        }
    }
}
