/*
 * Writes change-log rows to the LogChangeData table by one of two routes. The static
 * GetInsertCommand overloads return a complete literal INSERT statement for the caller to run. The
 * instance InsertNewLog overloads build one LogChangeData object per entity and insert them with
 * Dapper, using the inherited Connection and Transaction. Both routes serialize each entity as XML
 * into CurrentData and take the table name from typeof(T).GetDbTableName(). Both do nothing when
 * ConfigurationValues.DontLogChanges is set.
 */
namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{ 
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Dapper;
using global::Dalnoro.Common;
using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using global::Dalnoro.Data;
using global::ServiceShared;
using global::ServiceShared.ServiceLayerShared;
		
public class SharedLogChangeDataBusinessObject : SharedBaseBusinessObject
{
	/// <summary>
	/// Set only after the constructor has checked that UserSerial and ApplicationType have values,
	/// so the GetValueOrDefault calls in InsertNewLog read real values.
	/// </summary>
	private readonly SharedParameters _sharedParameters;
	
	/// <summary>
	/// Column, parameter and alias names of LogChangeData; the two insert commands below spell the
	/// same names out inline.
	/// </summary>
	private const string UserIdColumn = "[UserId]";
	private const string ApplicationIdColumn = "[ApplicationId]";
	private const string UsernameColumn = "[Username]";
	private const string ChangeTypeColumn = "[ChangeType]";
	private const string ChangeDateColumn = "[ChangeDate]";
	private const string TableNameColumn = "[TableName]";
	private const string ContextDescriptionColumn = "[ContextDescription]";
	private const string AdditionalInformationColumn = "[AdditionalInformation]";
	private const string CurrentDataColumn = "[CurrentData]";
	private const string UserIdParameter = "UserId";
	private const string ApplicationIdParameter = "ApplicationId";
	private const string UsernameParameter = "Username";
	private const string ChangeTypeParameter = "ChangeType";
	private const string ChangeDateParameter = "ChangeDate";
	private const string TableNameParameter = "TableName";
	private const string ContextDescriptionParameter = "ContextDescription";
	private const string AdditionalInformationParameter = "AdditionalInformation";
	private const string CurrentDataParameter = "CurrentData";
	private const string UserIdColumnAndAlias = "[UserId] AS UserId";
	private const string ApplicationIdColumnAndAlias = "[ApplicationId] AS ApplicationId";
	private const string UsernameColumnAndAlias = "[Username] AS Username";
	private const string ChangeTypeColumnAndAlias = "[ChangeType] AS ChangeType";
	private const string ChangeDateColumnAndAlias = "[ChangeDate] AS ChangeDate";
	private const string TableNameColumnAndAlias = "[TableName] AS TableName";
	private const string ContextDescriptionColumnAndAlias = "[ContextDescription] AS ContextDescription";
	private const string AdditionalInformationColumnAndAlias = "[AdditionalInformation] AS AdditionalInformation";
	private const string CurrentDataColumnAndAlias = "[CurrentData] AS CurrentData";
	private const string LogChangeDataTable = "LogChangeData";
	private const string LogChangeDataTableAlias = "lcd";
	private const string LogChangeDataTableAndAlias = "LogChangeData AS lcd";
		
	/// <summary>
	/// Composite format whose placeholders {0} to {8} follow the column order. GetInsertCommand
	/// fills each one with a ToSqlValue literal or a plain number, so the result has no parameters.
	/// Each SQL "--" note ends at its newline, so the values after it are not commented out.
	/// </summary>
	private const string InsertCommand = "\tINSERT INTO [Dalnoro].[dbo].[LogChangeData]\t\t\t\t\n\t   (\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t    [UserId]\t\t\t\t\t\t\t\t\t\t\t\n\t   ,[ApplicationId]\t\t\t\t\t\t\t\t\t\t\n\t   ,[Username]\t\t\t\t\t\t\t\t\t\t\t\n\t   ,[ChangeType]\t\t\t\t\t\t\t\t\t\t\n\t   ,[ChangeDate]\t\t\t\t\t\t\t\t\t\t\n\t   ,[TableName]\t\t\t\t\t\t\t\t\t\t\t\n\t   ,[ContextDescription]\t\t\t\t\t\t\t\t\n\t   ,[AdditionalInformation]\t\t\t\t\t\t\t\t\n\t   ,[CurrentData]\t\t\t\t\t\t\t\t\t\t\n\t   )\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t VALUES\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t(\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t  {0} -- <UserId, uniqueidentifier,>\t\t\t\t\n\t\t, {1} -- <ApplicationId, int,>\t\t\t\t\t\t\n\t\t, {2} -- <Username, nvarchar(100),>\t\t\t\t\t\n\t\t, {3} -- <ChangeType, smallint,>\t\t\t\t\t\n\t\t, {4} -- <ChangeDate, datetime,>\t\t\t\t\t\n\t\t, {5} -- <TableName, nvarchar(100),>\t\t\t\t\n\t\t, {6} -- <ContextDescription, nvarchar(1000),>\t\t\n\t\t, {7} -- <AdditionalInformation, nvarchar(1000),>\t\n\t\t, {8} -- <CurrentData, nvarchar(max),>\t\t\t\t\n\t\t)\t\t\t\t\t\t\t\t\t\t\t\t\t";
	
	private const string LogChangeDataInsertCommand = "\t\tINSERT INTO \t\tLogChangeData\n  ( \n   [UserId]\n , [ApplicationId]\n , [Username]\n , [ChangeType]\n , [ChangeDate]\n , [TableName]\n , [ContextDescription]\n , [AdditionalInformation]\n , [CurrentData]\n  ) \n\tValues \n  ( \n  @UserId\n ,  @ApplicationId\n ,  @Username\n ,  @ChangeType\n ,  @ChangeDate\n ,  @TableName\n ,  @ContextDescription\n ,  @AdditionalInformation\n ,  @CurrentData\n  ) ";
		
		public SharedLogChangeDataBusinessObject (SqlConnection connection, SharedParameters sharedParameters)
			:base (connection)
		{
			// The checks run in order: null parameters, then a missing UserSerial, then a missing
			// ApplicationType. The first failure raises its own status code.
			if (sharedParameters == null)
			{
				throw new InputParameterValidationException (new[] { OperationResultStatus.InputParameterValidationError, OperationResultStatus.SharedParametersOnLogChangeDataNotSpecified });
			}
			var userId = sharedParameters.UserSerial;
			if (!userId.HasValue)
			{
				throw new InputParameterValidationException (OperationResultStatus.SharedParametersOnLogChangeDataNotSpecified);
			}
			var applicationId = sharedParameters.ApplicationType;
			if (!applicationId.HasValue)
			{
				throw new InputParameterValidationException (OperationResultStatus.ApplicationIdNotSpecified);
			}
			_sharedParameters = sharedParameters;
		}
		
		/// <summary>
		/// Returns an empty string when logging is turned off, so a caller that appends the result
		/// to a batch adds nothing. The ChangeDate text uses the "s" format with the invariant
		/// culture, so it is the same whatever culture the thread has.
		/// </summary>
		public static string GetInsertCommand<T> (T entity, string additionalInformation, string contextDescription, ChangeTypesForLog changeType, SharedParameters sharedParamteres)
		{
			if (ConfigurationValues.DontLogChanges)
			{
				return string.Empty;
			}
			if (entity == null)
			{
				throw new InputParameterValidationException (OperationResultStatus.InputParameterValidationError);
			}
			// The entity's XML form becomes the CurrentData value. It is quoted by ToSqlValue like
			// the other text values.
			var entityP = OtherUtilityMethods.SerializeAsXml (entity);
			return string.Format (
			                                              InsertCommand,
			                                               sharedParamteres.UserSerial.GetValueOrDefault ().ToString ().ToSqlValue (),
			                                               (int)sharedParamteres.ApplicationType.GetValueOrDefault (),
			                                               (sharedParamteres.Username ?? string.Empty).ToSqlValue (),
			                                               (short)changeType,
			                                               System.DateTime.Now.ToString ("s", CultureInfo.InvariantCulture).ToSqlValue (),
			                                               typeof (T).GetDbTableName ().ToSqlValue (),
			                                               (contextDescription ?? string.Empty).ToSqlValue (),
			                                               (additionalInformation ?? string.Empty).ToSqlValue (),
			                                               entityP.ToSqlValue () );
		}

		/// <summary>
		/// Same statement with empty ContextDescription and AdditionalInformation.
		/// </summary>
		public static string GetInsertCommand<T> (T entity, ChangeTypesForLog changeType, SharedParameters sharedParameters)
		{
			return GetInsertCommand (entity, string.Empty, string.Empty, changeType, sharedParameters);
		}
		
		/// <summary>
		/// Every row shares the same descriptions, change type, user, application and table name.
		/// Only CurrentData and ChangeDate are taken per entity.
		/// </summary>
		public void InsertNewLog<T> (List<T> entities,  string additionalInformation, string contextDescription, ChangeTypesForLog changeType)
		{
			if (ConfigurationValues.DontLogChanges)
			{
				return;
			}
			if (entities == null)
			{
				throw new InputParameterValidationException (OperationResultStatus.InputParameterValidationError);
			}	
			
			// ToList runs the projection, including each XML serialization and DateTime.Now,
			// before anything is sent to the database. A serialization failure therefore stops the
			// call before any row is inserted.
			var dataList = entities.Select (
			                                 	item =>
			                                 	new LogChangeData
			                                 	{
			                                 		AdditionalInformation = (additionalInformation ?? string.Empty),
			                                 		ApplicationId = (int)_sharedParameters.ApplicationType.GetValueOrDefault (),
			                                 		ContextDescription = (contextDescription ?? string.Empty),
			                                 		CurrentData = OtherUtilityMethods.SerializeAsXml (item),
			                                 		ChangeType = (short)changeType,
			                                 		UserId = _sharedParameters.UserSerial.GetValueOrDefault (),
			                                 		TableName = typeof (T).GetDbTableName (),
			                                 		ChangeDate = System.DateTime.Now,
			                                 		Username = (_sharedParameters.Username ?? string.Empty)
			                                 	}
			                                 ).ToList ();
			
			// The rows go through the business object's own connection (and its transaction, if one is begun).
			Connection.Execute (LogChangeDataInsertCommand, dataList, Transaction, CommandTimeout, CommandType.Text);
		}

		/// <summary>
		/// Delegates with empty descriptions; the overload it calls checks DontLogChanges as well.
		/// </summary>
		public void InsertNewLog<T> (List<T> entities,  ChangeTypesForLog changeType)
		{
			if (ConfigurationValues.DontLogChanges)
			{
				return;
			}
			InsertNewLog (entities,  string.Empty, string.Empty, changeType);
		}

		/// <summary>
		/// Wraps the single entity in a one-item list. The list-null check in the main overload
		/// therefore never sees a null entity itself.
		/// </summary>
		public void InsertNewLog<T> (T entity, string additionalInformation, string contextDescription, ChangeTypesForLog changeType)
		{
			InsertNewLog (new List<T> () {entity}, additionalInformation, contextDescription, changeType);
		}

		/// <summary>
		/// Shortest form: one entity with empty ContextDescription and AdditionalInformation.
		/// </summary>
		public void InsertNewLog<T> (T entity, ChangeTypesForLog changeType)
		{
			InsertNewLog (entity,  string.Empty, string.Empty, changeType);
		}
		
}
}
