/*
 * Records audit rows for entities: each entity is serialized to XML and stored with the caller's
 * user, application, change type, the local time and the generic type name. GetInsertCommand
 * builds SQL text for the caller to run, while InsertNewLog writes the rows itself through Dapper
 * on a new connection. Both paths skip all work when the context reports a super user. The
 * single-entity and short overloads wrap their input in a one-item list or pass empty strings for
 * the texts, and end in the full list versions.
 */
using System;
using System.Data;
using Dapper;
using Dalnoro.Data.Assets;
using System.Data.SqlClient;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Text;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;

namespace Dalnoro.Data.Shared
{
	public class LogChangeDataRepository : LogChangeDataBaseRepository, ILogChangeDataRepository
	{
		public LogChangeDataRepository(IConnectionFactory connectionFactory)
			: base(connectionFactory)
		{

		}

		public string GetInsertCommand<T>(List<T> entities, string additionalInformation, string contextDescription,
			ChangeTypesForLog changeType, SharedParameters sharedParamteres)
		{
			// Returning an empty string lets callers append the result to a batch without checking
			// for a super user themselves.
			if (DalnoroContext.IsSuperUser())
				return String.Empty;
			// Null and empty lists both throw here, whereas InsertNewLog rejects only null.
			if (entities.IsCollectionNullOrEmpty())
				throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.InvalidServiceLayerMessage);
			// One INSERT per entity is appended with no separator, so three entities give three
			// statements in one string.
			var commands = new StringBuilder();
			foreach (var entity in entities)
			{
				var entityXml = OtherUtilityMethods.SerializeAsXml(entity);
				// Arguments map to placeholders {0}..{8} in column order. UserId and ApplicationId
				// are read with .Value, so a null in either throws InvalidOperationException.
				// The template leaves {0}, {4} and {5} unquoted: the Guid, the date and the type name go in as literals.
				commands.Append(String.Format(InsertCommand,
					 sharedParamteres.UserSerial.Value.ToSqlValue(),
					 (int)sharedParamteres.ApplicationType.Value,
					 OtherUtilityMethods.Quote(sharedParamteres.Username),
					 (short)changeType,
					 DateTime.Now.ToSqlValue(),
					 OtherUtilityMethods.Quote(typeof(T).ToString()),
					 OtherUtilityMethods.Quote(contextDescription),
					 OtherUtilityMethods.Quote(additionalInformation),
					 OtherUtilityMethods.Quote(entityXml)));
			}
			// The text is only returned; nothing runs against the database here.
			return commands.ToString();
		}

		public string GetInsertCommand<T>(List<T> entities, ChangeTypesForLog changeType, SharedParameters sharedParamteres)
		{
			return GetInsertCommand(entities, string.Empty, String.Empty, changeType, sharedParamteres);
		}

		public string GetInsertCommand<T>(T entity, string additionalInformation, string contextDescription,
			ChangeTypesForLog changeType, SharedParameters sharedParamteres)
		{
			var result = GetInsertCommand(new List<T>() { entity }, additionalInformation, contextDescription,
				changeType, sharedParamteres);
			return result;
		}

		public string GetInsertCommand<T>(T entity, ChangeTypesForLog changeType, SharedParameters sharedParamteres)
		{
			var result = GetInsertCommand(new List<T>() { entity }, string.Empty, string.Empty, changeType,
				sharedParamteres);
			return result;
		}

		public void InsertNewLog<T>(List<T> entities, string additionalInformation, string contextDescription,
			ChangeTypesForLog changeType, SharedParameters sharedParamteres)
		{
			if (DalnoroContext.IsSuperUser())
				return;
			// An empty list passes this check.
			if (entities == null)
				throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.InvalidServiceLayerMessage);
			var entitiesInLog = new List<LogChangeData>();
			foreach (var entity in entities)
			{
				// TableName records the static type T, not each element's runtime type, so for a
				// List<object> it is System.Object. ChangeDate is read once per entity, so rows
				// from one call may differ slightly.
				var logChange = new LogChangeData
				{
					AdditionalInformation = OtherUtilityMethods.Quote(additionalInformation),
					ApplicationId = (int)sharedParamteres.ApplicationType.Value,
					ContextDescription = OtherUtilityMethods.Quote(contextDescription),
					CurrentData = OtherUtilityMethods.SerializeAsXml(entity),
					ChangeType = (short)changeType,
					UserId = sharedParamteres.UserSerial.Value,
					TableName = typeof(T).ToString(),
					ChangeDate = DateTime.Now,
					Username = OtherUtilityMethods.Quote(sharedParamteres.Username)
				};
				entitiesInLog.Add(logChange);
			}

			// A SqlConnection is built from the configured connection string instead of through
			// GetConnection, and a timeout of 0 is passed, which ADO.NET treats as no time limit.
			using (var conn = new SqlConnection(_connectionFactory.GetConnectionConfiguration().ConnectionString))
			{
				// Given the list, Dapper runs InsertCommandDapper once per LogChangeData item and
				// binds its properties by name.
				conn.Execute(InsertCommandDapper, entitiesInLog, null, 0, CommandType.Text);
			}
		}

		public void InsertNewLog<T>(List<T> entities, ChangeTypesForLog changeType, SharedParameters sharedParameters)
		{
			if (DalnoroContext.IsSuperUser())
				return;

			InsertNewLog(entities, string.Empty, string.Empty, changeType, sharedParameters);
		}

		public void InsertNewLog<T>(T entity, string additionalInformation, string contextDescription,
			ChangeTypesForLog changeType, SharedParameters sharedParameters)
		{
			InsertNewLog(new List<T> { entity }, additionalInformation, contextDescription, changeType,
				sharedParameters);
		}

		public void InsertNewLog<T>(T entity, ChangeTypesForLog changeType, SharedParameters sharedParameters)
		{
			InsertNewLog(entity, string.Empty, string.Empty, changeType, sharedParameters);
		}
	}
}
