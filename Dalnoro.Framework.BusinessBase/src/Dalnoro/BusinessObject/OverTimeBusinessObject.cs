/*
 * Stores and reads overtime records for employees, partly through the Entity Framework base class
 * and partly through hand-built SQL run with Dapper. The Dapper calls use a new connection opened
 * from the context's connection string. The overridden base hooks stamp an entity with its
 * Gregorian date, modification time and current user. The inline methods build one SQL batch per
 * call: an insert, update or delete on OverTime, followed by a row in LogOverTime describing the
 * change, sent in a single round trip. The two search methods select rows for a set of employee
 * numbers within an inclusive range of solar date integers.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Utilities;
using System.Text;
using Dapper;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DefinitionClasses;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using MD.PersianDateTime;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DefinitionClasses.DalnoroDefinitionClasses;

#endregion using

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class OverTimeBusinessObject : BaseBusinessObject<OverTime, int>
    {
        /// <summary>
        /// Supplies the current user id, user name and active application; the save hooks, the log
        /// builders and the delete log all read from it.
        /// </summary>
        private readonly SharedParameters _sharedParameters;

        #region constructors

        /// <summary>
        /// Rejects a null SharedParameters up front, because nearly every method below dereferences
        /// it and would otherwise fail later with a less specific error.
        /// </summary>
        public OverTimeBusinessObject(DalnoroEntities context, SharedParameters sharedParameters) : base(context)
        {
            if (sharedParameters == null)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InputParameterIsNull,
                    OperationResultStatus.InputParameterSharedParametersIsNull);
            }
            _sharedParameters = sharedParameters;
        }

        #endregion constructors

        #region override base methods

        /// <summary>
        /// Gives the key column name as "Id", the same column the inline UPDATE and DELETE
        /// statements below filter on.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        #region CRUD behavior methods

        /// <summary>
        /// After the base logic runs, derives OverDateStandard from the solar OverDate so both date
        /// columns agree. It also sets the modification time and user; if UserId has no value,
        /// Nullable.Value throws InvalidOperationException before anything is saved.
        /// </summary>
        protected override void BeforeAddOrInsert(OverTime entity)
        {
            base.BeforeAddOrInsert(entity);

            entity.OverDateStandard = GlobalComponents.ConvertSolarDateIntegerToGregorian(entity.OverDate);
            entity.LastModifyDate = DateTime.Now;
            entity.UserId = _sharedParameters.UserId.Value;
        }

        /// <summary>
        /// Repeats the insert-time stamping on every update, so a changed OverDate always
        /// recomputes OverDateStandard and the last modifier is the current user.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(OverTime entity)
        {
            base.BeforeUpdateOrSaveChanges(entity);

            entity.OverDateStandard = GlobalComponents.ConvertSolarDateIntegerToGregorian(entity.OverDate);
            entity.LastModifyDate = DateTime.Now;
            entity.UserId = _sharedParameters.UserId.Value;
        }

        /// <summary>
        /// Only guards against a null entity; nothing else is checked or stamped before removal.
        /// </summary>
        protected override void BeforeRemoveOrDelete(OverTime entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InputParameterOverTimeIsNull);
            }
        }
        #endregion CRUD behavior methods
        #endregion override base methods

        #region enum methods

        /// <summary>
        /// Both bounds are converted to solar date integers and compared with BETWEEN, so rows on
        /// the start and end dates are both included. The employee numbers are joined into the IN
        /// list, for example [101, 205] gives "IN (101,205)"; callers must pass at least one
        /// number, since an empty list yields an empty IN list.
        /// </summary>
        public List< OverTime> SearchInDailyOverTimeWithDapper(
            List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {

            int startPersianDate = PersianTools.GetPersianDateIntegerEquvalent(ref startDatePersian);
            int endPersianDate = PersianTools.GetPersianDateIntegerEquvalent(ref endDatePersian);
            List<OverTime> dailyList;

            using (var sqlConnection =
                ConnectionFactory.CreateDbConnection(
                                                            this.Context.Database.Connection.ConnectionString))
            {
                string ids = String.Join(",", employeeNumbers);
                // Every column is selected with SELECT *, so Dapper maps each one onto an OverTime
                // property of the same name, and the query uses the EF context's command timeout.
                dailyList = sqlConnection.Query<OverTime>(
                string.Format("SELECT * FROM [OverTime] o WHERE o.[Emp_No] IN ({0}) AND o.OverDate BETWEEN {1} AND {2}", ids, startPersianDate, endPersianDate), commandType: null, buffered: true, transaction: null, commandTimeout: this.Context.Database.CommandTimeout).ToList();
            }

            return dailyList;
        }

        public List<OverTimeSummary> SearchInDailyOverTimeSummaryWithDapper(
                                        List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {

            int startPersianDate = PersianTools.GetPersianDateIntegerEquvalent(ref startDatePersian);
            int endPersianDate = PersianTools.GetPersianDateIntegerEquvalent(ref endDatePersian);
            List<OverTimeSummary> dailyList;

            using (var sqlConnection =
                        ConnectionFactory.CreateDbConnection(
                                                                  this.Context.Database.Connection.ConnectionString))
            {
                string ids = String.Join(",", employeeNumbers);
                dailyList = sqlConnection.Query<OverTimeSummary>(
                         string.Format(@"
	 SELECT				
	 o.Emp_No			
	, o.OverDate		
	, o.StartTime		
	, o.EndTime			
	, o.AddedDay		
	, o.EndAddedDay		
    , o.Mojaz			
	FROM dbo.OverTime AS	o	
	WHERE o.[Emp_No] IN ({0})	
AND o.OverDate BETWEEN @StartDate AND @EndDate	",
      ids), new { StartDate = startPersianDate, EndDate = endPersianDate }, commandType: null, buffered: true, transaction: null, commandTimeout: this.Context.Database.CommandTimeout).ToList();
            }

            return dailyList;
        }



        #endregion enum methods

        #region inline command
        /// <summary>
        /// SCOPE_IDENTITY returns a decimal, so it is cast to int to let ExecuteScalar&lt;int&gt;
        /// read it without conversion.
        /// </summary>
        public const string CommandSelectIdentity = "SELECT CAST(SCOPE_IDENTITY() AS int);";

        /// <summary>
        /// Builds one batch in this order: the OverTime insert, the identity select, then the log
        /// insert. ExecuteScalar returns the first column of the first result set. The inserts
        /// produce no result set, so that value is the new identity, which is written back to
        /// entity.Id.
        /// </summary>
        public OverTime InsertOverTime(OverTime entity)
        {
            StringBuilder insertCommandSummary = new StringBuilder();

            insertCommandSummary.Append(OverTimeBusinessObject.GetOverTimeInsertCommand(entity));

            insertCommandSummary.Append(CommandSelectIdentity);

            // The log row is built before the insert runs, so entity.Id is not yet the new key.
            // For that reason the "ForPreviousInsertedOver" variant reads the key from @@IDENTITY
            // inside the same batch instead of taking it from the entity.
            insertCommandSummary.Append(GetLogOverTimeInsertCommandForPreviousInsertedOver((LogOverTime)GetLogCommand(entity, ChangeTypesForLog.Insert)));

            using (var sqlCon = ConnectionFactory.CreateDbConnection(this.Context.Database.Connection.ConnectionString))
            {
                entity.Id = sqlCon.ExecuteScalar<int>(insertCommandSummary.ToString(), null, null, null, null);
            }
            return entity;
        }

        /// <summary>
        /// Runs the UPDATE and its log insert as one batch. The log takes its field values from the
        /// in-memory entity, not from the row as stored after the update.
        /// </summary>
        public OverTime UpdateOverTime(OverTime entity)
        {
            StringBuilder updateCommandSummary = new StringBuilder();

            updateCommandSummary.Append(OverTimeBusinessObject.GetOverTimeUpdateCommand(entity));

            updateCommandSummary.Append(GetLogOverTimeInsertCommand((LogOverTime)GetLogCommand(entity, ChangeTypesForLog.Update)));

            using (var sqlCon = ConnectionFactory.CreateDbConnection(this.Context.Database.Connection.ConnectionString))
            {
                sqlCon.Execute(updateCommandSummary.ToString(), null, null, null, null);
            }
            return entity;
        }

        /// <summary>
        /// Appends a delete for each entity, each optionally followed by its log insert, and sends
        /// the whole set in one Execute call. For example, two entities with logging on give four
        /// statements in one batch.
        /// </summary>
        public void DeleteOverTime(List<OverTime> entities, bool getLogCommand)
        {
            StringBuilder sqlCommand = new StringBuilder();

            foreach (var over in entities)
            {
                sqlCommand.Append(GetDeleteByIdCommand(over, getLogCommand));
            }
            using (var sqlConnection = ConnectionFactory.CreateDbConnection(this.Context.Database.Connection.ConnectionString))
            {
                int result = sqlConnection.Execute(sqlCommand.ToString(), null, null, null, null);
            }
        }

        
        /// <summary>
        /// Deletes a single row by Id. When getLogCommand is true, it appends a LogOverTime insert
        /// recording ChangeTypesForLog.Delete, the current time, the current user's name and the
        /// deleted entity's field values.
        /// </summary>
        public string GetDeleteByIdCommand(OverTime overInfo, bool getLogCommand)
        {
            StringBuilder deleteCommandSummary = new StringBuilder();
            deleteCommandSummary.Append(string.Format(@"DELETE FROM dbo.OverTime WHERE  Id = {0};		
", overInfo.Id));
            // The DELETE ends with a semicolon and a newline, so the log insert, or the next
            // entity's delete in DeleteOverTime, can follow it directly in the same batch.
            if (getLogCommand == true)
            {
                deleteCommandSummary.Append(
                    string.Format(
                    @"	INSERT INTO dbo.LogOverTime(				
  UserId								
, ApplicationId							
, Username								
, ChangeType								
, ChangeDate								
, AdditionalInformation					
, OverTimeId								
, Emp_No									
, OverDate								
, OverDateStandard						
, StartTime								
, EndTime									
, AddedDay									
, Mojaz									
, EzReasonId								
, IssueDate								
, Description								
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
	, {6}	-- OverTimeId				
	, {7}	-- Emp_No					
	, {8}	-- OverDate					
	, {9}	-- OverDateStandard			
	, {10}	-- StartTime				
	, {11}	-- EndTime					
	, {12}	-- AddedDay					
	, {13}	-- Mojaz					
	, {14}	-- EzReasonId				
	, {15}	-- IssueDate				
	, {16}	-- Description				
	, {17}	-- BranchCode				
)											
",
                    _sharedParameters.UserId,
                    _sharedParameters.CurrentActiveApplication,
                    GlobalComponents.GetSqlValue(GlobalComponents.GetUserNameByUserId(_sharedParameters.UserId)),
                    Convert.ToInt16(ChangeTypesForLog.Delete),
                    GlobalComponents.GetSqlValue(DateTime.Now),
                    GlobalComponents.GetSqlValue(string.Empty),
                    GlobalComponents.GetSqlValue(overInfo.Id),
                    GlobalComponents.GetSqlValue(overInfo.Emp_No),
                    GlobalComponents.GetSqlValue(overInfo.OverDate),
                    GlobalComponents.GetSqlValue(overInfo.OverDateStandard),
                    GlobalComponents.GetSqlValue(overInfo.StartTime),
                    GlobalComponents.GetSqlValue(overInfo.EndTime),
                    GlobalComponents.GetSqlValue(overInfo.AddedDay),
                    Convert.ToInt16(overInfo.Mojaz),
                    GlobalComponents.GetSqlValue(overInfo.EzReasonId),
                    GlobalComponents.GetSqlValue(overInfo.IssueDate),
                    GlobalComponents.GetSqlValue(overInfo.Description),
                    GlobalComponents.GetSqlValue(overInfo.BranchCode)));
            }
            // Returns SQL text only; the caller decides when and with which connection it runs.
            return deleteCommandSummary.ToString();
        }

        /// <summary>
        /// Formats all 18 log columns from logOverInfo, including an explicit OverTimeId, so it
        /// suits rows whose key is already known, as in UpdateOverTime. Description passes through
        /// CorrectPersianCharacters before GetSqlValue turns it into a SQL literal.
        /// </summary>
        public static string GetLogOverTimeInsertCommand(LogOverTime logOverInfo)
        {

            return string.Format(@" INSERT INTO dbo.LogOverTime(
  UserId								
, ApplicationId							
, Username								
, ChangeType								
, ChangeDate								
, AdditionalInformation					
, OverTimeId								
, Emp_No									
, OverDate								
, OverDateStandard						
, StartTime								
, EndTime									
, AddedDay									
, Mojaz									
, EzReasonId								
, IssueDate								
, Description								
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
	, {6}	-- OverTimeId				
	, {7}	-- Emp_No					
	, {8}	-- OverDate					
	, {9}	-- OverDateStandard			
	, {10}	-- StartTime				
	, {11}	-- EndTime					
	, {12}	-- AddedDay					
	, {13}	-- Mojaz					
	, {14}	-- EzReasonId				
	, {15}	-- IssueDate				
	, {16}	-- Description				
	, {17}	-- BranchCode				
)											
",
                    GlobalComponents.GetSqlValue(logOverInfo.UserId),
                    GlobalComponents.GetSqlValue(logOverInfo.ApplicationId),
                    GlobalComponents.GetSqlValue(logOverInfo.Username),
                    GlobalComponents.GetSqlValue(logOverInfo.ChangeType),
                    GlobalComponents.GetSqlValue(logOverInfo.ChangeDate),
                    GlobalComponents.GetSqlValue(logOverInfo.AdditionalInformation),
                    GlobalComponents.GetSqlValue(logOverInfo.OverTimeId),
                    GlobalComponents.GetSqlValue(logOverInfo.Emp_No),
                    GlobalComponents.GetSqlValue(logOverInfo.OverDate),
                    GlobalComponents.GetSqlValue(logOverInfo.OverDateStandard),
                    GlobalComponents.GetSqlValue(logOverInfo.StartTime),
                    GlobalComponents.GetSqlValue(logOverInfo.EndTime),
                    GlobalComponents.GetSqlValue(logOverInfo.AddedDay),
                    GlobalComponents.GetSqlValue(logOverInfo.Mojaz),
                    GlobalComponents.GetSqlValue(logOverInfo.EzReasonId),
                    GlobalComponents.GetSqlValue(logOverInfo.IssueDate),
                    GlobalComponents.GetSqlValue(GlobalComponents.CorrectPersianCharacters(logOverInfo.Description)),
                    GlobalComponents.GetSqlValue(logOverInfo.BranchCode));
        }

        public static string GetLogOverTimeInsertCommandForPreviousInsertedOver(LogOverTime logOverInfo)
        {

            return string.Format(@" INSERT INTO dbo.LogOverTime(
  UserId								
, ApplicationId							
, Username								
, ChangeType								
, ChangeDate								
, AdditionalInformation					
, OverTimeId								
, Emp_No									
, OverDate								
, OverDateStandard						
, StartTime								
, EndTime									
, AddedDay									
, Mojaz									
, EzReasonId								
, IssueDate								
, Description								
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
	, @@IDENTITY	-- OverTimeId				
	, {6}	-- Emp_No					
	, {7}	-- OverDate					
	, {8}	-- OverDateStandard			
	, {9}	-- StartTime				
	, {10}	-- EndTime					
	, {11}	-- AddedDay					
	, {12}	-- Mojaz					
	, {13}	-- EzReasonId				
	, {14}	-- IssueDate				
	, {15}	-- Description				
	, {16}	-- BranchCode               
)											
",
                    GlobalComponents.GetSqlValue(logOverInfo.UserId),
                    GlobalComponents.GetSqlValue(logOverInfo.ApplicationId),
                    GlobalComponents.GetSqlValue(logOverInfo.Username),
                    GlobalComponents.GetSqlValue(logOverInfo.ChangeType),
                    GlobalComponents.GetSqlValue(logOverInfo.ChangeDate),
                    GlobalComponents.GetSqlValue(logOverInfo.AdditionalInformation),
                    GlobalComponents.GetSqlValue(logOverInfo.Emp_No),
                    GlobalComponents.GetSqlValue(logOverInfo.OverDate),
                    GlobalComponents.GetSqlValue(logOverInfo.OverDateStandard),
                    GlobalComponents.GetSqlValue(logOverInfo.StartTime),
                    GlobalComponents.GetSqlValue(logOverInfo.EndTime),
                    GlobalComponents.GetSqlValue(logOverInfo.AddedDay),
                    GlobalComponents.GetSqlValue(logOverInfo.Mojaz),
                    GlobalComponents.GetSqlValue(logOverInfo.EzReasonId),
                    GlobalComponents.GetSqlValue(logOverInfo.IssueDate),
                    GlobalComponents.GetSqlValue(GlobalComponents.CorrectPersianCharacters(logOverInfo.Description)),
                    GlobalComponents.GetSqlValue(logOverInfo.BranchCode));
        }
        
        /// <summary>
        /// Sets only StartTime, EndTime, AddedDay, Mojaz, EzReasonId, UserId, LastModifyDate and
        /// Description, matched by Id. Emp_No, OverDate, OverDateStandard, IssueDate and BranchCode
        /// keep their stored values.
        /// </summary>
        public static string GetOverTimeUpdateCommand(OverTime overInfo)
        {

            return string.Format(@" UPDATE dbo.OverTime SET			
		StartTime = {0}		
		, EndTime = {1}		
		, AddedDay = {2}	
		, Mojaz = {3}		
		, EzReasonId = {4}	
		, UserId = {5}		
		, LastModifyDate = {6}	
		, Description = {7}	
 WHERE Id = {8};		
				",
                    GlobalComponents.GetSqlValue(overInfo.StartTime),
                    GlobalComponents.GetSqlValue(overInfo.EndTime),
                    GlobalComponents.GetSqlValue(overInfo.AddedDay),
                    GlobalComponents.GetSqlValue(overInfo.Mojaz),
                    GlobalComponents.GetSqlValue(overInfo.EzReasonId),
                    GlobalComponents.GetSqlValue(overInfo.UserId),
                    GlobalComponents.GetSqlValue(overInfo.LastModifyDate),
                    GlobalComponents.GetSqlValue(GlobalComponents.CorrectPersianCharacters(overInfo.Description)),
                    GlobalComponents.GetSqlValue(overInfo.Id));
        }
        
        /// <summary>
        /// Omits Id so the database assigns it. OverDateStandard is recomputed here from OverDate
        /// with the time part stripped, so whatever the entity holds in that property is not used.
        /// The trailing semicolon lets InsertOverTime append the identity select and log insert.
        /// </summary>
        public static string GetOverTimeInsertCommand(OverTime overInfo)
        {

            return string.Format(
                @"INSERT INTO dbo.OverTime				
 (								
	 Emp_No						
	, OverDate					
	, OverDateStandard			
	, StartTime					
	, EndTime					
	, AddedDay					
	, Mojaz						
	, EzReasonId				
	, IssueDate					
	, UserId					
	, LastModifyDate			
  , Description				
  , BranchCode				
 )								
 VALUES							
 (								
	  {0}	-- Emp_No			
	, {1}	--  OverDate		
	, {2}	--  OverDateStandard
	, {3}	--  StartTime		
	, {4}	--  EndTime			
	, {5}	--  AddedDay		
	, {6}	--  Mojaz			
	, {7}	--  EzReasonId		
	, {8}	--  IssueDate		
	, {9}	--  UserId			
  , {10}	--  LastModifyDate	
  , {11}	--  Description		
  , {12}	--  BranchCode		
);								
",
                    GlobalComponents.GetSqlValue(overInfo.Emp_No),
                    GlobalComponents.GetSqlValue(overInfo.OverDate),
                    GlobalComponents.GetSqlValue(GlobalComponents.ConvertSolarDateIntegerToGregorian(overInfo.OverDate).Date),
                    GlobalComponents.GetSqlValue(overInfo.StartTime),
                    GlobalComponents.GetSqlValue(overInfo.EndTime),
                    GlobalComponents.GetSqlValue(overInfo.AddedDay),
                    GlobalComponents.GetSqlValue(overInfo.Mojaz),
                    GlobalComponents.GetSqlValue(overInfo.EzReasonId),
                    GlobalComponents.GetSqlValue(overInfo.IssueDate),
                    GlobalComponents.GetSqlValue(overInfo.UserId),
                    GlobalComponents.GetSqlValue(overInfo.LastModifyDate),
                    GlobalComponents.GetSqlValue(GlobalComponents.CorrectPersianCharacters(overInfo.Description)),
                    GlobalComponents.GetSqlValue(overInfo.BranchCode));
        }
        
        /// <summary>
        /// Copies the entity's fields into a new LogOverTime and adds the change metadata: the
        /// current user name, the active application, the current time and the change type. UserId
        /// comes from the entity rather than from the shared parameters, and ApplicationId throws
        /// if no active application is set.
        /// </summary>
        private LogOverTime GetLogCommand(OverTime overInfo, ChangeTypesForLog changeType)
        {
            LogOverTime logInfo = new LogOverTime();

            logInfo.Username = _sharedParameters.UserName;
            logInfo.AdditionalInformation = string.Empty;
            logInfo.ApplicationId = (int)_sharedParameters.CurrentActiveApplication.Value;
            logInfo.UserId = overInfo.UserId;
            logInfo.ChangeDate = DateTime.Now;
            logInfo.ChangeType = (short)changeType;
            logInfo.Description = string.Empty;

            logInfo.Emp_No = overInfo.Emp_No;
            logInfo.Id = overInfo.Id;
            // Both Id and OverTimeId take the entity's current key. For a row that has not been
            // inserted yet this key is not final, which is why the insert path replaces it with
            // @@IDENTITY in SQL.
            logInfo.OverTimeId = overInfo.Id;
            logInfo.OverDate = overInfo.OverDate;
            logInfo.OverDateStandard = overInfo.OverDateStandard;
            logInfo.EndTime = overInfo.EndTime;
            logInfo.StartTime = overInfo.StartTime;
            logInfo.AddedDay = overInfo.AddedDay;
            logInfo.Mojaz = overInfo.Mojaz;
            logInfo.EzReasonId = overInfo.EzReasonId;
            logInfo.IssueDate = overInfo.IssueDate;
            logInfo.BranchCode = overInfo.BranchCode;

            return logInfo;
        }


        #endregion inline command
    }
}
