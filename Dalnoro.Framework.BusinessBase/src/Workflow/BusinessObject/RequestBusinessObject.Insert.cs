/*
 * Checks a mobile request for overlapping existing workflow requests and inserts new requests,
 * both through Dapper calls on the inherited Connection. RequestIdExistInThisTime runs a read-only
 * count query against WF_Requests and writes nothing. Insert reshapes the mobile DTO and section
 * into parameters for the WF_RequestsInsert stored procedure and returns its scalar result.
 * Nothing in this code calls the count before inserting, so a caller that wants to block overlaps
 * must call it first.
 */
using Dapper;
using Dalnoro.Common.Conversion;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.Framework.BusinessBase.Shared.Date;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject.BaseBusinessObject;
using Dalnoro.Model.Repository.Workflow;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DataAnnotation;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using MD.PersianDateTime;
using System;
using System.Data;
using System.Data.Entity;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        private const string StartDateName = "StartDate";
        private const string EndDateName = "EndDate";
        private const string ActionIdName = "ActionId";
        /// <summary>
        /// Counts this employee's requests with the same action and card number whose date range
        /// overlaps the given one. A row matches if it lies inside the new range, or if the new
        /// start or end falls within it. For example, with a stored range of 10–15, a new range of
        /// 12–20 matches on the start test and 5–8 gives 0. A null EndDate makes each test that
        /// uses it unknown in SQL, so only the start test can match.
        /// </summary>
        public int RequestIdExistInThisTime(DtoMobileRequestForSave mobileRequestForSave)
        {       
            var parameters = new DynamicParameters();
            parameters.Add(ActionIdName, (int)mobileRequestForSave.ActionID);
            // The card number is bound under the name Type and compared with the Card_No column.
            parameters.Add("Type", mobileRequestForSave.CardNo);
            parameters.Add("EMP_NO", mobileRequestForSave.EmpNo);
            parameters.Add(StartDateName, mobileRequestForSave.StartDate);
            // Only the end date is cut to midnight; the start date is passed with any time part it
            // carries.
            parameters.Add(EndDateName, mobileRequestForSave.EndDate == null ? (DateTime?)null : ((DateTime)mobileRequestForSave.EndDate).Date);
            string sql = @"SELECT count(wr.RequestId)as cdm FROM WF_Requests AS wr WHERE 
                        wr.ActionId=@ActionId 
                        AND wr.Card_No=@Type 
                        AND wr.Emp_No=@EMP_NO 
                        AND
                        (
	                        (wr.StartDate >= @StartDate  AND wr.EndDate <= @EndDate ) 
	                        OR 
	                        (@StartDate BETWEEN  wr.StartDate AND wr.EndDate)
	                        OR 
	                        (@EndDate BETWEEN  wr.StartDate AND wr.EndDate)
                        )";

            // The query yields a single count column, which ExecuteScalar returns as the method
            // result.
            return Connection.ExecuteScalar<int>(sql, parameters);
        }

        /// <summary>
        /// Dapper turns each property of the anonymous object into a procedure parameter of the
        /// same name, so renaming a property changes which parameter receives the value.
        /// </summary>
        public int Insert(DtoMobileRequestForSave mobileRequestForSave, DtoMobileSection dtoSection, int emp_No)
        {
            // Most optional IDs send null when they are null or 0, so 0 never reaches the
            // procedure. A missing section, or a zero SectionID or WFID, sends null for that
            // value. JobDescription is sent only for the IndustryRiskFactor action and is an empty
            // string otherwise. StartDate and RequestDate are cut to the date, but EndDate keeps
            // its time.
            return Connection.ExecuteScalar<int>("WF_RequestsInsert",
                new
                {
                    ActionID = mobileRequestForSave.ActionID,
                    StartDate = ((DateTime)mobileRequestForSave.StartDate).Date,
                    ShiftNo = (short)mobileRequestForSave.ShiftNo,
                    RequestDate = mobileRequestForSave.RequestDate.Date,
                    EndDate = mobileRequestForSave.EndDate == null ? (DateTime?)null : (DateTime)mobileRequestForSave.EndDate,
                    StartTime = mobileRequestForSave.StartTime == null || ((int)mobileRequestForSave.StartTime) == 0 ? null : (int?)mobileRequestForSave.StartTime,
                    EndTime = mobileRequestForSave.EndTime == null || ((int)mobileRequestForSave.EndTime) == 0 ? null : (int?)mobileRequestForSave.EndTime,
                    LocalReqID = mobileRequestForSave.LocalReqID == null || ((int)mobileRequestForSave.LocalReqID) == 0 ? null : (int?)mobileRequestForSave.LocalReqID,
                    Emp_No = emp_No,
                    CardNo = mobileRequestForSave.CardNo == null || ((int)mobileRequestForSave.CardNo) == 0 ? null : (int?)mobileRequestForSave.CardNo,
                    DelegateEmpNo = mobileRequestForSave.DelegateEmpNo == null || ((int)mobileRequestForSave.DelegateEmpNo) == 0 ? null : (int?)mobileRequestForSave.DelegateEmpNo,
                    DelegateCardNo = mobileRequestForSave.DelegateCardNo == null || ((int)mobileRequestForSave.DelegateCardNo) == 0 ? null : (int?)mobileRequestForSave.DelegateCardNo,
                    RequestSectionID = (dtoSection == null || ((int)dtoSection.SectionID) == 0) ? null : (int?)dtoSection.SectionID,
                    WorkflowId = (dtoSection == null || ((short)dtoSection.WFID) == 0) ? null : (short?)dtoSection.WFID,
                    ServiceRequestId = mobileRequestForSave.ServiceRequestID == null || ((int)mobileRequestForSave.ServiceRequestID) == 0 ? null : (int?)mobileRequestForSave.ServiceRequestID,
                    RequestMasterId = mobileRequestForSave.RequestMasterId == null || ((int)mobileRequestForSave.RequestMasterId) == 0 ? null : (int?)mobileRequestForSave.RequestMasterId,
                    ConfigId = mobileRequestForSave.ConfigId == null || ((int)mobileRequestForSave.ConfigId) == 0 ? null : (short?)mobileRequestForSave.ConfigId,
                    BusinessConfigId = mobileRequestForSave.BusinessConfigId == null || ((int)mobileRequestForSave.BusinessConfigId) == 0 ? null : (short?)mobileRequestForSave.BusinessConfigId,
                    ActionFor = (int)mobileRequestForSave.ActionFor,
                    IsReward = mobileRequestForSave.IsReward,
                    RequestChangeRepeatTypeDescription = mobileRequestForSave.RequestChangeRepeatTypeDescription,
                    Address = mobileRequestForSave.Address,
                    SkinExtraData = mobileRequestForSave.SkinExtraData == null || ((int)mobileRequestForSave.SkinExtraData) == 0 ? null : (int?)mobileRequestForSave.SkinExtraData,
                    IndustryRiskFactorTypeId = mobileRequestForSave.IndustryRiskFactorTypeId == null || ((int)mobileRequestForSave.IndustryRiskFactorTypeId) == 0 ? null : (int?)mobileRequestForSave.IndustryRiskFactorTypeId,
                    JobDescription = mobileRequestForSave.ActionID == ActionEnum.IndustryRiskFactor ? mobileRequestForSave.JobDescription : string.Empty,
                    ApprovalRequestId = mobileRequestForSave.ApprovalRequestId,
                    ExtraFlagData = mobileRequestForSave.ExtraFlagData
                },
            commandType: CommandType.StoredProcedure);
        }

    }
}
