/*
 * Validates and records requests to revoke or change leave and missions, and saves leave or
 * mission entries. RevokeRequest chooses a check by the request's ActionEnum. It returns
 * invalidInputParam at once when a needed time is missing; otherwise it adds an error code for a
 * failed check, and it logs the request only when the result is still zero. The DtoRequestInfo
 * overload of MorMamSave works out the end date, using a parallel-approval record's duration when
 * one exists. It then hands the range to the int overload, which builds a Mor_Mam row and stores
 * it through MorMamComponent.
 */
using System;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Microsoft.CSharp.RuntimeBinder;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Business.Dalnoro;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        #region Request Revoke
        /// <summary>
        /// ابطال مرخصی موقت، ماموریت یا اصلاح مدت زمان یک درخواست
        /// </summary>
        /// <param name="reqInc">اطلاعات مربوط به درخواست ابطال</param> 
        /// <param name="msg">پاسخ</param>
        public int RevokeRequest(DtoRequestInfo reqInc, bool isDay, ref DtoDataFile dtoDataFile, double currentEmpNo, ref string msg)
        {
            // Failed checks below add their error code to this value; the log step at the end runs
            // only if it is still zero.
            int proposingCode = AppErrors.success;


            // Actions not listed here pass through the switch with no check and go straight to the
            // log step.
            switch (reqInc.ActionEnum)
            {
                case ActionEnum.FixMMPolicy:
                    // EtaTime is needed for the file lookup, so it is checked first; StaTime is
                    // only demanded once a file has been found.
                    if (reqInc.EtaTime == null)
                    {
                        msg = "ساعت پایان مقدار ندارد";
                        return AppErrors.invalidInputParam;
                    }
                    // The lookup uses the person, the start date and the end time; a null result
                    // means no matching file and leads to fileNotFound.
                    DtoDataFile fileDataCheck = CheckFilePath(reqInc.PersonalCode, reqInc.StartDate, (short)reqInc.EtaTime.Value);
                    if (fileDataCheck != null)
                    {
                        if (reqInc.StaTime == null)
                        {
                            msg = "ساعت شروع مقدار ندارد";
                            return AppErrors.invalidInputParam;
                        }
                        // End times below 990 go to the exit check; any other end time goes to the
                        // daily mission check, which uses the found file's start date rather than
                        // the request's.
                        if (reqInc.EtaTime < 990)
                        {
                            string emp = string.Empty;
                            if (!IsValidMerExitCheck((short)AllProposition.Day, reqInc.StartDate, (short)reqInc.StaTime.Value, reqInc.PersonalCode, reqInc.Duration, ref emp))
                            {
                                proposingCode += AppErrors.DutyWithMerIsExists;
                            }
                        }
                        else if (DayMissionCheck(fileDataCheck.StartDate.HideDatePType(), (short)reqInc.EtaTime.Value, (short)reqInc.StaTime.Value, reqInc.PersonalCode, (short)AllProposition.Day, true, ref msg) == false)
                        {
                            proposingCode += AppErrors.getInformOfHireD;
                        }
                    }
                    else
                    {
                        proposingCode += AppErrors.fileNotFound;
                    }
                    break;

                case ActionEnum.SetUserAs24Hours:
                    if (reqInc.StaTime == null)
                    {
                        msg = "ساعت شروع مقدار ندارد";
                        return AppErrors.invalidInputParam;
                    }
                    DateTime startBefore = reqInc.StartDate.Date;
                    // StaTime is passed as both the start and the end time of the checked window.
                    MissionCheckBeforeInform(startBefore, (short)reqInc.StaTime.Value, (short)reqInc.StaTime.Value, reqInc.PersonalCode, "0", (short)reqInc.TypeId, ref msg);
                    break;
                case ActionEnum.RevokeDailyLeave:
                    DateTime? sDateTime_TL = reqInc.SentDate;
                    // Without a SentDate no end date is known, so the daily leave check is skipped
                    // and the code stays unchanged.
                    if (sDateTime_TL.HasValue)
                    {
                        if (!LeaveMissionCheckBeforeInform(reqInc.PersonalCode, reqInc.StartDate, reqInc.SentDate.Value))
                        {
                            proposingCode += AppErrors.getInformOfHireD;
                        }
                    }
                    break;
                case ActionEnum.FixHourMissionPolicy:
                    if (reqInc.StaTime == null)
                    {
                        msg = "ساعت شروع مقدار ندارد";
                        return AppErrors.invalidInputParam;
                    }
                    if (!IsValidHourMissionTime(reqInc.StartDate, (short)reqInc.StaTime.Value, reqInc.PersonalCode, ref msg))
                    {
                        proposingCode += AppErrors.getInformOfHireD;
                    }
                    break;
                case ActionEnum.ChangeLeaveTemporary:
                case ActionEnum.RevokeLeaveTemporary:
                    // A parallel-approval record for this request takes precedence and its
                    // Duration sets the end date; SentDate is used only when no record exists.
                    DtoMobileRequestParallelApproval parallelApproval = Db_MobileRequestParallelApproval_GetOne(reqInc.RequestId);
                    if (parallelApproval != null)
                    {
                        // A record with zero or negative Duration skips the range check entirely.
                        if (parallelApproval.Duration > 0)
                        {
                            // The range is inclusive: a start on day 10 with Duration 3 gives an
                            // end of day 10 + 2, which is day 12.
                            DateTime endDate = reqInc.StartDate.AddDays(parallelApproval.Duration - 1);
                            if (!IsValidLeaveRange(reqInc.PersonalCode, (short)reqInc.TypeId, reqInc.StartDate.DateTimeToPersianIntDate(), endDate.DateTimeToPersianIntDate()))
                            {
                                proposingCode += AppErrors.getInformOfHireD;
                            }
                        }
                    }
                    else if (reqInc.SentDate.HasValue)
                    {
                        if (!IsValidLeaveRange(reqInc.PersonalCode, (short)reqInc.TypeId, reqInc.StartDate.DateTimeToPersianIntDate(), reqInc.SentDate.Value.DateTimeToPersianIntDate()))
                        {
                            proposingCode += AppErrors.getInformOfHireD;
                        }
                    }
                    break;
                case ActionEnum.RevokeMission:
                case ActionEnum.ChangeHourlyMissionsEndTime:
                    // Both times are required here, unlike SetUserAs24Hours, which uses the start
                    // time for both ends.
                    if (reqInc.StaTime == null)
                    {
                        msg = "ساعت شروع مقدار ندارد";
                        return AppErrors.invalidInputParam;
                    }
                    if (reqInc.EtaTime == null)
                    {
                        msg = "ساعت پایان مقدار ندارد";
                        return AppErrors.invalidInputParam;
                    }
                    DateTime startBefore_Mission = reqInc.StartDate.Date;
                    MissionCheckBeforeInform(startBefore_Mission, (short)reqInc.StaTime.Value, (short)reqInc.EtaTime.Value, reqInc.PersonalCode, "0", (short)reqInc.TypeId, ref msg);
                    break;
            }
            // Logging happens only when every check passed; a failed log adds InvalidLog to the
            // result returned to the caller.
            if (proposingCode == 0 && !LogRequest(true, reqInc.Id, reqInc.RequestId, "", (short)0, reqInc))
            {
                proposingCode += AppErrors.InvalidLog;
            }
            return proposingCode;
        }
        #endregion

        #region Leave Save

        /// <summary>
        /// ثبت یک تقاضای مرخصی در  سیستم از طریق پاسخ به درخواست موبایل
        /// </summary>
        /// <param name="reqInfo">اطلاعات تقاضای کارمند</param>
        /// <param name="duration">حاصل تصمیم سیستم</param>
        public DtoMor_Mam MorMamSave(DtoRequestInfo reqInfo, ref int duration, ref string msg)
        {
            // The lookup uses the incoming RequestId, which is then replaced by the record's own
            // RequestId, so the caller's reqInfo is changed as a side effect.
            DtoMobileRequestParallelApproval parallelApproval = Db_MobileRequestParallelApproval_GetOne(reqInfo.RequestId);
            DateTime? saveEndDate = reqInfo.SentDate;
            if (parallelApproval != null)
            {
                reqInfo.RequestId = parallelApproval.RequestId;
                // The incoming duration, not the record's, sets the inclusive end date: duration 5
                // from the 1st ends on the 5th, and reqInfo.EndDate is updated to match.
                if (duration > 0)
                {
                    saveEndDate = reqInfo.StartDate.AddDays(duration - 1);
                    reqInfo.EndDate = saveEndDate.Value;
                }
            }

            // The saved range runs from StartDate to the derived end date when one was computed,
            // otherwise to SentDate; with neither, nothing is saved and null is returned.
            if (saveEndDate.HasValue)
            {
                // Dates are passed as Persian integer dates, and requested keeps its default of 0.
                DtoMor_Mam morMam = MorMamSave(reqInfo.PersonalCode, reqInfo.StartDate.DateTimeToPersianIntDate(), saveEndDate.Value.DateTimeToPersianIntDate(), (short)reqInfo.TypeId, reqInfo.RequestText, ref msg);
                if (morMam != null)
                {
                    // On success the ref duration is overwritten with the duration stored on the
                    // saved record.
                    duration = morMam.Duration;
                }
                return morMam;
            }
            return null;
        }
        #endregion

        #region Get accession form

        /// <summary>
        /// درج یک ایتم در جدول شخصی همان جدول
        /// </summary>
        /// <param name="empNo">کد پرسنلی کاربر</param>
        /// <param name="persianIntStartDate">تاریخ شروع درخواست</param>
        /// <param name="persianIntEndDate">تاریخ پایان درخواست</param>
        /// <param name="typ">نوع درخواست</param>
        /// <param name="reason">متن درخواست</param>
        /// <param name="msg">پاسخ</param>
        /// <param name="requested">کد مربوط به تنظیم درخواست سه مقدار 0,1,2 در زمان ارسال</param>
        /// <returns></returns>
        public DtoMor_Mam MorMamSave(int empNo, int persianIntStartDate, int? persianIntEndDate, short typ, string reason, ref string msg, int requested = 0)
        {
            try
            {
                Mor_Mam temp = new Mor_Mam();
                temp.EmpNo = empNo;
                temp.MorMamText = reason;
                temp.PersianMorMamEndDate = persianIntEndDate;
                temp.PersianMorMamStartDate = persianIntStartDate;
                temp.Requested = requested;
                temp.Type = typ;
                // item refers to the same object as temp.
                Mor_Mam item = temp;
                // The component is built with this component's Context and UserInfo and is
                // disposed on every return path, including the returns inside the block.
                using (MorMamComponent db = new MorMamComponent(Context, UserInfo))
                {
                    // TypId is not assigned here; the ByType save methods run only when it is
                    // non-null.
                    if (item.TypId == null)
                    {
                        // Types greater than TypeMorMam.Mor are saved with the Mor methods and all
                        // others with the Mam methods; the stored entity is then converted to
                        // DtoMor_Mam.
                        return ObjectHelper.ConvertObject<Mor_Mam, DtoMor_Mam>(item.Type > (int)TypeMorMam.Mor ? db.MorMamSaveMor(item) : db.MorMamSaveMam(item));
                    }
                    else
                    {
                        return ObjectHelper.ConvertObject<Mor_Mam, DtoMor_Mam>(item.Type > (int)TypeMorMam.Mor ? db.MorMamSaveMorByType(item) : db.MorMamSaveMamByType(item));
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception while building, saving or converting is turned into a message in
                // msg and a null result, so callers must check for null.
                msg = ex.GetMsgErrorText();
                return null;
            }
        }

        #endregion
    }
}
