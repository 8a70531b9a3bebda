/*
 * Holds the SQL shared by log-data-file repositories: a SELECT over dbo.LogDataFile with slots for
 * a search clause and an ordering clause. GetSearchClause turns a filter into that search clause.
 * Each filter property that holds values adds one AND condition whose parameter is named after the
 * property. A derived repository can therefore format the clause into SelectCommand and pass the
 * same filter to Dapper as the parameter object.
 */
using System.Text;
using Dalnoro.Common;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
	public abstract class LogDataFileBaseRepository
	{
		#region Fields
		protected IConnectionFactory ConnectionFactory;
		#endregion

		#region Columns
		internal const string ColumnId = "Id";
		internal const string ColumnUserId = "UserId";
		internal const string ColumnApplicationId = "ApplicationId";
		internal const string ColumnUsername = "Username";
		internal const string ColumnAddictionInformation = "AddictionInformation";
		internal const string ColumnEditDate = "EditDate";
		internal const string ColumnEditTime = "EditTime";
		internal const string ColumnIoDate = "IoDate";
		internal const string ColumnEmpNo = "EmpNo";
		internal const string ColumnOldTime = "OldTime";
		internal const string ColumnNewTime = "NewTime";
		internal const string ColumnOldDuration = "OldDuration";
		internal const string ColumnNewDuration = "NewDuration";
		internal const string ColumnOldStatus = "OldStatus";
		internal const string ColumnNewStatus = "NewStatus";
		internal const string ColumnOldPrevDay = "OldPrevDay";
		internal const string ColumnNewPrevDay = "NewPrevDay";
		#endregion

		#region Selects
		internal const string SelectId = "[Id] AS Id";
		internal const string SelectUserId = "[UserId] AS UserId";
		internal const string SelectApplicationId = "[ApplicationId] AS ApplicationId";
		internal const string SelectUsername = "[Username] AS Username";
		internal const string SelectAddictionInformation = "[AddictionInformation] AS AddictionInformation";
		internal const string SelectEditDate = "[EditDate] AS EditDate";
		internal const string SelectEditTime = "[EditTime] AS EditTime";
		internal const string SelectIoDate = "[IoDate] AS IoDate";
		/// <summary>
		/// The stored column is Emp_No and the alias renames it EmpNo, so ColumnEmpNo names the
		/// alias, not the column.
		/// </summary>
		internal const string SelectEmpNo = "[Emp_No] AS EmpNo";
		internal const string SelectOldTime = "[OldTime] AS OldTime";
		internal const string SelectNewTime = "[NewTime] AS NewTime";
		internal const string SelectOldDuration = "[OldDuration] AS OldDuration";
		internal const string SelectNewDuration = "[NewDuration] AS NewDuration";
		internal const string SelectOldStatus = "[OldStatus] AS OldStatus";
		internal const string SelectNewStatus = "[NewStatus] AS NewStatus";
		internal const string SelectOldPrevDay = "[OldPrevDay] AS OldPrevDay";
		internal const string SelectNewPrevDay = "[NewPrevDay] AS NewPrevDay";
		#endregion

		#region Queries
		/// <summary>
		/// {0} takes the output of GetSearchClause and {1} an ordering clause or nothing. WHERE 1 =
		/// 1 lets every search condition start with AND, and with both slots empty every row is
		/// returned. Each placeholder sits before its -- comment, so the inserted text is not
		/// commented out.
		/// </summary>
		protected const string SelectCommand = " SELECT\t   \n" +
			"   ldf.[Id] AS Id\n" +
			" , ldf.[UserId] AS UserId\n" +
			" , ldf.[ApplicationId] AS ApplicationId\n" +
			" , ldf.[Username] AS Username\n" +
			" , ldf.[AddictionInformation] AS AddictionInformation\n" +
			" , ldf.[EditDate] AS EditDate\n" +
			" , ldf.[EditTime] AS EditTime\n" +
			" , ldf.[IoDate] AS IoDate\n" +
			" , ldf.[Emp_No] AS EmpNo\n" +
			" , ldf.[OldTime] AS OldTime\n" +
			" , ldf.[NewTime] AS NewTime\n" +
			" , ldf.[OldDuration] AS OldDuration\n" +
			" , ldf.[NewDuration] AS NewDuration\n" +
			" , ldf.[OldStatus] AS OldStatus\n" +
			" , ldf.[NewStatus] AS NewStatus\n" +
			" , ldf.[OldPrevDay] AS OldPrevDay\n" +
			" , ldf.[NewPrevDay] AS NewPrevDay\n" +
			"    FROM [dbo].[LogDataFile] AS ldf\n" +
			"    WHERE 1 = 1\t\n" +
			"    {0}\t-- Search \n" +
			"    {1}\t-- Order By\t";
		#endregion

		protected LogDataFileBaseRepository(IConnectionFactory connectionFactory)
		{
			this.ConnectionFactory = connectionFactory;
		}

		protected static string GetSearchClause(NewLogDataFileFilter filter, string logDataFileAccName)
		{
			var whereClause = new StringBuilder();
			// A null filter gives an empty string, which leaves the query unfiltered.
			if (filter == null)
			{
				return whereClause.ToString();
			}
			
			// A null or empty collection adds nothing, so an empty list sets no condition on that
			// column rather than matching no rows.
			if (filter.Id.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[Id] IN @Id");
			if (filter.UserId.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[UserId] IN @UserId");
			if (filter.ApplicationId.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[ApplicationId] IN @ApplicationId");
			// The wildcards are joined around the bound parameter inside SQL, so the value stays a
			// parameter and matches anywhere in the column.
			if (filter.Username.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[Username] LIKE " + "'%' + @Username + '%'");
			// The column is AddictionInformation, but the parameter is @AdditionInformation, the
			// filter property Dapper binds it from.
			if (filter.AdditionInformation.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[AddictionInformation] LIKE " + "'%' + @AdditionInformation + '%'");
			if (filter.EditDate.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[EditDate] IN @EditDate");
			if (filter.EditTime.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[EditTime] IN @EditTime");
			if (filter.IoDate.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[IoDate] IN @IoDate");
			if (filter.EmpNo.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[Emp_No] IN @EmpNo");
			if (filter.OldTime.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[OldTime] IN @OldTime");
			if (filter.NewTime.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[NewTime] IN @NewTime");
			if (filter.OldDuration.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[OldDuration] IN @OldDuration");
			if (filter.NewDuration.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[NewDuration] IN @NewDuration");
			if (filter.OldStatus.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[OldStatus] IN @OldStatus");
			if (filter.NewStatus.IsCollectionNotNullOrEmpty())
				whereClause.Append(" AND " + logDataFileAccName + ".[NewStatus] IN @NewStatus");
			// The prev-day values are only checked for null and compared with =, so any non-null
			// value adds a condition.
			if (filter.OldPrevDay != null)
				whereClause.Append(" AND " + logDataFileAccName + ".[OldPrevDay] = @OldPrevDay");
			if (filter.NewPrevDay != null)
				whereClause.Append(" AND " + logDataFileAccName + ".[NewPrevDay] = @NewPrevDay");
			

			return whereClause.ToString();
		}
	}
}
