/*
 * Builds the shared SELECT over the DeviceDeactiveTime table and the optional WHERE conditions
 * that derived repositories splice into it. The template has two format slots, {0} for search
 * conditions and {1} for an ordering clause. Its WHERE 1 = 1 lets every added condition begin with
 * AND, whether or not any conditions are present. GetSearchClause adds one IN condition for each
 * non-empty filter collection. The parameter names it uses are @Id, @StartTime and @EndTime, and
 * the caller must supply values under those names.
 */
using System.Text;
using Dalnoro.Common;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public abstract class DeviceDeActiveTimeBaseRepository
    {
        protected IConnectionFactory ConnectionFactory;
        internal const string IdColumnName = "Id";
        internal const string StartTimeColumnName = "StartTime";
        internal const string EndTimeColumnName = "EndTime";
        internal const string IdSelectColumn = "[Id] AS Id";
        internal const string StartTimeSelectColumn = "[StartTime] AS StartTime";
        internal const string EndTimeSelectColumn = "[EndTime] AS EndTime";

        /// <summary>
        /// The alias ddt is hard-coded here, so callers must pass ddt as the alias to
        /// GetSearchClause or the added conditions will not resolve.
        /// </summary>
        protected const string SelectCommand = " SELECT\t   \n" +
                                               "   ddt.[Id] AS Id\n" +
                                               " , ddt.[StartTime] AS StartTime\n" +
                                               " , ddt.[EndTime] AS EndTime\n" +
                                               "    FROM [dbo].[DeviceDeactiveTime] AS ddt\n" +
                                               "    WHERE 1 = 1\t\n" +
                                               "    {0}\t-- Search \n" +
                                               "    {1}\t-- Order By\t";

        protected DeviceDeActiveTimeBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;

        }
        protected static string GetSearchClause(NewDeviceDeActiveTimeFilter filter, string deviceDeActiveTimeAccName)
        {
            var searchClause = new StringBuilder();

            if (filter == null)
                return searchClause.ToString();

            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Id))
            {
                searchClause.Append(" AND " + deviceDeActiveTimeAccName + ".[Id] IN @Id");
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.StartTime))
            {
                searchClause.Append(" AND " + deviceDeActiveTimeAccName + ".[StartTime] IN @StartTime");
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EndTime))
            {
                searchClause.Append(" AND " + deviceDeActiveTimeAccName + ".[EndTime] IN @EndTime");
            }

            return searchClause.ToString();
        }
    }
}
