/*
 * Loads the user's branch parameters for the current Persian month, builds and sends the status
 * email for a request, computes a leave amount from the branch's cached configuration, and runs
 * the first validation pass over a mobile-submitted request. Each method creates its own helper
 * components and disposes them in finally blocks, so no component outlives its call.
 * LoadParameters writes the paramFileMonthly, paramFileYearly and branchConfig fields.
 * ValidateMobileRequest reads MonthlyFromDate and the shared in-progress request cache, then hands
 * off to a validator chosen by action type.
 */
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Fills the three parameter fields for the user's branch, using the span from day 1 to the
        /// last day of the current Persian month.
        /// </summary>
        private void LoadParameters()
        {
            // Created before the try so the finally block disposes it even if a component
            // constructor throws; it backs only the ParamFileComponent, while AccountComponent
            // uses the shared UnitOfWork.
            var db = new DalnoroEntities();
            AccountComponent accountComponent = null;
            ParamFileComponent parametrFileClassComponent = null;
            try
            {
                accountComponent = new AccountComponent(this.UnitOfWork, this.UserCachePerRequest);
                parametrFileClassComponent = new ParamFileComponent(db, this.UserCachePerRequest);

                var userCache = accountComponent.GetUserCache();

                var year = PersianDateTime.Now.Year;
                var month = PersianDateTime.Now.Month;

                List<int> parentIds = new List<int>();

                parentIds.Add(userCache.BranchCode);

                var fromDate = new PersianDateTime(year, month, 1);
                // The end day comes from CalculateDay for this year and month, so the range covers
                // the whole current month.
                var toDate = new PersianDateTime(year, month, PersianDateTime.CalculateDay(year, month));

                // FirstOrDefault leaves the field at its default when the branch has no matching
                // row, so later readers must handle that case.
                paramFileMonthly = parametrFileClassComponent.ParamFileMonthlyList(parentIds, fromDate, toDate).FirstOrDefault();

                paramFileYearly = parametrFileClassComponent.ParamFileYearlyList(parentIds, fromDate, toDate).FirstOrDefault();

                branchConfig = parametrFileClassComponent.BranchConfigList(parentIds).FirstOrDefault();
            }
            finally
            {
                // Disposes in reverse order of creation; the null-conditional calls cover a
                // component whose constructor never ran.
                parametrFileClassComponent?.Dispose();
                accountComponent?.Dispose();
                db?.Dispose();
            }
        }

        /// <summary>
        /// Returns false for an unknown accept code or when sending throws, and true otherwise,
        /// even if no body text matched the action type.
        /// </summary>
        public bool SendMail(DtoRequestForEmail request, bool? isFinalApproved, short acceptCode, string branchEmailSignature)
        {
            var body = String.Empty;
            var hasError = true;
            // GenderId 1 selects the first of the two prefix strings; every other value, including
            // 0, selects the second.
            string gender = request.GenderId == 1 ? "جناب آقای" : "سرکار خانم";

            string confirmStatus;

            // Every non-returning branch sets confirmStatus, and two branches clear hasError.
            // Example: CorrectSelection with isFinalApproved false clears hasError, so the body is
            // not wrapped in the red div and gets no signature.
            switch ((AcceptCodeEnum)acceptCode)
            {
                case AcceptCodeEnum.CorrectSelection:
                    if (isFinalApproved.HasValue)
                    {
                        if (isFinalApproved == true)
                        {
                            confirmStatus = "تایید گردید";
                        }
                        else
                        {
                            confirmStatus = "تایید نشد";
                            hasError = false;
                        }
                    }
                    else
                    {
                        confirmStatus = "ثبت گردید";
                    }
                    break;
                case AcceptCodeEnum.CanceledSelection:
                    confirmStatus = "ابطال گردید";
                    break;
                case AcceptCodeEnum.CanceledUnAcceptableSelection:
                    confirmStatus = "ابطال نگردید";
                    hasError = false;
                    break;
                default:
                    // Leaves before any email is built or sent.
                    return false;
            }

            ActionEnum actionType = (ActionEnum)request.ActionType;

            switch (actionType)
            {
                case ActionEnum.AddFromWorkCard:
                case ActionEnum.AddFromEmployee:
                case ActionEnum.RequestRegisterOnBehalfOfSubordinates:
                    {
                        var toDate = request.ToDateTime;
                        // With no ToDateTime, body stays empty and the email is still sent,
                        // carrying only the wrapper markup.
                        if (toDate.HasValue)
                        {
                            body = $"{gender} {request.FullName} <br/>" +
                                   $"با سلام <br/>درخواست شماره {request.BaseKey}  درخواست های غایبانه شما از تاریخ  {request.FromDateTime.ToPersianDateStringWithweek()} الی {request.ToDateTime.ToPersianDateStringWithweek()} {confirmStatus}.<br/>";
                        }
                        break;
                    }
                case ActionEnum.TrafficRequiredFromWorkCard:
                case ActionEnum.TrafficRequiredFromEmployee:
                case ActionEnum.TrafficRequiredJustification:
                case ActionEnum.CardOpeningByWatchman:
                case ActionEnum.AddForgillPunch:
                case ActionEnum.RequestApprovedHourlyLeave:
                case ActionEnum.RollCall:
                    {
                        body = $"{gender} {request.FullName} <br/>با سلام <br/>درخواست شماره {request.BaseKey} شما در تاریخ {request.FromDateTime.ToPersianDateStringWithweek()} ساعت {request.FromDateTime.ToPersianTimeString()} {confirmStatus}.<br/>";
                        break;
                    }
                case ActionEnum.OverTime:
                    {
                        body = $"{gender} {request.FullName}<br/> با سلام <br/> درخواست شماره {request.BaseKey}  اضافه کار شما در تاریخ {request.FromDateTime.ToPersianDateStringWithweek()} به مدت {request.Description} ساعت {confirmStatus}.<br/>";
                        break;
                    }
            }

            // Only when hasError is still true is the text shown in red with the branch signature
            // appended.
            if (hasError)
            {
                body = $"<div style='color:Red'>{body}</div> <br/>{branchEmailSignature}";
            }

            // Wraps every body in a right-to-left table, including an empty one.
            body = "<table  style='direction: rtl;float: right;font-family:tahoma'><tr><td>" + body + "</td></tr></table>";

            UtilityComponent utilityComponent = new UtilityComponent(this.UnitOfWork, this.UserCachePerRequest);
            try
            {
                // The subject is the full name followed by the status text, and RoleName is the
                // first argument. Any exception from sending falls to the catch block and yields
                // false.
                utilityComponent.SendEmail(request.RoleName, $"{request.FullName} {confirmStatus}", body);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                utilityComponent?.Dispose();
            }
        }

        /// <summary>
        /// Any exception, including a missing branch config, turns into 0 rather than reaching the
        /// caller.
        /// </summary>
        int CalculateLeaveAmount(double maxCountSides, ActionEnum actionType, DateTime fromDate, DateTime? toDate)
        {
            try
            {
                AccountComponent accountComponent = new AccountComponent(this.UnitOfWork, this.UserCachePerRequest);
                try
                {
                    ParamFileComponent parametrFileClassComponent = new ParamFileComponent(this.UnitOfWork, this.UserCachePerRequest);
                    try
                    {
                        var userCache = accountComponent.GetUserCache();
                        // First throws when the cache has no config for the user's branch; the
                        // outer catch turns that into a result of 0.
                        var branchConfigCache = parametrFileClassComponent.ListCachedBranchConfigs(row => row.BranchCode == userCache.BranchCode).First();

                        // The branch's MonthlyFromDate is passed through as the start of the
                        // monthly period.
                        return requestBusinessObject.GetRemainingDaysForNextMonth(maxCountSides, actionType, fromDate, toDate, branchConfigCache.MonthlyFromDate);
                    }
                    finally
                    {
                        parametrFileClassComponent?.Dispose();
                    }
                }
                finally
                {
                    accountComponent?.Dispose();
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Checks run in order, and the first failure decides the result. Only the absence
        /// validator receives errParameter.
        /// </summary>
        private OperationResultStatus ValidateMobileRequest(DtoMobileRequestForSave request, DtoMobileWfCardType noCard, ref string errParameter)
        {
            if (request.CardType < 1)
                return OperationResultStatus.CardTypeIsNotValid;

            if (request.NoCard < 1)
                return OperationResultStatus.NoCardIsNotValid;

            // Rejects the request while an entry for the same NoCard and CardType pair is still
            // held in the shared cache.
            if (CacheManagement.Instance.RequestsInProgress.Find(request.NoCard, request.CardType) != null)
                return OperationResultStatus.RequestIsInProgress;

            // Only the Real card type requires a PayCode.
            if (noCard == DtoMobileWfCardType.Real)
            {
                if (string.IsNullOrWhiteSpace(request.PayCode))
                    return OperationResultStatus.CardTypePermissionError;
            }

            // Compares dates only, so a request at any hour on the first day of the monthly period
            // passes.
            if (request.FromDateTime.Date < this.MonthlyFromDate.Date)
                return OperationResultStatus.DateIsNotFromCurrentMonth;

            switch (request.ActionType)
            {
                case ActionEnum.AddFromWorkCard:
                case ActionEnum.AddFromEmployee:
                case ActionEnum.RequestRegisterOnBehalfOfSubordinates:
                    return ValidateAbsenceRequest(request, ref errParameter);

                case ActionEnum.TrafficRequiredFromWorkCard:
                case ActionEnum.OverTime:
                case ActionEnum.TrafficRequiredFromEmployee:
                case ActionEnum.AddForgillPunch:
                case ActionEnum.DeletePunch:
                    return ValidateSaveRequestDates(request);

                case ActionEnum.RequestApprovedHourlyLeave:
                    return ValidateSaveRequestBranchRules(request);

                default:
                    // Action types not listed above, such as CardOpeningByWatchman and RollCall,
                    // fail here even though SendMail builds bodies for them.
                    return OperationResultStatus.RequestNotFound;
            }
        }
    }
}
