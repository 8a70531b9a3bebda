/*
 * Checks a workflow request before it is saved and builds the mobile-facing result that reports
 * whether the save may go ahead. SaveToDalnoro copies the incoming request into a result object
 * and sets defaults. It then branches on the request type, and each branch runs its own pre-save
 * checks. A failed check fills in the status, message and notification code and returns early.
 * Requests that pass, and any type with no branch, fall through to a log entry that records both
 * the request and the result as JSON.
 */
using System;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.ExternalResources;
using Dalnoro.ExternalResources.Extentions;
using Dalnoro.ExternalResources.ServiceRefrencesResource.InOutAppServiceReferenceResources;
using Dalnoro.ExternalResources.ServiceRefrencesResource.DalnoroPaymentAppServiceReferenceResources;
using Dalnoro.ExternalResources.ServiceRefrencesResource.Services_SMS;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Newtonsoft.Json;
using static System.Transactions.TransactionScopeOption;
using System.Data.Entity;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        #region ========================================
        #region ~~~~~~~~Manage Request~~~~~~~~~
        /// <summary>
        /// Returns a result built from reqInc. Failing branches set Status to Error or
        /// BusinessRuleValidation, and most of them also set NextState to SentToFormReferer and
        /// NotificationCode to 0. Paths that fall through to the end do not assign Status in this
        /// method, so the caller sees whatever the copy and defaults left there.
        /// </summary>
        public DtoMobileRequestForSaveToDalnoro SaveToDalnoro(DtoRequestInfo reqInc)
        {
            // Stays null until a branch assigns it. The branches that later read employeeId.Value
            // assign it first within the same branch.
            int? employeeId = null;

            var ret = new DtoMobileRequestForSaveToDalnoro();
            ret.CopyFrom(reqInc);
            // Casts the numeric value of the workflow model's Automatic next state to
            // ApproveStateEnum. This is the default for every path that does not overwrite it.
            ret.NextState = (ApproveStateEnum)Request.WF.Models.RequestApproveState.NextStateEnum.Automatic;
            // The sense is inverted: IsNeededApprove 0 gives NeedApprove true, and any other
            // value, for example 1, gives false.
            ret.NeedApprove = (reqInc.IsNeededApprove == (short)0);
            // The using block disposes accountCo on every exit, including each early return inside
            // it.
            using (var accountCo = new AccountComponent())
            {
                DtoDataFile dataFil = null;
                string message = string.Empty;
                // Starts as WaittingForFurther. Only the FavorableShiftSacrificeService branch
                // changes it.
                AcceptCodeEnum accept = AcceptCodeEnum.WaittingForFurther;
                bool usedCapacityShotDayHours = UsedCapacityShotDayHours(reqInc);
                // Carries the requester and servant ids into SoatConfirmationRequest, which
                // receives it by ref together with dataFil, authorizationorgUserId and message.
                var roleUserObj = new DtoIsInRoleCategoryInput();
                roleUserObj.RequestByOrgUserId = reqInc.RequestByOrgUserId;
                roleUserObj.ServantUserId = reqInc.ServantId;
                roleUserObj.Message = string.Empty;
                string authorizationorgUserId = string.Empty;

                // This request type is created entirely by SoatConfirmationRequest under the
                // HourlyAssignment type. Both of its outcomes return here, so the JSON log at the
                // end is never written for it.
                if (reqInc.RequestType == DodRequestType.SoatInDailyWorkshift)
                {
                    int newRequestId = SoatConfirmationRequest(reqInc, RequestTypeEnum.HourlyAssignment, reqInc.RequestByOrgUserId,
                        ref dataFil, ref roleUserObj, ref authorizationorgUserId, ref message);
                    // Any value below the integer value of OperationResultStatus.Successful counts
                    // as failure. Otherwise the value is used as the new request id, and the
                    // message filled in by the call is passed back.
                    if (newRequestId < (int)OperationResultStatus.Successful)
                    {
                        ret.NeedApprove = false;//برای اینکه نوتیفیکشن برای واسط ها ارسال نشه
                        ret.Status = OperationResultStatus.Error;
                        return ret;
                    }
                    ret.RequestId = newRequestId;
                    ret.Message = message;
                    return ret;
                }
                else if (reqInc.RequestType == DodRequestType.Overtime2)
                {
                    // For Overtime2 the employee id comes from ServantId. The check itself is done
                    // by Overtime2RequestSaveBeforeChecks.
                    int employeeIdfS = StaticTools.ConvertTo<int>(reqInc.ServantId);
                    email em = _dbContext.email.FirstOrDefault(a => a.employee_id == employeeIdfS);
                    if (employeeId == null)
                        employeeId = reqInc.ServantId.ConvertTo<int>();
                    if (employeeId != null)
                    {
                        int emplyId = employeeId.ConvertTo<int>();
                        // The pre-check returns a quantity. Zero or a negative value rejects the
                        // request, and the message set through the out parameter becomes the
                        // result message.
                        long quantity = Overtime2RequestSaveBeforeChecks(reqInc, out dataFil, out message);
                        if (quantity <= 0)
                        {
                            ret.Status = OperationResultStatus.Error;
                            ret.Message = message;
                            return ret;
                        }
                    }
                    else
                    {
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = message;
                        return ret;
                    }
                }
                else if (reqInc.RequestType == DodRequestType.HourlyService || reqInc.RequestType == DodRequestType.FavorableCommuteService)
                {

                    // Both bounds are required. Start is tested before end, so a request missing
                    // both reports the missing start.
                    DateTime? sTime = reqInc.StartDateTime;
                    if (sTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "ساعت شروع مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    DateTime? eTime = reqInc.EndDateTime;
                    if (eTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "ساعت پایان مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    int employeeIdfS = StaticTools.ConvertTo<int>(reqInc.ServantId);
                    email em = _dbContext.email.FirstOrDefault(a => a.employee_id == employeeIdfS);
                    // The full start DateTime is passed, but only the hour of the end time is
                    // passed, as a short, so minutes are dropped. For example, an end of 14:45 is
                    // passed as 14. The trailing true and the out message go to the
                    // favorable-workshift check.
                    var resultWorkShift = FavorableWorkshiftRequestDateTimeSaveBeforeChecks(reqInc.RequestByOrgUserId, (int)reqInc.ServantId
                               , sTime.Value, (short)eTime.Value.Hour
                               , (short)reqInc.RequestType, reqInc.WorkModeBitId
                               , true, out message);
                    // A failed workshift check is reported as BusinessRuleValidation rather than
                    // Error. The checker's message is prefixed with "#", as in the other
                    // access-check failures.
                    if (!resultWorkShift)
                    {
                        ret.Status = OperationResultStatus.BusinessRuleValidation;
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Message = "#" + message;
                        ret.NotificationCode = 0;
                        return ret;
                    }
                }
                else if (reqInc.RequestType == DodRequestType.ShortlyCommuteService)
                {
                    // These ConvertTo calls run without a prior null test, unlike the branches
                    // above. The employee id here is looked up from the personnel code through
                    // PersonnelCodeToUserName, rather than taken directly from ServantId.
                    DateTime sTime = reqInc.StartDateTime.ConvertTo<DateTime>();
                    DateTime eTime = reqInc.EndDateTime.ConvertTo<DateTime>();
                    int employeeIdfS = StaticTools.ConvertTo<int>(reqInc.ServantId);
                    email em = _dbContext.email.FirstOrDefault(a => a.employee_id == employeeIdfS);
                    employeeId = PersonnelCodeToUserName(Convert.ToInt32(reqInc.ServantId));

                    if (employeeId != null)
                    {
                        // The duration is the end time of day minus the start time of day, with
                        // the date part ignored. For example, 08:30 to 10:15 gives 01:45. The
                        // first two elements of the converted array become the two Int16 duration
                        // arguments.
                        short[] rodWorkTime = RodWorkModeComponent.ConvertTimeSpanToShort(eTime.TimeOfDay - sTime.TimeOfDay);
                        // The in/out user type passed here is Private. The request type is mapped
                        // to the attendance enum through EnumConvertor before the check.
                        if (!CheckUserAccessToRequestDateTime(reqInc.RequestByOrgUserId, employeeId.Value, sTime,
                                Convert.ToInt16(rodWorkTime[0]),
                                Convert.ToInt16(rodWorkTime[1]),
                                Convert.ToInt32(Np_Semnthly_userTypeInOut.Private),
                                RodWorkModeComponent.EnumConvertor((RodRequestTypesEnum)reqInc.RequestType), reqInc.WorkModeBitId,
                                ref message))
                        {

                            ret.Status = OperationResultStatus.BusinessRuleValidation;
                            ret.Message = "#" + message;
                            ret.NotificationCode = 0;
                            return ret;
                        }
                    }
                    else
                    {
                        // Reached when no user name maps to the personnel code. No step in this
                        // branch has set message yet, so the result message is only the "#"
                        // prefix.
                        ret.Status = OperationResultStatus.BusinessRuleValidation;
                        ret.Message = "#" + message;
                        ret.NotificationCode = 0;
                        return ret;
                    }
                }
                else if (reqInc.RequestType == DodRequestType.ShiftRequest)
                {
                    // The duration uses time of day only. A TimeSpan's Hours and Minutes share its
                    // sign. For example, 09:00 to 17:30 gives 8h30 and passes. 17:00 to 09:00
                    // gives Hours -8, and 10:00 to 10:30 reversed gives Minutes -30, so both are
                    // rejected. Equal times give zero and are rejected as well.
                    var durationTimeOfDay = reqInc.EndDateTime.ConvertTo<DateTime>().TimeOfDay - reqInc.StartDateTime.ConvertTo<DateTime>().TimeOfDay;
                    if (durationTimeOfDay.Hours < 0 || durationTimeOfDay.Minutes < 0 || (durationTimeOfDay.Hours == 0 && durationTimeOfDay.Minutes == 0))
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "مدت معتبر نمی باشد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    employeeId = reqInc.ServantId.ConvertTo<int>();
                    // Runs the shift pre-save check with the start DateTime. Afterwards this
                    // branch continues to the log at the end of the method.
                    ShiftRequestSaveBeforeChecks(reqInc, employeeId.Value, reqInc.StartDateTime.ConvertTo<DateTime>(), out dataFil, out message);
                }
                else if (reqInc.RequestType == DodRequestType.FavorableShiftSacrificeService)
                {
                    DateTime sTime;
                    string errMessage = string.Empty;
                    if (reqInc.StartDateTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "ساعت شروع مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    if (reqInc.EndDateTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "ساعت پایان مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    sTime = reqInc.StartDateTime.ConvertTo<DateTime>();
                    // An AlarmTime of 0 becomes 15. The two work-mode cases below override this:
                    // ExtraLeave reuses the raw AlarmTime value as the accept code and as the
                    // alarm, while FreePayment fixes the alarm at 59.
                    var alarmTime = reqInc.AlarmTime != 0 ? reqInc.AlarmTime : 15;
                    if (reqInc.WorkModeBitId == (int)RequestForWorkModeEnum.ExtraLeave)
                    {
                        accept = (AcceptCodeEnum)Convert.ToInt16(reqInc.AlarmTime);
                        alarmTime = Convert.ToInt16(reqInc.AlarmTime);
                    }
                    else if (reqInc.WorkModeBitId == (int)RequestForWorkModeEnum.FreePayment)
                    {
                        accept = AcceptCodeEnum.WaittingForFurther;
                        alarmTime = 59;
                    }
                    // Only the whole hours of start and end are checked. 0 is passed as the
                    // in/out user type.
                    if (!CheckUserAccessToRequestDateTime(reqInc.RequestByOrgUserId, (int)reqInc.ServantId, sTime, reqInc.StartDateTime.ConvertTo<DateTime>().TimeOfDay.Hours,
                     reqInc.EndDateTime.ConvertTo<DateTime>().TimeOfDay.Hours, 0,
                     (RodRequestTypesEnum)reqInc.RequestType, reqInc.WorkModeBitId, ref errMessage))
                    {
                        // This failure reports errMessage, which is local to this branch, rather
                        // than the shared message variable.
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "#" + errMessage;
                        ret.NotificationCode = 0;
                        return ret;
                    }
                }
                else if (reqInc.RequestType == DodRequestType.ShowUnSyncMoveRequest)
                {
                    // Uses the same time-of-day duration rule as ShiftRequest, so negative and
                    // zero durations are rejected before the access check.
                    var durationTimeOfDay = reqInc.EndDateTime.ConvertTo<DateTime>().TimeOfDay - reqInc.StartDateTime.ConvertTo<DateTime>().TimeOfDay;
                    if (durationTimeOfDay.Hours < 0 || durationTimeOfDay.Minutes < 0 || (durationTimeOfDay.Hours == 0 && durationTimeOfDay.Minutes == 0))
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "مدت معتبر نمی باشد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    var alarmTime = reqInc.AlarmTime != 0 ? reqInc.AlarmTime : 15;
                    DateTime sTime = reqInc.StartDateTime.ConvertTo<DateTime>();
                    string errMessage = string.Empty;
                    // Unlike the sacrifice branch, this check passes Normal_Worker as the in/out
                    // user type. Again only the whole hours of start and end are sent.
                    if (!CheckUserAccessToRequestDateTime(reqInc.RequestByOrgUserId, (int)reqInc.ServantId, sTime, reqInc.StartDateTime.ConvertTo<DateTime>().TimeOfDay.Hours,
                     reqInc.EndDateTime.ConvertTo<DateTime>().TimeOfDay.Hours, (int)Np_Semnthly_userTypeInOut.Normal_Worker,
                     (RodRequestTypesEnum)reqInc.RequestType, reqInc.WorkModeBitId, ref errMessage))
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        // A fixed explanatory prefix is put in front of the checker's own message,
                        // which keeps the "#" marker at the start.
                        ret.Message = "#در برنامه حضوروغیاب اعمال نشد!! " + errMessage;
                        ret.NotificationCode = 0;
                        return ret;
                    }
                }
                else if (reqInc.RequestType == DodRequestType.NotAttendProjrctService)
                {
                    // Both dates are required before the day count can be computed.
                    if (reqInc.StartDateTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "تاریخ  شروع مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    if (reqInc.EndDateTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "تاریخ پایان مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    int mass = reqInc.TimeMass.ConvertTo<int>();
                    // The day count is the calendar-date difference, and day + 1 counts both ends.
                    // For example, start on the 1st and end on the 5th gives day 4 and 5 days.
                    // With TimeMass 4, that exceeds the limit and is rejected for the first
                    // employee title.
                    int day = (reqInc.EndDateTime.ToDateTime().Date - reqInc.StartDateTime.ToDateTime().Date).TotalDays.ToInteger();
                    employeeId = reqInc.ServantId.ConvertTo<int>();
                    EmployeeVM emp = _personData.GetEmployee(Convert.ToInt32(employeeId));
                    // The title comparison is an exact string match. A request within TimeMass for
                    // the first title does not return here and goes on to the project lookup in
                    // the next test.
                    if (day + 1 > mass && emp.employeetypetitle == "مسئول پروژه")
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "#                                    مدت درخواستی برای " +
                                      reqInc.LogicalTitle + "                               در محدودیت 5 روز کاری می باشد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    else if (emp.employeetypetitle == "مسئول پروژه" || emp.employeetypetitle == "سرپرست" || emp.employeetypetitle == "کارشناس تسلط" || emp.employeetypetitle == "سرپرست اجرای فاز" || emp.employeetypetitle == "بازرس ")
                    {
                        proj_detailsComponent _proj_detailsCo = proj_detailsComponent.CreateInstanceByPerson(_personData);
                        // Asks for the projects of this employee using filter type 2, with
                        // arguments 0 and 1. Only the first returned project is examined.
                        var resProjects = _proj_detailsCo.GetProjectList(0, 1, ref message, new proj_detailsVM() { filterType = 2, filterForEmployeeId = Convert.ToInt32(employeeId) }).ToList();
                        if (resProjects != null && resProjects.Count > 0)
                        {
                            var project_code = resProjects[0].project_code;
                            if (project_code != null && project_code != "")
                            {
                                DtoJudgmentAuthorization.JudgmentAuthorization UserAuthorization = NpRequestByOrgUserAuthorizationCategory(reqInc.RequestByOrgUserId);
                                // A non-empty project code ends the save with
                                // SuccessfulWithMessage and notification code 2. This return also
                                // skips the JSON log.
                                ret.NotificationCode = 2;
                                ret.Status = OperationResultStatus.SuccessfulWithMessage;
                                ret.Message = "باید از طرف سازمان امور به همراه پروژه گزینش گردید";
                                return ret;
                            }
                        }
                    }
                }
                else if (reqInc.RequestType == DodRequestType.DelayInPrivateCause ||
                         reqInc.RequestType == DodRequestType.EarlyLeaveInPrivateCause)
                {
                    // Both bounds and a non-zero TimeMass are required before the range is saved.
                    if (reqInc.StartDateTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "بازه زمانی  مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    if (reqInc.EndDateTime == null)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "تاریخ پایان مقدار ندارد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    if (reqInc.TimeMass == 0)
                    {
                        ret.NextState = ApproveStateEnum.SentToFormReferer;
                        ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                        ret.Status = OperationResultStatus.Error;
                        ret.Message = "مدت معتبر نمی باشد";
                        ret.NotificationCode = 0;
                        return ret;
                    }
                    var massTime = reqInc.TimeMass;
                    employeeId = reqInc.ServantId.ConvertTo<int>();

                    // 500 is only a starting value. The outer condition admits just these two
                    // request types, so one of the two assignments below always replaces it.
                    short rodRequestTypeId = 500;
                    if (reqInc.RequestType == DodRequestType.DelayInPrivateCause)
                        rodRequestTypeId = (short)RodRequestTypesEnum.DelayInPrivateCause;
                    else if (reqInc.RequestType == DodRequestType.EarlyLeaveInPrivateCause)
                        rodRequestTypeId = (short)RodRequestTypesEnum.EarlyLeaveInPrivateCause;

                    DateTime sTime = (DateTime)reqInc.StartDateTime.ConvertTo<DateTime>();
                    DateTime eTime = (DateTime)reqInc.EndDateTime.ConvertTo<DateTime>();
                    // Dates are sent both as Persian calendar strings from ConvertToPersianDate
                    // and as DateTimes, with times taken from TimeOfDay. TimeMass is carried in
                    // NumberOfPersons.
                    DtoRangeSaveInput rangeInput = new DtoRangeSaveInput()
                    {
                        BonusDirectoryId = null,
                        Description = reqInc.Description,
                        EndDate = ConvertToPersianDate((DateTime)reqInc.EndDateTime.ConvertTo<DateTime>().Date),
                        EndDateTime = (DateTime)reqInc.EndDateTime.ConvertTo<DateTime>(),
                        EndTime = eTime.TimeOfDay,
                        NumberOfPersons =Convert.ToInt32(reqInc.TimeMass),
                        RoadId = null,
                        RodRequestTypeId = rodRequestTypeId,
                        StartDate = ConvertToPersianDate(sTime.Date),
                        StartDateTime = sTime,
                        StartTime = sTime.TimeOfDay,
                        WorkModeBit =reqInc.WorkModeBitId,
                        OrganizationPostCategoryId = null,
                        LogicalTitle = reqInc.LogicalTitle,

                    };
                    // The requester id is assigned on RodRangeComponent before BuildInstance(this)
                    // creates the component that runs QuickSaveForProject.
                    RodRangeComponent._userId = reqInc.RequestByOrgUserId;
                    rangeInput.EmployeeId = employeeId.Value;
                    rangeInput.RequestByOrgUserId = reqInc.RequestByOrgUserId;
                    var rangeRes = RodRangeComponent.BuildInstance(this)
                        .QuickSaveForProject(rangeInput);
                }
                else if (reqInc.RequestType == DodRequestType.CancelAction)
                {
                    // ReferringRequestId names the request that is being cancelled.
                    int requestId = reqInc.ReferringRequestId.ConvertTo<int>();

                    var relConfirm = _wfData.ConfirmReferringRequestsForResult(requestId);
                    // When no referring-request confirmation result exists, the whole referenced
                    // request is archived as Rejected. The approve state's own requester is used
                    // for both user arguments, and its approve-state id for both id arguments.
                    if (relConfirm == null)
                    {
                        var requestApproveState = _wfData.GetRequestApproveStateByRequestId(reqInc.ReferringRequestId.Value);
                        var _requestComponent = RequestComponent.CreateInstance();
                        var resConfirm = _requestComponent.RequestArchive(requestApproveState.RequestByOrgUserId, requestApproveState.RequestApproveStateId,
                            requestApproveState.RequestByOrgUserId, AcceptCodeEnum.Rejected.ConvertTo<short>(), requestApproveState.RequestApproveStateId);
                        // Written as != true rather than a negation, so a result that is not
                        // exactly true counts as failure.
                        if (resConfirm != true)
                        {
                            ret.NextState = ApproveStateEnum.SentToFormReferer;
                            ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                            ret.Status = OperationResultStatus.Error;
                            ret.Message = "کل درخواست باطل نشد";
                            ret.NotificationCode = 0;
                            return ret;
                        }
                    }
                    else
                    {

                        // Otherwise the cancel action is finished according to the stored setting.
                        // IsDefault 1 passes false, and any other value, for example 0, passes
                        // true.
                        DodCancelAction cancelActionSetting = GetLoadCancelActionSetting();
                        DtoRequestApproveStateFlowForReject backResult;
                        bool cancelActionResult = EndCancelActionSuccessfull(reqInc.RequestByOrgUserId, cancelActionSetting.IsDefault == 1 ? false : true, out backResult);
                        if (cancelActionResult == false)
                        {
                            ret.NextState = ApproveStateEnum.SentToFormReferer;
                            ret.AcceptCode = AcceptCodeEnum.WaittingForFurther;
                            ret.Status = OperationResultStatus.Error;
                            ret.Message = "کل درخواست باطل نشد";
                            ret.NotificationCode = 0;
                            return ret;
                        }
                    }
                }
            }

            // Reached only by paths that did not return early, including passing checks and
            // request types with no branch above, such as OvertimeService.
            LoggingService.LogInfo(JsonConvert.SerializeObject(reqInc) + JsonConvert.SerializeObject(ret));
            return ret;
        }

        /// <summary>
        /// Returns true for exactly three request types: SoatInDailyWorkshift,
        /// ShortlyCommuteService and OvertimeService. Every other type gives false.
        /// </summary>
        private bool UsedCapacityShotDayHours(DtoRequestInfo reqInc)
        {
            if (reqInc.RequestType == DodRequestType.SoatInDailyWorkshift ||
                reqInc.RequestType == DodRequestType.ShortlyCommuteService ||
                reqInc.RequestType == DodRequestType.OvertimeService)
                return true;

            return false;
        }
        #endregion ====================================
        #endregion ====================================
    }
}
