namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject {
    using System;
    using System.Data.Entity;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::ServiceShared;
    using global::ServiceShared.EntityFrameworkBase;
    using global::ServiceShared.ServiceLayerShared;

    public class LogOverBusinessObject : BaseBusinessObject<LogOver, int> {
        #region Constants

        private const string INSERT_SCRIPT_FROM_Over =
            @"INSERT INTO dbo.LogOvers(				
  UserId						
, ApplicationId					
, Username						
, ChangeType						
, ChangeDate						
, AdditionalInformation				
, OverId						
, Emp_No						
, OverDate						
, OverDateStandard					
, OverTime						
, PrevTime						
, BainTime						
, AfterTime						
, IssueDate						
, OutOfWork						
, BranchCode						
)						
VALUES								
(		
	  {0}	-- UserId				
	, {1}	-- ApplicationId		
	, {2}	-- Username				
	, {3}	-- ChangeType			
	, {4}	-- ChangeDate			
	, {5}	-- AdditionalInformation
	, {6}	-- OverId				
	, {7}	-- Emp_No				
	, {8}	-- OverDate				
	, {9}	-- OverDateStandard		
	, {10}	-- OverTime				
	, {11}	-- PrevTime				
	, {12}	-- BainTime				
	, {13}	-- AfterTime			
	, {14}	-- IssueDate			
	, {15}	-- OutOfWork			
	, {16}	-- BranchCode			
)					
			";

        private const string INSERT_SCRIPT_FROM_PREV_INSERTED_Over =
            @"INSERT INTO dbo.LogOvers(						
  UserId									
, ApplicationId								
, Username									
, ChangeType								
, ChangeDate								
, AdditionalInformation						
, OverId									
, Emp_No									
, OverDate									
, OverDateStandard								
, OverTime									
, PrevTime									
, BainTime									
, AfterTime									
, IssueDate									
, OutOfWork									
, BranchCode									
)											
VALUES										
(											
	  {0}			-- UserId				
	, {1}			-- ApplicationId		
	, {2}			-- Username				
	, {3}			-- ChangeType			
	, {4}			-- ChangeDate			
	, {5}			-- AdditionalInformation
	, @@IDENTITY	-- OverId				
	, {6}			-- Emp_No				
	, {7}			-- OverDate				
	, {8}			-- OverDateStandard		
	, {9}			-- OverTime				
	, {10}			-- PrevTime				
	, {11}			-- BainTime				
	, {12}			-- AfterTime			
	, {13}			-- IssueDate			
	, {14}			-- OutOfWork			
	, {15}			-- BranchCode			
)											
											";

        #endregion
        #region Fields

        private readonly SharedParameters _sharedParameters;

        #endregion
        #region Constructors

        public LogOverBusinessObject(DalnoroEntities context, SharedParameters sharedParameters)
            : base(context) {
            if (sharedParameters == null) {
                throw new InputParameterValidationException(new[] { OperationResultStatus.InvalidParameter, OperationResultStatus.Null });
            }
            _sharedParameters = sharedParameters;
        }

        #endregion
        protected override string IdentifierColumnName {
            get { return "Id"; }
        }
        #region Methods

        public static string GetLogOversInsertCommand(LogOver logOverInfo) {
            return string.Format(INSERT_SCRIPT_FROM_Over, logOverInfo.UserId.ToSqlColumnValue(),
                                 logOverInfo.ApplicationId.ToSqlColumnValue(),
                                 logOverInfo.Username.ToSqlColumnValue(),
                                 logOverInfo.ChangeType.ToSqlColumnValue(),
                                 logOverInfo.ChangeDate.ToSqlColumnValue(),
                                 logOverInfo.AdditionalInformation.ToSqlColumnValue(),
                                 logOverInfo.OverId.ToSqlColumnValue(), logOverInfo.Emp_No.ToSqlColumnValue(),
                                 logOverInfo.OverDate.ToSqlColumnValue(),
                                 logOverInfo.OverDateStandard.ToSqlColumnValue(), logOverInfo.OverTime.ToSqlColumnValue(),
                                 logOverInfo.PrevTime.ToSqlColumnValue(),
                                 logOverInfo.BainTime.ToSqlColumnValue(), logOverInfo.AfterTime.ToSqlColumnValue(),
                                 logOverInfo.IssueDate.ToSqlColumnValue(), logOverInfo.OutOfWork.ToSqlColumnValue(),
                                 logOverInfo.BranchCode.ToSqlColumnValue());
        }

        public static string GetLogOversInsertCommandForPreviousInsertedOver(LogOver logOverInfo) {
            return string.Format(INSERT_SCRIPT_FROM_PREV_INSERTED_Over, logOverInfo.UserId.ToSqlColumnValue(),
                                 logOverInfo.ApplicationId.ToSqlColumnValue(),
                                 logOverInfo.Username.ToSqlColumnValue(),
                                 logOverInfo.ChangeType.ToSqlColumnValue(),
                                 logOverInfo.ChangeDate.ToSqlColumnValue(),
                                 logOverInfo.AdditionalInformation.ToSqlColumnValue(),
                                 logOverInfo.Emp_No.ToSqlColumnValue(),
                                 logOverInfo.OverDate.ToSqlColumnValue(),
                                 logOverInfo.OverDateStandard.ToSqlColumnValue(),
                                 logOverInfo.OverTime.ToSqlColumnValue(),
                                 logOverInfo.PrevTime.ToSqlColumnValue(),
                                 logOverInfo.BainTime.ToSqlColumnValue(), logOverInfo.AfterTime.ToSqlColumnValue(),
                                 logOverInfo.IssueDate.ToSqlColumnValue(), logOverInfo.OutOfWork.ToSqlColumnValue(),
                                 logOverInfo.BranchCode.ToSqlColumnValue());
        }

        public static string GetLogOversInsertCommandWithCurrentSharedParametersForDelete(Over overInfo, SharedParameters sharedParameters) {
            return string.Format(INSERT_SCRIPT_FROM_Over, sharedParameters.CurrentUserId.Value.ToSqlColumnValue(),
                                 ((short)sharedParameters.ApplicationId.Value).ToSqlColumnValue(),
                                 sharedParameters.CurrentUserIdentifier.ToString().ToSqlColumnValue(),
                                 ((short)ChangeTypeEnum.Delete).ToSqlColumnValue(), DateTime.Now.ToSqlColumnValue(), string.Empty.ToSqlColumnValue(),
                                 overInfo.Id.ToSqlColumnValue(), overInfo.Emp_No.ToSqlColumnValue(),
                                 overInfo.OverDate.ToSqlColumnValue(),
                                 overInfo.OverDateStandard.ToSqlColumnValue(), overInfo.OverTime.ToSqlColumnValue(),
                                 overInfo.PrevTime.ToSqlColumnValue(),
                                 overInfo.BainTime.ToSqlColumnValue(), overInfo.AfterTime.ToSqlColumnValue(),
                                 overInfo.IssueDate.ToSqlColumnValue(), overInfo.OutOfWork.ToSqlColumnValue(),
                                 overInfo.BranchCode.ToSqlColumnValue());
        }

        #endregion
    }
}
