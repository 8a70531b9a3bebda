/*
 * Builds audit rows in the LogMorMam table from Mor_Mam data, either as entities or as raw SQL
 * INSERT text. InsertLog and AddLog copy a Mor_Mam entity's values into a new LogMorMam, stamp it
 * with the user serial, application id and username from the stored SharedParameters plus the time
 * and change type, then pass it to the base class for saving. The static Get...Command methods
 * fill the three format strings with values already turned into SQL literals by ToMsSqlSafeString,
 * and return SQL text for the caller to run. The constructor rejects SharedParameters without a
 * user serial or application id, which the instance methods then read.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Business object for LogMorMam rows keyed by an int, using the base class's Insert and
    /// AddWithoutSaveChanges to persist them.
    /// </summary>
    public class LogMorMamBusinessObject : BaseBusinessObject<LogMorMam, int>
    {
        #region [Fields]

        #region [Commands]

        /// <summary>
        /// Column list and VALUES list line up one to one: placeholder {n} fills the n-th column,
        /// twenty in all. string.Format inserts the arguments verbatim, so each must already be a
        /// complete SQL literal, and a new column needs a column name, a placeholder and an
        /// argument in GetInsertCommand.
        /// </summary>
        private const string InsertCommandFormat = @" INSERT INTO LogMorMam						
 (								
	UserId						
	, ApplicationId				
	, Username						
	, AdditionalInformation		
	, ChangeDate				
	, ChangeType				
	, RefNumber						
	, Emp_No						
	, S_Date						
	, S_DateStandard				
	, E_Date						
	, E_DateStandard				
	, Requested						
	, StandardRequested				
	, SerialNumber				
	, Issue_Date					
	, Type							
	, Babat						
	, Inc_Type						
	, BranchCode				
 )								
VALUES							
 (								
	{0}							
	, {1}						
	, {2}						
	, {3}						
	, {4}						
	, {5}						
	, {6}						
	, {7}						
	, {8}						
	, {9}						
	, {10}						
	, {11}						
	, {12}						
	, {13}						
	, {14}						
	, {15}						
	, {16}						
	, {17}						
	, {18}						
	, {19}						
 )							";
        // ReSharper restore StringLiteralTypo

        private const string InsertForPreviousInsertCommandFormat = @" INSERT INTO LogMorMam						
 (								
	UserId						
	, ApplicationId				
	, Username						
	, AdditionalInformation		
	, ChangeDate				
	, ChangeType				
	, RefNumber						
	, Emp_No						
	, S_Date						
	, S_DateStandard				
	, E_Date						
	, E_DateStandard				
	, Requested						
	, StandardRequested				
	, SerialNumber				
	, Issue_Date					
	, Type							
	, Babat						
	, Inc_Type						
	, BranchCode				
 )								
VALUES							
 (								
		{0}						
		, {1}					
		, {2}					
		, {3}					
		, {4}					
		, {5}					
		, @@IDENTITY				
		, {6}					
		, {7}					
		, {8}					
		, {9}					
		, {10}					
		, {11}					
		, {12}					
		, {13}					
		, {14}					
		, {15}					
		, {16}					
		, {17}					
		, {18}					
 )								";

        /// <summary>
        /// INSERT ... SELECT form: placeholders {0} to {5} give the same audit values to every row,
        /// and the business columns are copied from each Mor_Mam row whose RefNumber is in the list
        /// put into {6}. One log row is written per matching Mor_Mam row, and none if nothing
        /// matches. An empty list would leave IN () with nothing inside, which SQL Server does not
        /// accept, so callers pass at least one number.
        /// </summary>
        private const string InsertByMorMamIdCommandFormat = @" INSERT INTO LogMorMam						
 (								
 UserId,						
 ApplicationId,				
 Username,						
 AdditionalInformation,		
 ChangeDate,						
 ChangeType,						
 RefNumber,						
 Emp_No,							
 S_Date,							
 S_DateStandard,				
 E_Date,							
 E_DateStandard,				
 Requested,						
 StandardRequested,			
 SerialNumber,				
 Issue_Date,						
 Type,							
 Babat,							
 Inc_Type,						
 BranchCode   					
)								
SELECT 							
	  {0} 							
	, {1} 							
	, {2}								
	, {3} 							
	, {4} 							
	, {5} 							
	, mm.RefNumber					
	, mm.Emp_No						
	, mm.S_Date						
	, mm.S_DateStandard				
	, mm.E_Date						
	, mm.E_DateStandard				
	, mm.Requested					
	, mm.StandardRequested			
	, mm.SerialNumber				
	, mm.Issue_Date					
	, mm.Type						
	, mm.Babat						
	, mm.Inc_Type					
	, mm.BranchCode					
 FROM Mor_Mam  mm					
 WHERE mm.RefNumber IN ({6})	";

        #endregion [Commands]

        /// <summary>
        /// Set only after the constructor's checks pass, and read by InsertLog and AddLog for the
        /// user serial, application id and username.
        /// </summary>
        private readonly SharedParameters _sharedParameters;

        #endregion [Fields]

        #region [Constructors]


        #region [Public]

        /// <summary>
        /// Checks run in a fixed order: null parameters first, then the current user serial, then
        /// the application id. Each failure throws InputParameterValidationException with its own
        /// status, so the first missing piece is the one reported.
        /// </summary>
        public LogMorMamBusinessObject(DalnoroEntities context, SharedParameters sharedParameters)
            : base(context)
        {
            // Must come first, since the nullable getters below are called on this object.
            if (sharedParameters == null)
            {
                throw new InputParameterValidationException(new[] { OperationResultStatus.RequiredInputParameterIsNull, OperationResultStatus.RequiredInputParameterIsNull, OperationResultStatus.RequiredInputParameterIsNull });
            }

            // The nullable getter is used so a missing serial is caught here, when the object is
            // built, and not later while a log row is being written.
            var currentUserSerial = sharedParameters.GetCurrentUserSerialAsNullable();

            if (!currentUserSerial.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.RequiredInputParameterCurrentUserSerialIsNull);
            }

            // Same check for the application id, which InsertLog and AddLog cast to int.
            var application = sharedParameters.GetApplicationIdAsNullable();
            if (!application.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.RequiredInputParameterApplicationIdIsNull);
            }

            // Assigned last, so the field is never set from parameters that failed a check.
            _sharedParameters = sharedParameters;

        }

        #endregion [Public]

        #endregion [Constructors]

        #region [Properties]

        #region [Protected]

        /// <summary>
        /// Gets or sets the name of the identifier column.
        /// </summary>
        /// <remarks>
        /// باید حتما قبل از بکار گیری این فیلد  تعیین شود
        /// </remarks>
        /// <value>
        /// The name of the identifier column.
        /// </value>
        protected override string IdentifierColumnName => "Id";

        #endregion [Protected]

        #endregion [Properties]

        #region [Methods]

        #region [Public]

        /// <summary>
        /// Builds the log row and hands it to the base Insert. AddLog builds the same row but only
        /// stages it.
        /// </summary>
        public void InsertLog(Mor_Mam entity, ChangeTypesForLog changeType)
        {
            // The logging switch is tested before the null check, so with logging off even a null
            // entity returns quietly and nothing is written.
            if (!DalnoroParameterManager.LoggingOperation) return;

            if (entity == null)
            {
                throw new RequiredInputParameterIsNullException(OperationResultStatus.InputEntityIsNull);
            }

            // OverWriteAllValues copies the Mor_Mam values into a new LogMorMam. The chain then
            // sets the audit fields: DateTime.Now gives local server time, the change type enum is
            // stored as a short, and AdditionalInformation is always an empty string on this path.
            var entityLog = entity.OverWriteAllValues<Mor_Mam, LogMorMam>()
                .SetUserId(_sharedParameters.GetCurrentUserSerial())
                .SetApplication((int)_sharedParameters.GetApplicationId())
                .SetUsername(Convert.ToString(_sharedParameters.GetCurrentUsername()))
                .SetChangeDate(DateTime.Now)
                .SetChangeType((short)changeType)
                .SetAdditionalInformation(string.Empty);

            Insert(entityLog);
        }


        /// <summary>
        /// Same steps as InsertLog except the last one. Use it when the log row should be saved
        /// together with the caller's other pending changes.
        /// </summary>
        public void AddLog(Mor_Mam entity, ChangeTypesForLog changeType)
        {
            if (!DalnoroParameterManager.LoggingOperation) return;

            if (entity == null)
            {
                throw new RequiredInputParameterIsNullException(OperationResultStatus.InputEntityIsNull);
            }

            // Same value copy and audit stamping as in InsertLog, so a row from either method has
            // the same contents.
            var entityLog = entity.OverWriteAllValues<Mor_Mam, LogMorMam>()
                .SetUserId(_sharedParameters.GetCurrentUserSerial())
                .SetApplication((int)_sharedParameters.GetApplicationId())
                .SetUsername(Convert.ToString(_sharedParameters.GetCurrentUsername()))
                .SetChangeDate(DateTime.Now)
                .SetChangeType((short)changeType)
                .SetAdditionalInformation(string.Empty);

            // The row is only added to the context. It reaches the database when the caller later
            // saves the context's changes, and is lost if that save never happens.
            AddWithoutSaveChanges(entityLog);
        }

        #endregion [Public]

        #region [Static]

        /// <summary>
        /// Argument order must match the index in the trailing comment and the placeholder in
        /// InsertCommandFormat. Text columns (Username, AdditionalInformation, Babat) go through
        /// ToSqlString before ToMsSqlSafeString. UserId is turned into a string first, then made
        /// into a literal.
        /// </summary>
        public static string GetInsertCommand(LogMorMam logMorMam)
        {
            return string.Format(InsertCommandFormat,
                // ReSharper disable RedundantToStringCall
                logMorMam.UserId.ToString().ToMsSqlSafeString(),                                                            //0

                logMorMam.ApplicationId.ToMsSqlSafeString(),                                                                //1

                logMorMam.Username.ToSqlString().ToMsSqlSafeString(),                                                       //2
                logMorMam.AdditionalInformation.ToSqlString().ToMsSqlSafeString(),                                          //3

                logMorMam.ChangeDate.ToMsSqlSafeString(),                                                                   //4

                logMorMam.ChangeType.ToMsSqlSafeString(),                                                                   //5

                logMorMam.RefNumber.ToMsSqlSafeString(),                                                                    //6

                logMorMam.Emp_No.ToMsSqlSafeString(),                                                                       //7

                logMorMam.S_Date.ToMsSqlSafeString(),                                                                       //8

                logMorMam.S_DateStandard.ToMsSqlSafeString(),                                                               //9

                logMorMam.E_Date.ToMsSqlSafeString(),                                                                       //10

                logMorMam.E_DateStandard.ToMsSqlSafeString(),                                                               //11

                logMorMam.Requested.ToMsSqlSafeString(),                                                                    //12

                logMorMam.StandardRequested.ToMsSqlSafeString(),                                                            //13

                logMorMam.SerialNumber.ToMsSqlSafeString(),                                                                 //14

                logMorMam.Issue_Date.ToMsSqlSafeString(),                                                                   //15

                logMorMam.Type.ToMsSqlSafeString(),                                                                         //16

                logMorMam.Babat.ToSqlString().ToMsSqlSafeString(),                                                          //17

                logMorMam.Inc_Type.ToMsSqlSafeString(),                                                                     //18

                logMorMam.BranchCode.ToMsSqlSafeString()                                                                    //19


                // ReSharper restore RedundantToStringCall
                );
        }

        public static string GetInsertForPreviousInsertCommand(LogMorMam logMorMam)
        {
            return string.Format(InsertForPreviousInsertCommandFormat,
                // ReSharper disable RedundantToStringCall
                logMorMam.UserId.ToString().ToMsSqlSafeString(),                                                            //0

                logMorMam.ApplicationId.ToMsSqlSafeString(),                                                                //1

                logMorMam.Username.ToSqlString().ToMsSqlSafeString(),                                                       //2
                logMorMam.AdditionalInformation.ToSqlString().ToMsSqlSafeString(),                                          //3

                logMorMam.ChangeDate.ToMsSqlSafeString(),                                                                   //4

                logMorMam.ChangeType.ToMsSqlSafeString(),                                                                   //5

                logMorMam.Emp_No.ToMsSqlSafeString(),                                                                       //6

                logMorMam.S_Date.ToMsSqlSafeString(),                                                                       //7

                logMorMam.S_DateStandard.ToMsSqlSafeString(),                                                               //8

                logMorMam.E_Date.ToMsSqlSafeString(),                                                                       //9

                logMorMam.E_DateStandard.ToMsSqlSafeString(),                                                               //10

                logMorMam.Requested.ToMsSqlSafeString(),                                                                    //11

                logMorMam.StandardRequested.ToMsSqlSafeString(),                                                            //12

                logMorMam.SerialNumber.ToMsSqlSafeString(),                                                                 //13

                logMorMam.Issue_Date.ToMsSqlSafeString(),                                                                   //14

                logMorMam.Type.ToMsSqlSafeString(),                                                                         //15

                logMorMam.Babat.ToSqlString().ToMsSqlSafeString(),                                                          //16

                logMorMam.Inc_Type.ToMsSqlSafeString(),                                                                     //17

                logMorMam.BranchCode.ToMsSqlSafeString()                                                                    //18


                // ReSharper restore RedundantToStringCall
                );
        }

        // ReSharper disable once UnusedMember.Global
        public static string GetInsertByMorMamIdCommand(Guid userSerial, ApplicationEnum application, string username, string additionalInfo, DateTime changeDate, ChangeTypesForLog changeType, List<long> refNumbers)
        {
            // Application and change type are cast to short before becoming literals. The
            // reference numbers are joined with ", " without quotes, which is enough for long
            // values. For example, refNumbers [10, 25] gives "10, 25", and the WHERE clause
            // becomes mm.RefNumber IN (10, 25). The audit values fill {0} to {5} in the same order
            // as the columns in InsertByMorMamIdCommandFormat.
            return string.Format(InsertByMorMamIdCommandFormat,
                userSerial.ToMsSqlSafeString(),                                                            //0
                ((short)application).ToMsSqlSafeString(),                                                //1
                username.ToMsSqlSafeString(),                                                            //2
                additionalInfo.ToMsSqlSafeString(),                                                      //3

                changeDate.ToMsSqlSafeString(),                                                            //4

                ((short)changeType).ToMsSqlSafeString(),                                                //5

                string.Join(", ", refNumbers)                                                            //6
                );
        }

        #endregion [Static]

        #endregion [Methods]
    }
}
