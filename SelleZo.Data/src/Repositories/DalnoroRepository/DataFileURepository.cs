using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    /// <summary>
    /// Base for the DataFileU repository: holds the connection source and builds the SQL text,
    /// which the derived class then runs against [dbo].[DataFileU].
    /// </summary>
    public abstract class DataFileUBaseRepository
    {
        #region Properties
        protected IConnectionFactory ConnectionFactory;
        #endregion

        #region Constructors

        protected DataFileUBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;
        }
        #endregion

        #region Build Sql and Search Clause (based on Filters)

        #region Build Aliased Fields

        /// <summary>
        /// Each field name below is the property name that the matching SelectExpr aliases to, so a
        /// rename must change both.
        /// </summary>
        internal const string IdField = "Id";
        internal const string EmpNoField = "EmpNo";
        internal const string DateField = "Date";
        internal const string TimeField = "Time";
        internal const string StatusField = "Status";
        internal const string ModifyField = "Modify";
        internal const string DirectionField = "Direction";
        internal const string ApplicationIdField = "ApplicationId";
        internal const string DeviceNumberField = "DeviceNumber";
        /// <summary>
        /// Same value as DirectionField, because the select list aliases [Duration] to Direction as
        /// well.
        /// </summary>
        internal const string DirectionSecondField = "Direction";
        internal const string PrevDayField = "PrevDay";
        internal const string IsInvalidField = "IsInvalid";

        internal const string IdSelectExpr = "[Id] AS Id";
        internal const string EmpNoSelectExpr = "[Emp_No] AS EmpNo";
        internal const string DateSelectExpr = "[Date] AS Date";
        internal const string TimeSelectExpr = "[Time] AS Time";
        internal const string StatusSelectExpr = "[Status] AS Status";
        internal const string ModifySelectExpr = "[Modify] AS Modify";
        internal const string DirectionSelectExpr = "[Direction] AS Direction";
        internal const string ApplicationIdSelectExpr = "[ApplicationId] AS ApplicationId";
        internal const string DeviceNumberSelectExpr = "[DeviceNumber] AS DeviceNumber";
        /// <summary>
        /// Maps [Duration] onto the Direction alias, so the row carries two columns with the same
        /// name.
        /// </summary>
        internal const string DurationAsDirectionExpr = "[Duration] AS Direction";
        internal const string PrevDaySelectExpr = "[PrevDay] AS PrevDay";
        internal const string IsInvalidSelectExpr = "[IsInvalid] AS IsInvalid";
        #endregion

        /// <summary>
        /// SQL Select Command for search method with Search and OrderBy clause
        /// </summary>
        protected const string SelectCommand = @" SELECT	
   dfu.[Id] AS Id
 , dfu.[Emp_No] AS EmpNo
 , dfu.[Date] AS Date
 , dfu.[Time] AS Time
 , dfu.[Status] AS Status
 , dfu.[Modify] AS Modify
 , dfu.[Direction] AS Direction
 , dfu.[ApplicationId] AS ApplicationId
 , dfu.[DeviceNumber] AS DeviceNumber
 , dfu.[Duration] AS Duration
 , dfu.[PrevDay] AS PrevDay
 , dfu.[IsInvalid] AS IsInvalid
    FROM [dbo].[DataFileU] AS dfu
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";

        /// <summary>
        /// Gets Search Where clause built based on DataFileU_Filter
        /// </summary>
        /// <param name="filter">DataFileU_Filter to generate search Where clause</param>
        /// <param name="dataFileUAccName">Name or alias of [DataFileU] table to be used in SQL query</param>
        /// <returns>Where clause of SQL Query based on DataFileU_Filter</returns>
        protected static string GetSearchClause(NewDataFileUFilter filter, string dataFileUAccName)
        {
            // Every clause starts with " AND ", so it can be appended straight after "WHERE 1 = 1"
            // with no check for a first condition.
            StringBuilder whereClause = new StringBuilder();

            // A null filter gives an empty clause, so every row is returned.
            if (filter == null)
                return whereClause.ToString();

            // A collection criterion only takes part when it holds at least one item; an empty
            // list adds no condition and does not filter everything out.
            if (filter.Id.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Id] IN @Id");

            if (filter.EmpNo.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Emp_No] IN @EmpNo");

            if (filter.Date.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Date] IN @Date");

            if (filter.Time.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Time] IN @Time");

            if (filter.Status.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Status] IN @Status");

            // Modify, PrevDay and IsInvalid are single nullable values compared with "=", not
            // lists.
            if (filter.Modify.HasValue)
                whereClause.Append(@" AND " + dataFileUAccName + ".[Modify] = @Modify");

            if (filter.Direction.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Direction] IN @Direction");

            if (filter.ApplicationId.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[ApplicationId] IN @ApplicationId");

            if (filter.DeviceNumber.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[DeviceNumber] IN @DeviceNumber");

            // Duration filters on the [Duration] column, which the select list returns under the
            // Direction alias.
            if (filter.Duration.IsCollectionNotNullOrEmpty())
                whereClause.Append(@" AND " + dataFileUAccName + ".[Duration] IN @Duration");

            if (filter.PrevDay.HasValue)
                whereClause.Append(@" AND " + dataFileUAccName + ".[PrevDay] = @PrevDay");

            if (filter.IsInvalid.HasValue)
                whereClause.Append(@" AND " + dataFileUAccName + ".[IsInvalid] = @IsInvalid");

            // Only the alias is joined into the text; every value goes through a Dapper parameter
            // named after the filter property, so the property names must match these parameter
            // names.
            return whereClause.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Represents DataFileU repository using Dapper
    /// </summary>
    public class DataFileURepository : DataFileUBaseRepository, IDataFileURepository
    {
        #region Constructors

        public DataFileURepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }
        #endregion

        #region Public Methods Implementations
        
        /// <summary>
        /// Executes Select SQL command and gets DataFileUs collection fetched from database based on the provided
        /// DataFileU_Filter items values and order clause present in entered DataFileU_Filter (if no filter provided, it gets all DataFileUs)
        /// Supports filtering by Id, EmpNo, Date, Time, Status, Modify, Direction, ApplicationId, DeviceNumber, Duration, PrevDay, IsInvalid
        /// </summary>
        /// <param name="dataFileUFilter">DataFileU_Filter items</param>
        /// <returns>DataFileUs collection fetched from database based on entered DataFileU_Filter items and its Order member's value</returns>
        public List<NewDataFileU> Search(NewDataFileUFilter dataFileUFilter)
        {
            // The connection is disposed when Search returns, so the results are fully read into a
            // list before that.
            using (var conn = ConnectionFactory.Connection())
            {
                if (dataFileUFilter != null)
                {
                    // build Search(Where) clause
                    var searchClause = GetSearchClause(dataFileUFilter, "dfu");

                    // The order-by slot is always filled with an empty string, so rows come back
                    // in whatever order the server returns them.
                    var sqlCommand = string.Format(SelectCommand, searchClause, string.Empty);

                    // Passing DataFileU_Filter object to Query method on purpose to be accessible in
                    // Where clause of SQL command as parameters
                    return conn.Query<NewDataFileU>(sqlCommand, dataFileUFilter, null, true, ConnectionFactory.TimeoutCommand(), CommandType.Text).ToList();
                }
                else
                {
                    // Without a filter, both slots are empty and the query reads the whole table.
                    var sqlCommand = string.Format(SelectCommand, string.Empty, string.Empty);
                    return conn.Query<NewDataFileU>(sqlCommand, null, null, true, ConnectionFactory.TimeoutCommand(), CommandType.Text).ToList();
                }
            }
        }

        /// <summary>
        /// Runs the given text as it stands and passes no parameters, so the caller supplies the
        /// whole command.
        /// </summary>
        public int Insert(string command)
        {
            using (var conn = ConnectionFactory.Connection())
            {
                // Returns the number of rows affected, as reported by the server.
                return conn.Execute(command, null, null, ConnectionFactory.TimeoutCommand(), CommandType.Text);
            }
        }

        #endregion
    }
}
