/*
 * Reads LogEmployee rows that match both a set of employee numbers and a set of row ids. It goes
 * through Dapper on its own SqlConnection rather than through Entity Framework. The stored context
 * supplies only the connection string and the command timeout.
 */
namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    using Dapper;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Self.Dto;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Linq;

    public class SelfLogEmployeeBusinessObject
    {
        #region Constrouctor

        protected readonly DbContext Context;

        public SelfLogEmployeeBusinessObject(DbContext context)
        {
            Context = context;
        }

        #endregion

        #region Sql

        /// <summary>
        /// Both placeholders receive comma-separated integer lists, so a row is returned only when
        /// its Emp_No and its Id each appear in the given lists.
        /// </summary>
        private const string SelectCommand =
            "SELECT le.[Emp_No], le.[Emp_Date], le.[End_Date], le.[Emp_Type], le.[IsCut], le.[Is_Uniq] /*, le.[Is_Mehman] AS IsMehman */ FROM [dbo].[LogEmployee] le WHERE le.Emp_No IN ({0}) AND le.Id IN ({1})";

        #endregion

        #region Methodss

        public List<SelfDataOrganizerEmployeeInfo> SearchInDatabaseWithDapperForSelfDataOrganizer(List<int> employeeNumbers, List<int> lastStateIds)
        {
            // An empty IN () list is not valid SQL, so a null or empty list on either side returns
            // an empty result without touching the database.
            if (employeeNumbers == null || !employeeNumbers.Any())
            {
                return new List<SelfDataOrganizerEmployeeInfo>();
            }
            if (lastStateIds == null || !lastStateIds.Any())
            {
                return new List<SelfDataOrganizerEmployeeInfo>();
            }
            // For example, numbers [12, 40] and ids [7] produce WHERE le.Emp_No IN (12, 40) AND
            // le.Id IN (7).
            var strEmployeeNumbers = string.Join(", ", employeeNumbers);
            var strLastStateIds = string.Join(", ", lastStateIds);

            // Each call opens its own connection, and ToList fills the result before the using
            // block disposes that connection.
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return connection.Query<SelfDataOrganizerEmployeeInfo>(string.Format(SelectCommand, strEmployeeNumbers, strLastStateIds),
                    commandTimeout: Context.Database.CommandTimeout,
                    commandType: CommandType.Text).ToList();
            }
        }

        #endregion
    }
}
