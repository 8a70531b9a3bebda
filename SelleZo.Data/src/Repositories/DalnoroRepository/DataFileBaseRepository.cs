/*
 * Supplies the shared SELECT template over [dbo].[DataFile] and builds its filter clause. A
 * derived class formats SelectCommand with GetSearchClause output in {0} and an ordering in {1},
 * then runs it on a connection from ConnectionFactory. The generated conditions name parameters
 * after the filter's properties, so the filter object must be passed as the parameter source.
 */
#region Using...

using Dalnoro.Common;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;
using System.Text;

#endregion

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public abstract class DataFileBaseRepository
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; derived classes open connections and read the command
        /// timeout through it.
        /// </summary>
        protected IConnectionFactory ConnectionFactory;

        internal const string ColumnId = "Id";
        internal const string ColumnEmpNo = "EmpNo";
        internal const string ColumnDate = "Date";
        internal const string ColumnTime = "Time";
        internal const string ColumnStatus = "Status";
        internal const string ColumnModify = "Modify";
        internal const string ColumnDirection = "Direction";
        internal const string ColumnApplicationId = "ApplicationId";
        internal const string ColumnDeviceNumber = "DeviceNumber";
        /// <summary>
        /// Holds the same text as ColumnDirection, so either constant names the Direction result
        /// column.
        /// </summary>
        internal const string ColumnDirectionAlias = "Direction";
        internal const string ColumnPrevDay = "PrevDay";

        /// <summary>
        /// Each pairs a bracketed table column with its result alias, for example [Emp_No] becomes
        /// EmpNo.
        /// </summary>
        internal const string ProjectedIdColumn = "[Id] AS Id";
        internal const string ProjectedEmpNoColumn = "[Emp_No] AS EmpNo";
        internal const string ProjectedDateColumn = "[Date] AS Date";
        internal const string ProjectedTimeColumn = "[Time] AS Time";
        internal const string ProjectedStatusColumn = "[Status] AS Status";
        internal const string ProjectedModifyColumn = "[Modify] AS Modify";
        internal const string ProjectedDirectionColumn = "[Direction] AS Direction";
        internal const string ProjectedApplicationIdColumn = "[ApplicationId] AS ApplicationId";
        internal const string ProjectedDeviceNumberColumn = "[DeviceNumber] AS DeviceNumber";
        /// <summary>
        /// Projects the Duration column under the Direction alias, whereas SelectCommand keeps
        /// Duration under its own name.
        /// </summary>
        internal const string ProjectedDurationAsDirectionColumn = "[Duration] AS Direction";
        internal const string ProjectedPrevDayColumn = "[PrevDay] AS PrevDay";

        #endregion

        #region Queries

        /// <summary>
        /// WHERE 1 = 1 is always true, so each condition from GetSearchClause can start with " AND
        /// " whichever comes first; {0} takes the search text and {1} the ordering, and either may
        /// be an empty string.
        /// </summary>
        protected const string SelectCommand = @" SELECT	   
   df.[Id] AS Id
 , df.[Emp_No] AS EmpNo
 , df.[Date] AS Date
 , df.[Time] AS Time
 , df.[Status] AS Status
 , df.[Modify] AS Modify
 , df.[Direction] AS Direction
 , df.[ApplicationId] AS ApplicationId
 , df.[DeviceNumber] AS DeviceNumber
 , df.[Duration] AS Duration
 , df.[PrevDay] AS PrevDay
    FROM [dbo].[DataFile] AS df
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";


        #endregion

        #region Constructors

        protected DataFileBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;
        }

        #endregion

        #region AccessMethods

        protected static string GetSearchClause(NewDataFileFilter filter, string dataFileAccName)
        {
            StringBuilder whereCondition = new StringBuilder();

            // A null filter yields an empty string, which leaves the query unfiltered.
            if (filter == null)
            {
                return whereCondition.ToString();
            }

            // Collection criteria use IN with a single parameter, which Dapper expands into one
            // placeholder per list element; a list that fails the check adds no condition.
            if (filter.Id.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Id] IN @Id");
            }

            if (filter.EmpNo.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Emp_No] IN @EmpNo");
            }

            if (filter.Date.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Date] IN @Date");
            }

            if (filter.Time.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Time] IN @Time");
            }

            if (filter.Status.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Status] IN @Status");
            }

            // Modify and PrevDay are matched by equality rather than IN, and only when they hold a
            // value.
            if (filter.Modify.HasValue)
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Modify] = @Modify");
            }

            if (filter.Direction.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Direction] IN @Direction");
            }

            if (filter.ApplicationId.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[ApplicationId] IN @ApplicationId");
            }

            if (filter.DeviceNumber.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[DeviceNumber] IN @DeviceNumber");
            }

            if (filter.Duration.IsCollectionNotNullOrEmpty())
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[Duration] IN @Duration");
            }

            if (filter.PrevDay.HasValue)
            {
                whereCondition.Append(" AND " + dataFileAccName + ".[PrevDay] = @PrevDay");
            }

            return whereCondition.ToString();
        }

        #endregion
    }
}
