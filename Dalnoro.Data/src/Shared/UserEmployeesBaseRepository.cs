/*
 * Holds the SQL text and column names for reading and writing rows of the [dbo].[EUDef] table,
 * plus the connection factory a derived repository uses to run them. The select expressions alias
 * the table's F1, F3 and F5 columns to UserId, Emp_No and ApplicationId, so query rows map onto
 * those names. The named parameters in the update and insert text are built from the same
 * column-name constants, so the bound objects must expose properties with those names.
 */
namespace Dalnoro.Data.Shared {
    using Dalnoro.Data.Assets;
    public abstract class UserEmployeesBaseRepository {
        protected readonly IConnectionFactory _connectionFactory;
        internal const string IdColumn = "Id";
        internal const string UserIdColumn = "UserId";
        internal const string EmpNoColumn = "Emp_No";
        internal const string ApplicationIdColumn = "ApplicationId";
        #region Select Phrases

        internal const string IdSelectExpression = "[Id] AS Id";
        internal const string UserIdSelectExpression = "[F1] AS UserId";
        internal const string EmpNoSelectExpression = "[F3] AS Emp_No";
        internal const string ApplicationIdSelectExpression = "[F5] AS ApplicationId";

        #endregion

                
        /// <summary>
        /// The {0} placeholder must be filled through string.Format with a comma-separated list of
        /// parameter names before the text is executed.
        /// </summary>
        protected const string CommandSelectForUsers = " SELECT\t\t"		+"\n"
			+"   "+IdSelectExpression+"\n , " + UserIdSelectExpression + "\n , " + EmpNoSelectExpression + "\n , " + ApplicationIdSelectExpression
			+"\n" + " \tFROM [dbo].[EUDef] AS eud"
			+"\n" + " \tWHERE  \t[F1]  IN  ({0})";
		                /// <summary>
		                /// {1} takes extra SQL placed after the IN test, such as an AND clause on
		                /// F5; an empty string leaves only the user filter.
		                /// </summary>
		                protected const string CommandSelectForUsersAndApplication = " SELECT\t\t"		+"\n"
			+"   "+IdSelectExpression+"\n , " + UserIdSelectExpression + "\n , " + EmpNoSelectExpression + "\n , " + ApplicationIdSelectExpression
			+"\n" + " \tFROM [dbo].[EUDef] AS eud"
			+"\n" + " \tWHERE  \t[F1]  IN  ({0})"+"\n" + " \t{1}\t";
		                /// <summary>
		                /// Rows are matched on the F1 and F3 pair, and F2 and F4 get a fresh RAND()
		                /// value on every update.
		                /// </summary>
		                protected const string CommandUpdate = " UPDATE"		+ "\t\t[dbo].[EUDef]"+"\n" + " SET "
			+"\n" + "    [F2] = RAND() "
			+"\n" + "   ,[F4] = RAND() "
			+"\n" + "   ,[F5] = @" + ApplicationIdColumn
			+"\n" + " \tWHERE  \t[F1]  = @" + UserIdColumn
			+"\n" + " \tAND  \t[F3]  = @" + EmpNoColumn;
		                protected const string CommandInsert = " INSERT INTO "		+ "\t\t[dbo].[EUDef]"
			+"\n" + " ("
			+"\n" + "   [F1]"
			+"\n" + " , [F2]"
			+"\n" + " , [F3]"
			+"\n" + " , [F4]"
			+"\n" + " , [F5]"
			+"\n" + " , [F6]"
			+"\n" + " )"
			+"\n" + " VALUES"
			+"\n" + " ("
			+"\n" + "   @" + UserIdColumn
			+"\n" + " , RAND() "
			+"\n" + " , @" + EmpNoColumn
			+"\n" + " , RAND() "
			+"\n" + " , @" + ApplicationIdColumn
			+"\n" + " , RAND() "
			+"\n" + " )";
		                protected const string CommandDelete = " DELETE FROM"		+ "\t\t[dbo].[EUDef]"+"\n" + " \tWHERE  \t[Id] IN  @Ids";
		        protected UserEmployeesBaseRepository(IConnectionFactory connectionFactory) {
            _connectionFactory = connectionFactory;
        }
    }
}
