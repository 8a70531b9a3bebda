/*
 * Builds raw T-SQL INSERT statements that write audit rows into dbo.LogOvers, as strings for a
 * caller to run, instead of saving through the Entity Framework context. There are two templates.
 * One takes the Over row's id as a value. The other takes it from @@IDENTITY, so it must run in
 * the same session right after the Over row is inserted. Every value passes through ToSqlValue and
 * is then dropped into a composite-format placeholder. The three static builders need no instance;
 * the constructor only checks and stores its inputs.
 */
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

        /// <summary>
        /// Placeholders {0} to {16} match the column list in order, and the trailing -- notes name
        /// each one. Adding a column means changing the column list, the VALUES list and both
        /// builders that format this template.
        /// </summary>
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

        /// <summary>
        /// The context goes straight to the base class unchecked. A null sharedParameters fails at
        /// once with both the InvalidParameter and Null statuses.
        /// </summary>
        public LogOverBusinessObject(DalnoroEntities context, SharedParameters sharedParameters)
            : base(context) {
            if (sharedParameters == null) {
                throw new InputParameterValidationException(new[] { OperationResultStatus.InvalidParameter, OperationResultStatus.Null });
            }
            _sharedParameters = sharedParameters;
        }

        #endregion
        /// <summary>
        /// Tells the base class that this entity's key column is named Id.
        /// </summary>
        protected override string IdentifierColumnName {
            get { return "Id"; }
        }
        #region Methods

        /// <summary>
        /// Argument order must match placeholder order exactly, since string.Format binds by
        /// position. A null logOverInfo throws NullReferenceException on the first property read.
        /// </summary>
        public static string GetLogOversInsertCommand(LogOver logOverInfo) {
            return string.Format(INSERT_SCRIPT_FROM_Over, logOverInfo.UserId.ToSqlValue(),
                                 logOverInfo.ApplicationId.ToSqlValue(),
                                 logOverInfo.Username.ToSqlValue(),
                                 logOverInfo.ChangeType.ToSqlValue(),
                                 logOverInfo.ChangeDate.ToSqlValue(),
                                 logOverInfo.AdditionalInformation.ToSqlValue(),
                                 logOverInfo.OverId.ToSqlValue(), logOverInfo.Emp_No.ToSqlValue(),
                                 logOverInfo.OverDate.ToSqlValue(),
                                 logOverInfo.OverDateStandard.ToSqlValue(), logOverInfo.OverTime.ToSqlValue(),
                                 logOverInfo.PrevTime.ToSqlValue(),
                                 logOverInfo.BainTime.ToSqlValue(), logOverInfo.AfterTime.ToSqlValue(),
                                 logOverInfo.IssueDate.ToSqlValue(), logOverInfo.OutOfWork.ToSqlValue(),
                                 logOverInfo.BranchCode.ToSqlValue());
        }

        public static string GetLogOversInsertCommandForPreviousInsertedOver(LogOver logOverInfo) {
            return string.Format(INSERT_SCRIPT_FROM_PREV_INSERTED_Over, logOverInfo.UserId.ToSqlValue(),
                                 logOverInfo.ApplicationId.ToSqlValue(),
                                 logOverInfo.Username.ToSqlValue(),
                                 logOverInfo.ChangeType.ToSqlValue(),
                                 logOverInfo.ChangeDate.ToSqlValue(),
                                 logOverInfo.AdditionalInformation.ToSqlValue(),
                                 logOverInfo.Emp_No.ToSqlValue(),
                                 logOverInfo.OverDate.ToSqlValue(),
                                 logOverInfo.OverDateStandard.ToSqlValue(),
                                 logOverInfo.OverTime.ToSqlValue(),
                                 logOverInfo.PrevTime.ToSqlValue(),
                                 logOverInfo.BainTime.ToSqlValue(), logOverInfo.AfterTime.ToSqlValue(),
                                 logOverInfo.IssueDate.ToSqlValue(), logOverInfo.OutOfWork.ToSqlValue(),
                                 logOverInfo.BranchCode.ToSqlValue());
        }

        /// <summary>
        /// Builds a Delete audit row straight from an Over entity, filling the audit fields from
        /// the current shared parameters. ApplicationType and ChangeTypesForLog.Delete are cast to
        /// short before formatting, and AdditionalInformation is an empty string. ChangeDate is
        /// DateTime.Now, local time taken when the string is built rather than when it runs.
        /// Over.Id fills OverId, so this uses the first template.
        /// </summary>
        public static string GetLogOversInsertCommandWithCurrentSharedParametersForDelete(Over overInfo, SharedParameters sharedParameters) {
            return string.Format(INSERT_SCRIPT_FROM_Over, sharedParameters.UserSerial.Value.ToSqlValue(),
                                 ((short)sharedParameters.ApplicationType.Value).ToSqlValue(),
                                 sharedParameters.Username.ToString().ToSqlValue(),
                                 ((short)ChangeTypesForLog.Delete).ToSqlValue(), DateTime.Now.ToSqlValue(), string.Empty.ToSqlValue(),
                                 overInfo.Id.ToSqlValue(), overInfo.Emp_No.ToSqlValue(),
                                 overInfo.OverDate.ToSqlValue(),
                                 overInfo.OverDateStandard.ToSqlValue(), overInfo.OverTime.ToSqlValue(),
                                 overInfo.PrevTime.ToSqlValue(),
                                 overInfo.BainTime.ToSqlValue(), overInfo.AfterTime.ToSqlValue(),
                                 overInfo.IssueDate.ToSqlValue(), overInfo.OutOfWork.ToSqlValue(),
                                 overInfo.BranchCode.ToSqlValue());
        }

        #endregion
    }
}
