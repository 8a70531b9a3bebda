/*
 * Holds the SQL text and the connection factory shared by the EmpNots repository. A derived class
 * passes its factory up through the constructor and then formats or binds these constants itself.
 * The two SELECT commands take their IN list through the {0} slot of String.Format. The insert and
 * delete commands rely on Dapper parameters instead.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;


namespace Dalnoro.Data.Shared
{
    public abstract class EmpNotesBaseRepository
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; derived classes open every connection through it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #endregion

        #region Constructor(s)

        protected EmpNotesBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion

        #region Constants - Column Names

        internal const string IdColumn = "Id";
        internal const string EmpNoColumn = "Emp_No";
        internal const string NotificationIdColumn = "NotificationId";

        #endregion

        #region Constants - Column Alias & Projections

        /// <summary>
        /// Each column is aliased to its own name so Dapper maps it onto the property of that name.
        /// </summary>
        internal const string IdProjection = "[Id] AS Id";
		internal const string EmpNoProjection = "[Emp_No] AS Emp_No";
		internal const string NotificationIdProjection = "[NotificationId] AS NotificationId";

		#endregion

        #region Constants - Command Definitions

        /// <summary>
        /// {0} receives a comma separated list of employee numbers, e.g. " 12, 40"; it must be
        /// filled before the text is run.
        /// </summary>
        protected const string CommandSelectForEmployee = " SELECT\t\t" + "\n" +
 "   " + IdProjection + "\n" +
 " , " + EmpNoProjection + "\n" +
 " , " + NotificationIdProjection + "\n" +
 " \tFROM [dbo].[EmpNots] AS ent" + "\n" +
 " \tWHERE  " + "\t" + "[Emp_No]  IN  ({0})";

        protected const string CommandSelectForNotification = " SELECT\t\t" + "\n" +
 "   " + IdProjection + "\n" +
 " , " + EmpNoProjection + "\n" +
 " , " + NotificationIdProjection + "\n" +
 " \tFROM [dbo].[EmpNots] AS ent" + "\n" +
 " \tWHERE  " + "\t" + "[NotificationId]  IN  ({0})";

        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[EmpNots]" + "\n" +
 " (" + "\n" +
 "   [Emp_No]" + "\n" +
 " , [NotificationId]" + "\n" +
 " )" + "\n" +
 " VALUES" + "\n" +
 " (" + "\n" +
 "   @Emp_No" + "\n" +
 " , @NotificationId" + "\n" +
 " )";

         protected const string CommandDelete = " DELETE FROM\t\t[dbo].[EmpNots]" + "\n" +
 " \tWHERE  " + "\t" + "[Id] IN  @Ids";

		#endregion
    }
}
