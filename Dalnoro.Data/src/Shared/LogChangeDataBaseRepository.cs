/*
 * Abstract base for change-log repositories that holds the connection factory and two SQL texts
 * for inserting one LogChangeData row. InsertCommand is a composite format string whose nine
 * placeholders take ready-made SQL literals, so a subclass can produce statement text for someone
 * else to run. InsertCommandDapper uses named parameters that Dapper fills from object properties.
 */
using System;
using Dalnoro.Data.Assets;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Shared
{
	public abstract class LogChangeDataBaseRepository
	{
		/// <summary>
		/// Set once by the constructor and read by subclasses to reach the database.
		/// </summary>
		protected readonly IConnectionFactory _connectionFactory;
		/// <summary>
		/// Column names of LogChangeData, matching the column lists in both insert texts.
		/// </summary>
		internal const string UserIdColumn = "UserId";
		internal const string ApplicationIdColumn = "ApplicationId";
		internal const string UsernameColumn = "Username";
		internal const string ChangeTypeColumn = "ChangeType";
		internal const string ChangeDateColumn = "ChangeDate";
		internal const string TableNameColumn = "TableName";
		internal const string ContextDescriptionColumn = "ContextDescription";
		internal const string AdditionalInformationColumn = "AdditionalInformation";
		internal const string CurrentDataColumn = "CurrentData";
		/// <summary>
		/// Each value line ends in a -- comment that its newline closes, so that newline must stay
		/// or the comma on the next line would be commented out. The text starts with a tab and
		/// ends with a closing parenthesis, so copies appended back to back still read as separate
		/// statements.
		/// </summary>
		protected const string InsertCommand = "\tINSERT INTO [dbo].LogChangeData\n" +
			"\t   (\t\t\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t    [UserId]\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   ,[ApplicationId]\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   ,[Username]\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   ,[ChangeType]\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   ,[ChangeDate]\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   ,[TableName]\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   ,[ContextDescription]\t\t\t\t\t\t\t\t\n" +
			"\t   ,[AdditionalInformation]\t\t\t\t\t\t\t\t\n" +
			"\t   ,[CurrentData]\t\t\t\t\t\t\t\t\t\t\n" +
			"\t   )\t\t\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t VALUES\t\t\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t\t(\t\t\t\t\t\t\t\t\t\t\t\t\t\n" +
			"\t\t  {0} -- <UserId, uniqueidentifier,>\t\t\t\t\n" +
			"\t\t, {1} -- <ApplicationId, int,>\t\t\t\t\t\t\n" +
			"\t\t, {2} -- <Username, nvarchar(100),>\t\t\t\t\t\n" +
			"\t\t, {3} -- <ChangeType, smallint,>\t\t\t\t\t\n" +
			"\t\t, {4} -- <ChangeDate, datetime,>\t\t\t\t\t\n" +
			"\t\t, {5} -- <TableName, nvarchar(100),>\t\t\t\t\n" +
			"\t\t, {6} -- <ContextDescription, nvarchar(1000),>\t\t\n" +
			"\t\t, {7} -- <AdditionalInformation, nvarchar(1000),>\t\n" +
			"\t\t, {8} -- <CurrentData, nvarchar(max),>\t\t\t\t\n" +
			"\t\t)\t\t\t\t\t\t\t\t\t\t\t\t\t";
		protected const string InsertCommandDapper = "\tINSERT INTO \t\t[dbo].LogChangeData\n" +
			"  ( \n" +
			"   [UserId]\n" +
			" , [ApplicationId]\n" +
			" , [Username]\n" +
			" , [ChangeType]\n" +
			" , [ChangeDate]\n" +
			" , [TableName]\n" +
			" , [ContextDescription]\n" +
			" , [AdditionalInformation]\n" +
			" , [CurrentData]\n" +
			"  ) \n" +
			"\tValues \n" +
			"  ( \n" +
			"  @UserId\n" +
			" ,  @ApplicationId\n" +
			" ,  @Username\n" +
			" ,  @ChangeType\n" +
			" ,  @ChangeDate\n" +
			" ,  @TableName\n" +
			" ,  @ContextDescription\n" +
			" ,  @AdditionalInformation\n" +
			" ,  @CurrentData\n" +
			"  ) ";

		protected LogChangeDataBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}
	}
}
