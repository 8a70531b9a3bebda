/*
 * Serves the screens for creating, editing, deleting and listing workflow requests and their
 * attachments, plus the visitor-receive lists. WFActionForm picks a modal form by the request's
 * ActionId and blanks its time fields first. GetByRequestId collects the request detail,
 * attachments, action history, valid employees and lookup lists into one WFRequestViewModel and
 * returns it as a JSON string. SaveRequest stores the posted request and then its attachments
 * under the new request id. The delete actions remove database rows and files through factory
 * services. Ownership checks use SecurityContext.CurrentUser.Emp_No.
 */
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using Dalnoro.Web.Properties;
using static Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Partial
        /// <summary>
        /// Child action that renders the modal form for one request type. Each case resets the
        /// time, duration or date fields its form shows to zero, "00:00" or today before the
        /// partial view binds them. Any ActionId not listed in the switch renders nothing.
        /// </summary>
        [ChildActionOnly]
        public ActionResult WFActionForm(WFRequestViewModel model)
        {
            // The title is the "Request" resource followed by the resource text whose key is the
            // enum member name. If ActionId is not a defined member, ToString yields the number
            // itself, and that becomes the key.
            ViewBag.RequestActionTitle = Resources.Request + " " + ResourcesHelper.GetMessageFromResource(((ActionEnum)model.ActionId).ToString());
            // True only when exactly one employee is allowed and it is the signed-in user.
            // ValidEmployees must not be null here, because Count is read on it directly.
            ViewBag.OnlySelfAccess = (model.ValidEmployees.Count == 1 &&
                                      model.ValidEmployees[0].EmpNo == SecurityContext.CurrentUser.Emp_No);
            switch ((ActionEnum)model.ActionId)
            {
                case AppointLeave://مرخصی محاسباتی
                    // Daily leave keeps whatever start was passed in and only sets its end:
                    // midnight, and today's Persian short date with digits converted to the
                    // current culture.
                    model.NewRequest.EndTimeFormatted = "00:00";
                    model.NewRequest.EndDateString = MD.PersianDateTime.PersianDateTime.Now.ToShortDateString().ToCurrentCultureNumber();
                    return PartialView("~/Views/WorkFlow/ModalRequest/DailyLeave.cshtml", model);
                case AppointDuty://ماموریت روزانه
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.EndTime = 0;
                    model.NewRequest.EndTimeFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/DailyDuty.cshtml", model);
                case AppointLeaveHourly://مرخصی ساعتی
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.Duration = 0;
                    model.NewRequest.DurationFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/TimeLeave.cshtml", model);
                case InOutCorrection://اصلاح کارت
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.EndTime = 0;
                    model.NewRequest.EndTimeFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/InOutCorrection.cshtml", model);
                case AppointDailyOvertime://ماموریت روزانه اضافه کاری
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.EndTime = 0;
                    model.NewRequest.EndTimeFormatted = "00:00";
                    model.NewRequest.Duration = 0;
                    model.NewRequest.DurationFormatted = "00:00";
                    // This form also gets today's Gregorian EndDate, not just the formatted
                    // Persian string that the daily leave case sets.
                    model.NewRequest.EndDate = DateTime.Now;
                    model.NewRequest.EndDateString = MD.PersianDateTime.PersianDateTime.Now.ToShortDateString().ToCurrentCultureNumber();
                    return PartialView("~/Views/WorkFlow/ModalRequest/DailyOvertime.cshtml", model);
                case AppointShiftReplace:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.EndTime = 0;
                    model.NewRequest.EndTimeFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/ShiftReplace.cshtml", model);
                case LeaveAddition:
                    // This form's duration uses a three-digit hour part ("000:00") rather than the
                    // "00:00" the other cases use, and only the formatted string is set.
                    model.NewRequest.DurationFormatted = "000:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/LeaveAddition.cshtml", model);
                 //اصلاح فراموشي تردد
                case AppointForgottenInOut:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/ForgottenInOut.cshtml", model);
                case AppointTimeDuty:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.Duration = 0;
                    model.NewRequest.DurationFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/TimeDuty.cshtml", model);
                case AppointHourlyOvertime:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.EndTime = 0;
                    model.NewRequest.EndTimeFormatted = "00:00";
                    model.NewRequest.Duration = 0;
                    model.NewRequest.DurationFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/HourlyOvertime.cshtml", model);
                case AppointTrafficTime:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.EndTime = 0;
                    model.NewRequest.EndTimeFormatted = "00:00";
                    model.NewRequest.Duration = 0;
                    model.NewRequest.DurationFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/Traffic.cshtml", model);
                case AppointOvertimeOutOfCard:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/OvertimeOutOfCard.cshtml", model);
                case AppointVisitorEmp:
                    model.NewRequest.StartTime = 0;
                    model.NewRequest.StartTimeFormatted = "00:00";
                    model.NewRequest.Duration = 0;
                    model.NewRequest.DurationFormatted = "00:00";
                    return PartialView("~/Views/WorkFlow/ModalRequest/Visitor.cshtml", model);

            }
            // Reached for any action id without a case, so the calling view gets no markup.
            return new EmptyResult();
        }
        #endregion

        /// <summary>
        /// Returns the whole editing model for one request as a JSON string in Content, or
        /// success=false with the exception message.
        /// </summary>
        [HttpGet]
        [AuthorizeUser]
        [AjaxOnly]
        public async Task<JsonResult> GetByRequestId(int RequestId)
        {
            #region action result :WFRequestViewModel
            // This call sits outside the try block, so an exception thrown by it is not turned
            // into a success=false response.
            DtoRequestDetail curRequest = await factory.MobileService.GetRequestDetailde(RequestId);
            try
            {
                #region Model.CurrentRequest
                WFRequestViewModel model = new WFRequestViewModel();
                // EmployeeName comes from the signed-in user, not from the request record. The
                // (int) cast on the nullable FlowId throws when it has no value, and the catch
                // below reports that as success=false.
                model.CurrentRequest = new WFRequestViewModel.Request
                {
                    RequestId = curRequest.RequestId,
                    EmpNo = curRequest.EmpNo,
                    EmployeeName = SecurityContext.CurrentUser.FirstName + " " + SecurityContext.CurrentUser.LastName,
                    FlowId = (int)curRequest.FlowId,
                    FlowDescription = curRequest.FlowTitle,
                    ActionDescription = ResourcesHelper.GetMessageFromResource(((ActionEnum)curRequest.ActionId).ToString()),
                    RequestDate = curRequest.RequestDateFormatted,
                    Subject = curRequest.Subject,
                    Description = curRequest.Description,
                    CurrentStatus = ResourcesHelper.GetMessageFromResource(((RequestStatus)curRequest.CurrentStatus).ToString()),
                    CurrentStatusInt = curRequest.CurrentStatus
                };
                #endregion
                model.ActionId = curRequest.ActionId;


                #region model.Attachments
                // Each attachment file is read whole from disk and embedded as Base64. A missing
                // or unreadable file throws and fails the entire response. Path.Combine gets only
                // one argument here, so the folder constant and file name are joined as plain
                // strings and the folder constant must end with a separator.
                var attachments = await factory.WorkFlowService.GetAttachmentsForApp(RequestId);
                model.Attachments = attachments.Select(a => new WFRequestViewModel.Attachment
                {
                    AttchId = a.AttchId,
                    SupportType = a.SupportType,
                    Physic_FileName = a.Physic_FileName,
                    Title_FileName = a.Title_FileName,
                    Extension = a.Extension != "txt" ? a.Extension : "png",
                    RequestId = a.RequestId,
                    TimeProgramId = a.TimeProgramId,
                    MoveFile = a.MoveFile,
                    Active = a.Active,
                    UserId = a.UserId,
                    IsShowing = a.IsShowing,
                    InsertDate = a.InsertDate,
                    InsertTime = a.InsertTime,
                    LUpdate = a.LUpdate,
                    ModifyDate = a.ModifyDate,
                    ModifyTime = a.ModifyTime,
                    CompanyId = a.CompanyId,
                    ImageData = Convert.ToBase64String(System.IO.File.ReadAllBytes(System.IO.Path.Combine(
                    Constants.WF_AttachmentFolder + a.Physic_FileName)))

                }).ToList();
                #endregion

                #region Model Actions
                // History rows are selected by both the request id and the request's current
                // flow-detail row. Their ActionTypeString is localized in place below before being
                // copied into the view model.
                var histories = await factory.WorkFlowService.GetRequestDetailWorkflow(new
                    DtoGetRequestDetailOrder //مقدار شماره درخواست و ردیف جزئیات جریان کار فعلی برای اکشن های مجاز
                {
                    RequestId = RequestId,
                    RequestFlowDetailId = curRequest.RequestFlowDetailId
                });

                //مقدار گذاری نوع اکشن برای لیست
                foreach (var a in histories)
                    a.ActionTypeString = ResourcesHelper.GetMessageFromResource(((ActionType)a.ActionType).ToString());

                model.Actions = histories.Select(a => new WFRequestViewModel.ActionHistory
                {
                    ActionTypeString = a.ActionTypeString,
                    Comment = a.Comment,
                    EmpName = a.EmpName,
                    WorkFlowDescription = a.WorkFlowDescription,
                    RecDate = a.RecDate,
                    RecTime = a.RecTime
                }).ToList();
                #endregion --- Model Actions

                #region model.ValidEmployees
                // The valid employee list depends only on the request's flow.
                model.ValidEmployees = await factory.WorkFlowService.GetValidEmployees(curRequest.FlowId);
                #endregion

                #region model.NewRequest
                // Nullable source fields are flattened to 0 or false, or kept as null for the date
                // and time fields. StartDate and EndDate are read as milliseconds added to
                // 0001-01-01. In_Out_Number and In_Out_Status take priority over StartDate and
                // EndDate. For example, 86,400,000 ms gives 0001-01-02. If both sources are null,
                // .Value throws and the request fails. DisableDecline starts false and may be
                // changed further down.
                model.NewRequest = new DtoMobileRequest
                {
                    ActionId = curRequest.ActionId,
                    Attachments = new List<DtoMobileAttachment>(),
                    Box = curRequest.Box.HasValue ? curRequest.Box.Value : 0,
                    Command = curRequest.Command.HasValue ? curRequest.Command.Value : 0,
                    DelayInExit = curRequest.DelayInExit.HasValue ? curRequest.DelayInExit.Value : 0,
                    DeputyEmpNo = curRequest.DeputyEmpNo,
                    DeputyFullName = curRequest.DeputyFullName,
                    Description = curRequest.Description,
                    DisableDecline = false,
                    Duration = curRequest.Duration,
                    DurationFormatted = curRequest.DurationFormatted,
                    Emp_No = curRequest.EmpNo.HasValue ? curRequest.EmpNo.Value : 0,
                    EmpFullName = curRequest.EmpNo.HasValue ? curRequest.EmpNo.Value.EmployeeFullName() : "",
                    EndDate = curRequest.In_Out_Status.HasValue ? new DateTime(1, 1, 1).AddMilliseconds(curRequest.In_Out_Status.Value) : new DateTime(1, 1, 1).AddMilliseconds(curRequest.EndDate.Value),
                    EndTime = curRequest.EndTime,
                    EntranceExit = curRequest.EntranceExit.HasValue ? curRequest.EntranceExit.Value : 0,
                    EvacCode = curRequest.EvacCode.HasValue ? curRequest.EvacCode.Value : 0,
                    ExitTime = curRequest.ExitTime,
                    FiscalYear = curRequest.FiscalYear.HasValue ? curRequest.FiscalYear.Value : 0,
                    FlowId = curRequest.FlowId.HasValue ? curRequest.FlowId.Value : 0,
                    HomePhone = curRequest.HomePhone,
                    In_Out_Status = curRequest.In_Out_Status.HasValue ? curRequest.In_Out_Status.Value : 0,
                    IsAbsenceRequest = false,
                    IsLineAbsence = false,
                    IsNotEffect = curRequest.IsNotEffect.HasValue ? curRequest.IsNotEffect.Value : false,
                    JobResidence = curRequest.JobResidence,
                    LastActionDate = curRequest.LastActionDate,
                    Leave_Employment = curRequest.Leave_Employment.HasValue ? curRequest.Leave_Employment.Value : false,
                    ManagerFullName = curRequest.ManagerFullName,
                    MessageNo = curRequest.MessageNo.HasValue ? curRequest.MessageNo.Value : 0,
                    MessageNo2 = curRequest.MessageNo2.HasValue ? curRequest.MessageNo2.Value : 0,
                    ModelLeaveTypeId = curRequest.LeaveId.HasValue ? curRequest.LeaveId.Value : 0,
                    ModelLeaveTypeTitle = curRequest.LeaveTitle,
                    ModifyDate = curRequest.ModifyDate.HasValue ? curRequest.ModifyDate.Value : (DateTime?)null,
                    ModifyTime = curRequest.ModifyTime.HasValue ? curRequest.ModifyTime.Value : (TimeSpan?)null,
                    MoveToShift = curRequest.MoveToShift.HasValue ? curRequest.MoveToShift.Value : false,
                    MoveToShiftDate = curRequest.MoveToShiftDate.HasValue ? curRequest.MoveToShiftDate.Value : (DateTime?)null,
                    OldMessageNo = curRequest.OldMessageNo,
                    OtherCommand = curRequest.OtherCommand.HasValue ? curRequest.OtherCommand.Value : 0,
                    ParameterId = curRequest.AppId.HasValue ? curRequest.AppId.Value : 0,
                    ParameterTitle = curRequest.AppTitle,
                    PrivateCar = curRequest.PrivateCar.HasValue ? curRequest.PrivateCar.Value : false,
                    Properties = curRequest.Properties,
                    Reason = curRequest.Reason,
                    Region = curRequest.Region.HasValue ? curRequest.Region.Value : 0,
                    RegionTitle = curRequest.RegionTitle,
                    RequestDate = curRequest.RequestDate,
                    RequestDateFormatted = curRequest.RequestDateFormatted,
                    RequestDetail = curRequest.RequestDetail,
                    RequestDetailEx = curRequest.RequestDetailEx,
                    RequestId = curRequest.RequestId,
                    RequestStatus = curRequest.RequestStatus.HasValue ? curRequest.RequestStatus.Value : 0,
                    RVRequestDate = curRequest.RVRequestDate,
                    RVRequestDateFormatted = curRequest.RVRequestDateFormatted,
                    RVRequestId = curRequest.RVRequestId,
                    ScheduleDetail = curRequest.ScheduleDetail,
                    ShiftWorkId = curRequest.ShiftWorkId.HasValue ? curRequest.ShiftWorkId.Value : 0,
                    ShiftWorkTitle = curRequest.ShiftWorkTitle,
                    StartDate = curRequest.In_Out_Number.HasValue ? new DateTime(1, 1, 1).AddMilliseconds(curRequest.In_Out_Number.Value) : new DateTime(1, 1, 1).AddMilliseconds(curRequest.StartDate.Value),
                    StartTime = curRequest.StartTime,
                    TargetLocation = curRequest.TargetLocation,
                    TargetLocationId = curRequest.TargetLocationId.HasValue ? curRequest.TargetLocationId.Value : 0,
                    TargetLocationTitle = curRequest.TargetLocationTitle,
                    Title = curRequest.Title,
                    TradDate = curRequest.TradDate,
                    Tradeoff = curRequest.Tradeoff.HasValue ? curRequest.Tradeoff.Value : 0,
                    TransientCity = curRequest.TransientCity,
                    TransientCityId = curRequest.TransientCityId.HasValue ? curRequest.TransientCityId.Value : 0,
                    WayOfMissing = curRequest.WayOfMissing,
                    PermissionNumberLabel = "شماره مجوز : ",
                    ParameterName = curRequest.AppId == null? "بدون نیاز به تسویه" : curRequest.AppTitle
                };
                // Start time uses the same priority as StartDate: In_Out_Number first, then
                // StartTime cast to long, both formatted through GetTimeFromMilli and
                // MilitaryTimeFormat. A null StartTime with no In_Out_Number throws.
                model.NewRequest.StartTimeFormatted = curRequest.In_Out_Number.HasValue ? MilitaryTimeFormat(GetTimeFromMilli(curRequest.In_Out_Number.Value)) : MilitaryTimeFormat(GetTimeFromMilli((long)curRequest.StartTime.Value));
                // The Persian date string is built from the same millisecond offset as StartDate,
                // so the two stay consistent.
                model.NewRequest.StartDateString = curRequest.In_Out_Number.HasValue ? new DateTime(1, 1, 1).AddMilliseconds(curRequest.In_Out_Number.Value).ToShortPersianDateString().ToCurrentCultureNumber() : new DateTime(1, 1, 1).AddMilliseconds(curRequest.StartDate.Value).ToShortPersianDateString().ToCurrentCultureNumber();
                // End time follows the same rule, with In_Out_Status taking priority over EndTime.
                model.NewRequest.EndTimeFormatted = curRequest.In_Out_Status.HasValue ? MilitaryTimeFormat(GetTimeFromMilli(curRequest.In_Out_Status.Value)) : MilitaryTimeFormat(GetTimeFromMilli((long)curRequest.EndTime.Value));
                model.NewRequest.EndDateString = curRequest.In_Out_Status.HasValue ? new DateTime(1, 1, 1).AddMilliseconds(curRequest.In_Out_Status.Value).ToShortPersianDateString().ToCurrentCultureNumber() : new DateTime(1, 1, 1).AddMilliseconds(curRequest.EndDate.Value).ToShortPersianDateString().ToCurrentCultureNumber();
                model.NewRequest.RequestDateString = curRequest.RequestDate.ToShortPersianDateString().ToCurrentCultureNumber();
                // A missing exit time is shown as midnight rather than left empty.
                model.NewRequest.ExitTimeFormatted = curRequest.ExitTime.HasValue ? MilitaryTimeFormat(GetTimeFromMilli((long)curRequest.ExitTime.Value)) : "00:00";
                // The initializer copied the nullable WayOfMissing as is. This turns a null into
                // 0.
                model.NewRequest.WayOfMissing = curRequest.WayOfMissing.HasValue ? curRequest.WayOfMissing.Value : 0;
                model.NewRequest.Box = curRequest.Box.HasValue ? curRequest.Box.Value : 0;
                #endregion

                #region Model.TargetLocation
                // Target locations are loaded fresh, and the saved one is marked Checked. An id of
                // 0 is treated as no selection and is skipped.
                model.TargetLocation = await factory.WorkFlowService.GetTargetLocation();

                if (model.NewRequest.TargetLocationId != 0)
                {
                    var finding = model.TargetLocation.FirstOrDefault(a => a.TargetLocationId == model.NewRequest.TargetLocationId);
                    if (finding != null)
                        finding.Checked = true;
                }
                #endregion

                #region Model.Regions
                // Unlike target locations, the region match runs even when Region is 0, so a
                // region with id 0 would be marked.
                model.Regions = await factory.WorkFlowService.GetRegion();
                var findingRegion = model.Regions.FirstOrDefault(a => a.RegionId == model.NewRequest.Region);
                if (findingRegion != null)
                    findingRegion.Checked = true;
                #endregion

                #region Model.Positions
                model.Positions = GetPositions();
                #endregion

                #region Model.Parameters
                // A "NoReq" entry with id 0 is added to Parameters, checked by default. Parameters
                // must already be a list, since Add is called on it directly.
                model.Parameters.Add(new ResultDropDownListVM()
                {
                    Id = 0,
                    Title = ResourcesHelper.GetMessageFromResource("NoReq"),
                    Checked = true
                });
                // A saved ParameterId that exists in the list moves the check from the id 0 entry
                // to that item. An id that is not found leaves id 0 checked.
                if (model.NewRequest.ParameterId != 0)
                {
                    var finding = model.Parameters.FirstOrDefault(a => a.Id == model.NewRequest.ParameterId);
                    if (finding != null)
                    {
                        finding.Checked = true;
                        model.Parameters.FirstOrDefault(a => a.Id == 0).Checked = false;
                    }
                    else
                        model.Parameters.FirstOrDefault(a => a.Id == 0).Checked = true;
                }
                else
                {
                    // With no saved parameter, id 0 is checked, and any item with id 39 is checked
                    // as well, so two entries can end up checked.
                    var none = model.Parameters.FirstOrDefault(a => a.Id == 0);
                    if (none != null)
                        none.Checked = true;

                    var finding = model.Parameters.FirstOrDefault(a => a.Id == 39);
                    if (finding != null)
                        finding.Checked = true;
                }

                #endregion

                #region Model.Disables

                // Applies only when the signed-in user owns the request and CurrentStatus is not
                // 3; other users keep DisableDecline false.
                if (SecurityContext.CurrentUser.Emp_No == curRequest.EmpNo && curRequest.CurrentStatus != 3)
                {
                    DtoMobileRequest request = model.NewRequest;
                    // Decline stays allowed for card corrections and forgotten in/out requests,
                    // and for daily or hourly leaves with leave type 1 whose status is Confirm.
                    // For example, the owner viewing a daily leave of type 2 gets DisableDecline =
                    // true.
                    if (!((request.ActionId == (int)InOutCorrection || request.ActionId == (int)AppointForgottenInOut)
                            ||
                            ((request.ActionId == (int)AppointLeave || request.ActionId == (int)AppointLeaveHourly)
                                && request.ModelLeaveTypeId == 1
                                && request.RequestStatus == (int)RequestStatus.Confirm)))
                    {
                        request.DisableDecline = true;
                    }
                }

                #endregion

                #region Model.DisableSendToOthers
                // Sending to others is enabled only while the request is in the Returning status.
                model.DisableSendToOthers = curRequest.RequestStatus == (int)RequestStatus.Returning ? false : true;
                #endregion
                #region Model.Leave
                model.Leaves = new List<ResultDropDownListVM>();
                if (((model.NewRequest.ActionId == (int)AppointLeave) && ((model.NewRequest.ModelLeaveTypeId != 1) && (model.NewRequest.RequestStatus != (int)RequestStatus.Confirm))))
                {
                    var findingLeave = model.Leaves.FirstOrDefault(a => a.Id == model.NewRequest.ModelLeaveTypeId);
                    if (findingLeave != null)
                    {
                        findingLeave.Checked = true;
                    }
                }
                #endregion --- Model.Leave
                model.Logs = factory.WorkFlowService.GetLogs(RequestId);
                // ReferenceLoopHandling.Ignore skips self-referencing members.
                // DefaultValueHandling.Ignore drops every property equal to its type's default (0,
                // false, null), so the client must treat a missing key as that default. The result
                // is a string nested inside the MVC JSON, so the client parses Content a second
                // time.
                var serializedParent = JsonConvert.SerializeObject(model, Formatting.Indented, new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    DefaultValueHandling = DefaultValueHandling.Ignore
                });

                return Json(new { success = true, Content = serializedParent }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // Failures carry the text under Message, beside success=false.
                return Json(new { success = false, ex.Message }, JsonRequestBehavior.AllowGet);
            }
            #endregion
        }

        /// <summary>
        /// Deletes a request on behalf of the signed-in user and then removes its attachment files
        /// and rows.
        /// </summary>
        [AuthorizeUser, AjaxOnly, HttpPost]
        public async Task<JsonResult> DeleteRequestByRequestId(int RequestId)
        {
            #region 
            try
            {
                // The current employee number is passed along with the id. A null result means the
                // service did not delete the request, and the caller gets the
                // OperationNotSuccessful text.
                Request request = await factory.WorkFlowService.DeleteRequestByRequestId(RequestId, SecurityContext.CurrentUser.Emp_No);

                if (request == null)
                {
                    return new JsonResult()
                    {
                        Data = new { success = false, Message = ResourcesHelper.GetMessageFromResource("OperationNotSuccessful") },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                        MaxJsonLength = Int32.MaxValue
                    };
                }
                else
                {
                    // The attachment list is read before RemoveAttachments runs, because the file
                    // names are needed to delete the files and come from those rows.
                    List<Attachment> attachments = await factory.WorkFlowService.GetAttachmentsForDelete(RequestId);
                    DeleteAttachmentsFromFolder(attachments);
                    await factory.WorkFlowService.RemoveAttachments(RequestId);

                    return new JsonResult()
                    {
                        Data = new { success = true },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                        MaxJsonLength = Int32.MaxValue
                    };
                }
            }
            catch (Exception ex)
            {
                // Here the exception text is returned under the key ex, whereas the null-result
                // branch above uses Message.
                return new JsonResult()
                {
                    Data = new { success = false, ex = ex.Message },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                    MaxJsonLength = Int32.MaxValue
                };
            }
            #endregion
        }

        /// <summary>
        /// Deletes one attachment, but only when it exists and its request belongs to the signed-in
        /// user.
        /// </summary>
        [AuthorizeUser, AjaxOnly, HttpPost]
        public async Task<JsonResult> DeleteFileById(int AttachmentId)
        {
            #region Action Values
            Attachment attach = await factory.WorkFlowService.GetAttachmentById(AttachmentId);

            // The null-conditional makes a missing request detail compare as null, which fails the
            // ownership test and falls to the else branch.
            if (attach != null && (await factory.MobileService.GetRequestDetailde(attach.RequestId))?.EmpNo == SecurityContext.CurrentUser.Emp_No)
            {
                try
                {
                    // The path is plain string concatenation of the web root, the on-site
                    // attachment folder and the stored file name. Path.Combine receives only that
                    // one argument.
                    string filePath = Path.Combine(_webRoot + Constants.DefAttachmentFolderOnSite + attach.Physic_FileName);

                    try
                    {
                        // Errors deleting the file are swallowed, so the database row is still
                        // removed when the file is already gone or locked.
                        System.IO.File.Delete(filePath);
                    }
                    catch (Exception ex) { }

                    // success reports only the database delete result. Every branch returns an
                    // empty Message.
                    bool delStatus = await factory.WorkFlowService.DeleteAttachmentAsync(AttachmentId);
                    return new JsonResult()
                    {
                        Data = new { success = delStatus, Message = "" },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                        MaxJsonLength = Int32.MaxValue
                    };

                }
                catch (Exception ex)
                {
                    return new JsonResult()
                    {
                        Data = new { success = false, Message = "" },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                        MaxJsonLength = Int32.MaxValue
                    };

                }

            }
            else
                return new JsonResult()
                {
                    Data = new { success = false, Message = "" },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                    MaxJsonLength = Int32.MaxValue
                };
            #endregion
        }

        /// <summary>
        /// Saves a new or edited request for the signed-in user, then saves its attachments under
        /// the request id the service returns.
        /// </summary>
        [AuthorizeUser, AjaxOnly, HttpPost]

        public async Task<JsonResult> SaveRequest(WFRequestInfoViewModel model, List<ValidEmployeeViewModel> employees = null)
        {
            try
            {
                // A year before 2000 is taken as "not set" (for example, the default 0001-01-01)
                // and replaced by the current moment.
                if (model.CurRequest.RequestDate.Year < 2000)
                {
                    model.CurRequest.RequestDate = DateTime.Now;
                }
                else // وارد کردن زمان در لحظه وارد کردن درخواست
                {
                    // The posted day is kept and the current time of day is attached. A posted day
                    // at midnight, saved at 14:35:12, becomes that day at 14:35:12.
                    model.CurRequest.RequestDate = model.CurRequest.RequestDate.Date.Add(DateTime.Now.TimeOfDay);
                }

                // The XML snapshot is taken before EmpNo, FlowId, ModelLeaveTypeId and ParameterId
                // are overwritten below, so it holds the values as posted.
                model.CurRequest.RequestDetailEx = SerializeToXElement(model.CurRequest);
                // Ownership is forced to the signed-in user, whatever employee number was posted.
                model.CurRequest.EmpNo = SecurityContext.CurrentUser.Emp_No;
                model.CurRequest.FlowId = model.FlowId;
                // Null leave types and parameter ids are stored as 0, the same value
                // GetByRequestId treats as "none".
                model.CurRequest.ModelLeaveTypeId = model.CurRequest.ModelLeaveTypeId == null ? 0 :
                                                    model.CurRequest.ModelLeaveTypeId;

                model.CurRequest.ParameterId = model.CurRequest.ParameterId == null ? 0 :
                                             model.CurRequest.ParameterId;


                // The returned DTO supplies the RequestId that each attachment is bound to below.
                DtoMobileRequest returnValue = await factory.WorkFlowService.SaveRequestAsyncEF(model.CurRequest);

                #region Save and refresh Attachments
                // Attachments must not be null: Count() on null throws, and the catch turns that
                // into success=false after the request itself is already saved.
                if (model.Attachments.Count() > 0)
                {
                    foreach (var a in model.Attachments)
                    {
                        a.RequestId = returnValue.RequestId;
                        // Each attachment is saved one at a time with the optional employees list,
                        // which is null when the client did not post it.
                        await factory.WorkFlowService.SaveAttachment(a, employees);
                    }

                    // return updated model
                    var attachments = await factory.WorkFlowService.GetAttachmentsForApp(returnValue.RequestId);

                    if (attachments.Count() > 0)
                    {
                        returnValue.Attachments = attachments.Select(a => new DtoMobileAttachment
                        {
                            AttchId = a.AttchId,
                            SupportType = a.SupportType,
                            Physic_FileName = a.Physic_FileName,
                            Title_FileName = a.Title_FileName,
                            Extension = a.Extension != "txt" ? a.Extension : "png",
                            RequestId = a.RequestId,
                            TimeProgramId = a.TimeProgramId,
                            MoveFile = a.MoveFile,
                            Active = a.Active,
                            UserId = a.UserId,
                            IsShowing = a.IsShowing,
                            InsertDate = a.InsertDate,
                            InsertTime = a.InsertTime,
                            LUpdate = a.LUpdate,
                            ModifyDate = a.ModifyDate,
                            ModifyTime = a.ModifyTime,
                            CompanyId = a.CompanyId,
                            ImageData = Convert.ToBase64String(System.IO.File.ReadAllBytes(System.IO.Path.Combine(
                            Constants.WF_AttachmentFolder + a.Physic_FileName)))

                        }).ToList();
                    }
                }


                #endregion
                // The response carries the saved request id and the user's admin flag, so the
                // client can decide what to show next.
                return new JsonResult()
                {
                    Data = new { success = true, requestId = returnValue.RequestId, isAdmin = SecurityContext.CurrentUser.UserType.Admin },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                    MaxJsonLength = Int32.MaxValue
                };

            }
            catch (Exception ex)
            {
                // String concatenation calls ToString on InnerException, so its type, message and
                // stack are appended. A null inner exception appends nothing.
                return new JsonResult()
                {
                    Data = new { success = false, Message = ex.Message + ex.InnerException },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                    MaxJsonLength = Int32.MaxValue
                };
            }
        }

        /// <summary>
        /// Checks whether the employee has a usable time program on the given Persian date.
        /// Failures return a localized message chosen by casting a code to TimeProgramException and
        /// looking up the member name as a resource key.
        /// </summary>
        [AuthorizeUser, AjaxOnly, HttpPost]

        public async Task<JsonResult> GetTradodFromDate(int EmpNo, string dateString)
        {
            #region Model Init
            #region WorkTime Calculations

            #region Find Employees Programe

            // The Persian date string is converted to a Gregorian DateTime before the program
            // lookup.
            List<DtoWorkTimeProgram> workTimeEmp = await factory.TimeProgramService.FindTradeOffTimeProgram(EmpNo, dateString.ToGregorianDateTime());
            #endregion

            #region Calaculate Claimed Duration
            long calcTradeOff = -1;
            // Summing the nullable OfficialDuration skips nulls, so a list whose durations are all
            // null or zero also takes this branch, just like a null or empty list.
            if (workTimeEmp == null || workTimeEmp.Count == 0 || workTimeEmp.Sum(a => a.OfficialDuration) == 0)
            {
                //کارمند برنامه جاری کاربردی ندارد
                calcTradeOff = -698003;
                return new JsonResult()
                {
                    Data = new { success = false, Message = ResourcesHelper.GetMessageFromResource(((TimeProgramException)calcTradeOff).ToString()) },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                    MaxJsonLength = Int32.MaxValue
                };
            }
            else
            {
                try
                {
                    // Summing .Value throws as soon as any entry has a null duration. The catch
                    // maps that case to code -698030.
                    calcTradeOff = workTimeEmp.Sum(a => a.OfficialDuration.Value);
                }
                catch (Exception ex)
                {
                    calcTradeOff = -698030;
                    return new JsonResult()
                    {
                        Data = new { success = false, Message = ResourcesHelper.GetMessageFromResource(((TimeProgramException)calcTradeOff).ToString()) },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                        MaxJsonLength = Int32.MaxValue
                    };
                }

            }

            #endregion

            #endregion

            #endregion

            #region action result

            return new JsonResult()
            {
                Data = new { success = false, Message = ResourcesHelper.GetMessageFromResource(((TimeProgramException)calcTradeOff).ToString()) },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                MaxJsonLength = Int32.MaxValue
            };
            #endregion
        }

        #region Visitor
        /// <summary>
        /// Lists visitors for the signed-in user, and access needs one of the listed permission
        /// codes.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 2014, 201311, 201312, 201313, 201314, 201315, 201316, 201317, 201318, 201322, 201321 })]
        public async Task<ActionResult> ReceiveVisitor()
        {
            int empNo = SecurityContext.CurrentUser.Emp_No;

            ReceiveVisitorSearchViewModel model = new ReceiveVisitorSearchViewModel();
            // IsAdmin is true only for the Administrator user group, and the current employee
            // number seeds the search Id.
            model.IsAdmin = SecurityContext.CurrentUser.UserTypeInt == (int)UserGroupType.Administrator ? true : false;
            model.Id = empNo;

            // The second argument true is passed straight to the service along with the employee
            // number.
            var myReceiveVisitors = await factory.WorkFlowService.GetVisitorsForExit(empNo, true);
            model.ListOfConfirms = new List<DtoEmpReceiveInfo>(myReceiveVisitors);

            var visitors = await factory.WorkFlowService.GetVisitorsForReceive(empNo);
            model.ListOfVisitors = new List<DtoEmpReceiveInfo>(visitors);

            // Both lists are merged and deduplicated by RequestId, keeping the first occurrence.
            // An entry already in ListOfConfirms wins over the same request from ListOfVisitors.
            // For example, request 7 in both lists is kept once, from the confirm list.
            // ListOfVisitors itself stays unchanged.
            model.ListOfConfirms = model.ListOfConfirms.Concat(model.ListOfVisitors).GroupBy(item => item.RequestId).Select(g => g.First()).ToList();

            return PartialView("~/Views/WorkFlow/ReceiveVisitor.cshtml", model);

        }

        /// <summary>
        /// Returns visitor history between two Persian dates for one employee.
        /// </summary>
        [HttpPost]
        [AuthorizeUser]
        public async Task<ActionResult> ReceiveVisitorHistories(ReceiveVisitorSearchViewModel model)
        {
            // Non-admins are always limited to their own employee number, while admins may query
            // any Id.
            model.IsAdmin = SecurityContext.CurrentUser.UserTypeInt == (int)UserGroupType.Administrator ? true : false;
            if (!model.IsAdmin)
                model.Id = SecurityContext.CurrentUser.Emp_No;

            // An Id of 0 falls back to the signed-in user, and both date strings are converted to
            // Gregorian before the query.
            var myHistories = await factory.WorkFlowService.GetVisitorsForHistories(model.Id != 0 ? model.Id : SecurityContext.CurrentUser.Emp_No,model.FromDate.ToGregorianDateTime(),model.ToDate.ToGregorianDateTime());
            model.ListOfHistories = new List<DtoEmpReceiveInfo>(myHistories);

            return PartialView("~/Views/WorkFlow/ReceiveVisitorHistories.cshtml", model);
        }
        #endregion
    }
}
