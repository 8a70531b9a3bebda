/*
 * Reads and writes rows of the WF_Conferment table through Dapper on the connection held by the
 * base class. Search builds a string of AND conditions from a ConfermentFilter. It puts that
 * string into the {0} slot of SqlSearch and maps the joined rows to DtoConferment. GetConferment
 * and GetExist each return the first non-deleted row for a manager, action and section.
 * GetConferment wants a row that is active at the server's current time; GetExist wants one whose
 * dates overlap a given range. Insert and Update bind DtoConferment properties to named
 * parameters. Only GetExist calls CheckDispose, CheckConnection and OpenConnection before it
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowConfermentBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// Must match the wfc alias in the FROM clause of SqlSearch, because Search puts this
        /// prefix on every filter column.
        /// </summary>
        private const string AliasConferment = "wfc";
        /// <summary>
        /// These bracketed column names are joined to the alias by the overlap expression in
        /// Search, giving for example wfc.[EndDate].
        /// </summary>
        private const string StartDate = "[StartDate]";
        private const string EndDate = "[EndDate]";

        /// <summary>
        /// A composite format string: {0} takes the filter conditions after WHERE 1 = 1, and {1}
        /// takes ordering text. The LEFT JOINs keep a conferment row even when its employee,
        /// section or action row is absent. A missing section title becomes fixed text through
        /// ISNULL.
        /// </summary>
        private readonly string SqlSearch =
            " SELECT\n" +
            " [Id] AS Id\n" +
            ",wfc.[ManagerEmp_No] AS ManagerEmp_No\n" +
            ",e.[Name] AS Name\n" +
            ",e.[Family] AS Family\n" +
            ",wfc.[Emp_No] AS Emp_No\n" +
            ",e2.Name AS EmployeeName\n" +
            ",e2.Family AS EmployeeFamily\n" +
            ",wfc.[Sec_No] AS Sec_No\n" +
            ",ISNULL(s.[TITLE],'حذف شده') AS Title\n" +
            ",[PermitValue] AS PermitValue\n" +
            ",[StartDate] AS StartDate\n" +
            ",[EndDate] AS EndDate\n" +
            ",[Deleted] AS Deleted\n" +
            ",wfc.[ActionID] AS ActionID\n" +
            ",a.[Fdesc] AS Fdesc\n" +
            ",[WF_CardType] AS WF_CardType\n" +
            "FROM WF_Conferment AS wfc\n" +
            "LEFT JOIN Employee AS e ON e.Emp_No = wfc.[ManagerEmp_No]\n" +
            "LEFT JOIN Employee AS e2 ON e2.Emp_No = wfc.[Emp_No]\n" +
            "LEFT JOIN Sections AS s ON s.Sec_No = wfc.[Sec_No]\n" +
            "LEFT JOIN WF_Action AS a ON a.ActionID = wfc.[ActionID]\n" +
            " WHERE  1 = 1\n" +
            " {0} -- Search\n" +
            " {1} -- Order By";

        /// <summary>
        /// Deleted is always written as 0, whatever the DTO holds. OUTPUT INSERTED.[Id] returns the
        /// generated key as a single value, which Insert reads with ExecuteScalar.
        /// </summary>
        private readonly string SqlInsert =
            "INSERT INTO WF_Conferment\n" +
            "([ManagerEmp_No]\n" +
            ",[Emp_No]\n" +
            ",[Sec_No]\n" +
            ",[PermitValue]\n" +
            ",[StartDate]\n" +
            ",[EndDate]\n" +
            ",[Deleted]\n" +
            ",[ActionID]\n" +
            ",[WF_CardType]) OUTPUT INSERTED. [Id]\n" +
            "VALUES\n" +
            "(@ManagerEmp_No\n" +
            ",@Emp_No\n" +
            ",@Sec_No\n" +
            ",@PermitValue\n" +
            ",@StartDate\n" +
            ",@EndDate\n" +
            ",0\n" +
            ",@ActionID\n" +
            ",@WF_CardType)";

        /// <summary>
        /// Every column is overwritten from the DTO, Deleted included, so callers must pass a fully
        /// loaded object. The row is matched by Id.
        /// </summary>
        private readonly string SqlUpdate =
            "UPDATE WF_Conferment SET \n" +
            "[ManagerEmp_No] = @ManagerEmp_No,\n" +
            "[Emp_No] = @Emp_No,\n" +
            "[Sec_No] = @Sec_No,\n" +
            "[PermitValue] = @PermitValue,\n" +
            "[StartDate] = @StartDate,\n" +
            "[EndDate] = @EndDate,\n" +
            "[Deleted] = @Deleted,\n" +
            "[ActionID] = @ActionID,\n" +
            "[WF_CardType] = @WF_CardType \n" +
            "WHERE [Id] = @Id";

		public WorkflowConfermentBusinessObject(SqlConnection connection) : base(connection) { }

        public DtoMobileConferment GetConferment(
            double managerEmpNo,
            int actionId,
            int secNo)
        {
            // BETWEEN includes both ends, so a row counts as active at the exact StartDate or
            // EndDate moment. The three arguments go into the SQL text as literal values.
            string sql = $@"SELECT * 
                           FROM   WF_Conferment c 
                           WHERE  GETDATE() BETWEEN c.StartDate AND c.EndDate 
                                  AND c.Deleted = 0 
                                  AND c.ManagerEmp_No = {managerEmpNo} 
                                  AND c.ActionID = {actionId} 
                                  AND c.SEC_NO = {secNo}";
            // Returns null when no row matches, and only the first row when several do.
            return Connection.Query<DtoMobileConferment>(sql).FirstOrDefault();
        }

        #region Search

        //جست و جوی پویا
        public List<DtoConferment> Search(ConfermentFilter filter)
        {
            // A null filter yields an empty string, so the query returns every row.
            string whereQuery = Search(filter, AliasConferment);
            string query = SqlSearch;
            // The empty second argument leaves out any ORDER BY, so rows come back in whatever
            // order the server chooses.
            object[] args = { whereQuery, string.Empty };
            query = string.Format(query, args);

            var modelResult = Connection.Query<DtoConferment>(query,
                filter,
                commandType: CommandType.Text).ToList();

            return modelResult;
        }

        private string Search(ConfermentFilter filter, string alias)
        {
            #region null handler

            // اگر فیلتر خالی باشد
            if (filter == null)
            {
                return string.Empty;
            }

            #endregion

			StringBuilder query = new StringBuilder();

			#region Id

			// Each collection filter becomes an IN list joined with ", ". For example, Ids 3 and 7
			// give " AND wfc.[Id] IN (3, 7)". A collection adds a condition only when
			// IsCollectionNotNullOrEmpty returns true.
			if (filter.Ids.IsCollectionNotNullOrEmpty())
			{
				string ids = string.Join(", ", filter.Ids.Select(c => c.ToString()));
				query.Append(" AND " + alias + ".[Id] IN (" + ids + ")");
			}

			#endregion

			#region ManagerEmp_No

			if (filter.ManagerEmpNos.IsCollectionNotNullOrEmpty())
			{
				string managerEmp_Nos = string.Join(", ", filter.ManagerEmpNos.Select(c => c.ToString()));
				query.Append(" AND " + alias + ".[ManagerEmp_No] IN (" + managerEmp_Nos + ")");
			}

			#endregion

			#region Emp_No

			if (filter.ConfermentEmpNos.IsCollectionNotNullOrEmpty())
			{
				string emp_Nos = string.Join(", ", filter.ConfermentEmpNos.Select(c => c.ToString()));
				query.Append(" AND " + alias + ".[Emp_No] IN (" + emp_Nos + ")");
			}

			#endregion

			#region Sec_No

			if (filter.SecNos.IsCollectionNotNullOrEmpty())
			{
				string sec_Nos = string.Join(", ", filter.SecNos.Select(c => c.ToString()));
				query.Append(" AND " + alias + ".[Sec_No] IN (" + sec_Nos + ")");
			}

			#endregion

			#region ActionID

			if (filter.ActionIds.IsCollectionNotNullOrEmpty())
			{
				string actionIds = string.Join(", ", filter.ActionIds.Select(c => c.ToString()));
				query.Append(" AND " + alias + ".[ActionID] IN (" + actionIds + ")");
			}

			#endregion

			#region WF_CardType

			if (filter.Wf_CardTypes.IsCollectionNotNullOrEmpty())
			{
				string wfCardType = string.Join(", ", filter.Wf_CardTypes.Select(c => c.ToString()));
				query.Append(" AND " + alias + ".[WF_CardType] IN (" + wfCardType + ")");
			}

			#endregion

			#region StartDate

			// StartDateFrom acts as a lower bound only when IsOverlap is not true. Otherwise it
			// belongs to the overlap check below.
			if (filter.StartDateFrom != null && filter.IsOverlap != true)
            {
                query.Append("AND "+ alias + ".[StartDate] >= " + ToSqlDate(filter.StartDateFrom.Value));
            }
            // StartDateEqual and StartDateTo apply whatever IsOverlap is. Only StartDateFrom gives
            // way to the overlap check.
            if (filter.StartDateEqual != null)
            {
                query.Append("AND "+ alias + ".[StartDate] = " + ToSqlDate(filter.StartDateEqual.Value));
            }
            if (filter.StartDateTo != null)
            {
                query.Append("AND "+ alias + ".[StartDate] <= " + ToSqlDate(filter.StartDateTo.Value));
            }

			#endregion

			#region EndDate

			if (filter.EndDateFrom != null)
            {
                query.Append("AND "+ alias + ".[EndDate] >= " + ToSqlDate(filter.EndDateFrom.Value));
            }
            if (filter.EndDateEqual != null)
            {
                query.Append("AND "+ alias + ".[EndDate] = " + ToSqlDate(filter.EndDateEqual.Value));
            }
            // Like StartDateFrom, EndDateTo is kept out of the plain bounds when IsOverlap is
            // true, so it can serve as the upper end of the overlap range.
            if (filter.EndDateTo != null && filter.IsOverlap != true)
            {
                query.Append("AND "+ alias + ".[EndDate] <= " + ToSqlDate(filter.EndDateTo.Value));
            }

			#endregion

			#region Deleted

			if (filter.Deleted != null)
            {
                // The nullable flag maps to 1 or 0. Null leaves the condition out, so deleted and
                // live rows both match.
                query.Append("AND "+ alias + ".[Deleted] = " + (filter.Deleted.Value ? "1" : "0"));
            }

			#endregion

            // The overlap check runs only when StartDateFrom and EndDateTo are both set. With
            // IsOverlap true, those two values are not used as plain bounds above. So if IsOverlap
            // is true and either value is missing, no condition is added for them.
            if (filter.IsOverlap == true && filter.StartDateFrom != null && filter.EndDateTo != null)
            {
                // Casting to FLOAT turns the SQL datetimes into day counts, so the difference is
                // measured in days. The filter dates are formatted as yyyy-MM-dd, which drops
                // their time of day, unlike the other date conditions, which keep the seconds.
                query.AppendFormat("AND CAST(dbo.MinDate({0}.{1}, '{2:yyyy-MM-dd}') AS FLOAT) - CAST(dbo.MaxDate({3}.{4}, '{5:yyyy-MM-dd}') AS FLOAT) >= 0",
                    alias, EndDate, filter.EndDateTo.Value,
                    alias, StartDate, filter.StartDateFrom.Value);
            }

            return query.ToString();
        }

        /// <summary>
        /// The invariant culture stops the current thread's culture, calendar included, from
        /// changing the digits. The output is a quoted value such as 'yyyy-MM-ddTHH:mm:ss' with
        /// seconds precision.
        /// </summary>
        private static string ToSqlDate(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
        #endregion

        #region Methods

        //ثبت
        public DtoConferment Insert(DtoConferment conferment)
        {
			// ExecuteScalar reads the Id emitted by OUTPUT. The same DTO instance is then given
			// that Id and returned.
			int id = Connection.ExecuteScalar<int>
			(
			    SqlInsert,
			    conferment
			);
			conferment.Id = id;
			return conferment;
 		}

		//ادیت
		public bool Update(DtoConferment conferment)
        {
            int rowsAffected = Connection.Execute
            (
                SqlUpdate,
                conferment
            );
            // False means no row had the DTO's Id. True means at least one row was changed.
            return rowsAffected > 0;
        }

        //متد گرفتن شرط های مشابه
        public DtoConferment GetExist(int managerEmp_No, int actionId, int secNo, DateTime startDate, DateTime endDate)
        {
			// The dispose and connection checks come before OpenConnection, so the query runs on a
			// live, opened connection.
			CheckDispose();
			CheckConnection();

			// Uses the same overlap expression as Search, with the range taken from the arguments.
			// Unlike GetConferment, it ignores the current date and excludes only rows where
			// Deleted is not 0.
			string sql = @"SELECT *
                           FROM   WF_Conferment c
                           WHERE  c.Deleted = 0
                                  AND c.ManagerEmp_No = {0}
                                  AND c.ActionID = {1}
                                  AND c.SEC_NO = {2}
                                  AND CAST(dbo.MinDate(c.EndDate, '{3:yyyy-MM-dd}') AS FLOAT) - CAST(dbo.MaxDate('{4:yyyy-MM-dd}', c.StartDate) AS FLOAT) >= 0";
            // The order matters: endDate fills {3}, beside c.EndDate, and startDate fills {4},
            // beside c.StartDate.
            object[] args = { managerEmp_No, actionId, secNo, endDate, startDate };
            sql = String.Format(sql, args);

            OpenConnection();

            var model = Connection.Query<DtoConferment>
            (
                sql
            ).FirstOrDefault();
            
            // Null when nothing overlaps. Otherwise it is the first matching row, in no defined
            // order.
            return model;
        }

        #endregion

    }
}
