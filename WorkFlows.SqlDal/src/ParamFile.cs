/*
 * Loads and saves the workflow parameter settings through WFService. GetDataRow fetches the
 * settings for BranchList at the current ShDate year and month. Update copies its arguments onto
 * the shared CurrentParamFile and then replaces it with the object the service returns, and
 * GetCompanyLogo reads the branch logo.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.SqlDal
{
    public class ParamFile : BaseDAL
    {
        public ParamFile(WorkFlowsDatabase owner) : base(owner)
        {
        }

        public  DtoParamFile GetDataRow()
        {
            try
            {
                 // Any exception is logged with the current user's number and name, and null is
                 // returned, so callers must handle a missing result.
                 return WFService.ParamFileForYearAndMonthWithNearestReplace(
                    BranchList, WorkFlows.Tools.ShDate.CurrentYear(), WorkFlows.Tools.ShDate.CurrentMonth());
            }
            catch (Exception ex)
            {
                WorkFlowsDatabase.Instance.Log.Insert(ExceptionHelper.GetExceptionMessage(ex), "ParamFile-->GetDataRow", CurrentUserInfo.EmpNo, CurrentUserInfo.FullName);
                return null;
            }
        }
        public  int Update(int dayArchive, int tolerance, bool wfRequestMandeControl,
            bool wfIsAttachment, WFDayExpireTypeEnum dayArchiveKind, bool wfParallelApprove,
            short wfLimitMonthShowDaily, bool wfIsChangeUserName,
            bool wfDifrenceRequest, short registerTolerance, bool showRemainKardex, bool overDurationIsMandatory,
            bool dutyTools, bool dutyTamin,bool hasTimeInMisionDaily, bool sMor_Duration_Need,int ezMaxDays,
            bool ezChangeByMgr, short wfCTDeadLine, string mamCntrTitle1, string mamCntrTitle2)
        {
            // The fields are set on the existing CurrentParamFile, so properties not listed here
            // keep their current values when the object is sent.
            CurrentParamFile.WF_MamCntrTitle1 = mamCntrTitle1;
            CurrentParamFile.WF_MamCntrTitle2 = mamCntrTitle2;
            CurrentParamFile.WF_Tolerance = tolerance;
            CurrentParamFile.WF_RegisterTolerance = registerTolerance;
            CurrentParamFile.WF_HasAttachment = wfIsAttachment;
            CurrentParamFile.WF_DayExpireType = (short)dayArchiveKind;
            CurrentParamFile.WF_ChangeUsername = wfIsChangeUserName;
            CurrentParamFile.WF_ExpireLimitDays = dayArchive;
            CurrentParamFile.WF_ParallelApprove = wfParallelApprove;
            CurrentParamFile.WF_MandeControl = wfRequestMandeControl;
            // The short is cast to byte, and in the default unchecked context values above 255 or
            // below 0 wrap.
            CurrentParamFile.WF_IoShowMonths = (byte)wfLimitMonthShowDaily;
            CurrentParamFile.WF_UnautorizedRequest = wfDifrenceRequest;
            CurrentParamFile.WF_ShowRemainKardex = showRemainKardex;
            CurrentParamFile.WF_OverDurationIsMandatory = overDurationIsMandatory;
            CurrentParamFile.WF_DutyTools = dutyTools;
            CurrentParamFile.WF_DutyTamin = dutyTamin;
            CurrentParamFile.WF_HasTimeInMisionDaily = hasTimeInMisionDaily;
            CurrentParamFile.WF_SMor_Duration_Need = sMor_Duration_Need;
            CurrentParamFile.WF_EzMaxDays = ezMaxDays;
            CurrentParamFile.WF_EzChangeByMgr = ezChangeByMgr;
            CurrentParamFile.WF_CTDeadLine = wfCTDeadLine;

            // The returned object replaces CurrentParamFile, so later reads see the service's
            // version.
            CurrentParamFile = WFService.ParamFileConfigEdit(CurrentParamFile);

            // Returns 1 whenever the call finishes; service exceptions are not caught.
            return 1;
        }

        public byte[] GetCompanyLogo()
        {
            var res = WFService.ParamFileGetLogo(BranchList);

            // Only the first result's Logo is used, and an empty result gives null.
            return res.FirstOrDefault()?.Logo;
        }
    }
}
