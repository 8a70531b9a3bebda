/*
 * Holds the SQL template and the WHERE-clause builder for reading the [dbo].[DalnoroConfig] table,
 * for use by repositories derived from this class. A derived Search method fills slot {0} of
 * SelectCommand with the text from GetSearchClause and slot {1} with an order clause, then runs
 * the query with the filter object as the parameter source. Each @Name that GetSearchClause writes
 * matches a filter property name, so the values are bound from that object by name. The alias
 * passed to GetSearchClause must be kc, the alias that SelectCommand declares, or the column
 * references will not resolve.
 */
using System.Text;
using Dalnoro.Common;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public abstract class DalnoroConfigBaseRepository
    {
        /// <summary>
        /// Set once by the constructor; derived classes use it to open each connection and to read
        /// the command timeout.
        /// </summary>
        protected IConnectionFactory ConnectionFactory = null;

        internal const string IdColumn = "Id";
        internal const string TimeoutForDeviceConnectColumn = "TimeoutForDeviceConnect";
        internal const string IsAutoCollectActiveColumn = "IsAutoCollectActive";
        internal const string SaveRealTimeDataColumn = "SaveRealTimeData";
        internal const string MonitoringUrlColumn = "MonitoringUrl";
        internal const string VirdiPortColumn = "VirdiPort";
        internal const string DalnoroViewDurationColumn = "DalnoroViewDuration";
        internal const string DalnoroViewPrevMonthColumn = "DalnoroViewPrevMonth";
        internal const string SuPortColumn = "SuPort";
        internal const string ZkPortColumn = "ZkPort";
        internal const string PwPortColumn = "PwPort";
        internal const string SecPayColumn = "SecPay";
        internal const string TaWebServiceColumn = "TaWebService";
        internal const string AwspColumn = "Awsp";
        internal const string SelfApiUrlColumn = "SelfApiUrl";
        /// <summary>
        /// Each selection pairs a stored column with the property alias used in SelectCommand; the
        /// stored name differs from the alias only for TaWebService ([TAWebService]), Awsp ([AWSP])
        /// and SelfApiUrl ([SAU]).
        /// </summary>
        internal const string IdSelection = "[Id] AS Id";
        internal const string TimeoutForDeviceConnectSelection = "[TimeoutForDeviceConnect] AS TimeoutForDeviceConnect";
        internal const string IsAutoCollectActiveSelection = "[IsAutoCollectActive] AS IsAutoCollectActive";
        internal const string SaveRealTimeDataSelection = "[SaveRealTimeData] AS SaveRealTimeData";
        internal const string MonitoringUrlSelection = "[MonitoringUrl] AS MonitoringUrl";
        internal const string VirdiPortSelection = "[VirdiPort] AS VirdiPort";
        internal const string DalnoroViewDurationSelection = "[DalnoroViewDuration] AS DalnoroViewDuration";
        internal const string DalnoroViewPrevMonthSelection = "[DalnoroViewPrevMonth] AS DalnoroViewPrevMonth";
        internal const string SuPortSelection = "[SuPort] AS SuPort";
        internal const string ZkPortSelection = "[ZkPort] AS ZkPort";
        internal const string PwPortSelection = "[PwPort] AS PwPort";
        internal const string SecPaySelection = "[SecPay] AS SecPay";
        internal const string TaWebServiceSelection = "[TAWebService] AS TaWebService";
        internal const string AwspSelection = "[AWSP] AS Awsp";
        internal const string SelfApiUrlSelection = "[SAU] AS SelfApiUrl";
        #region Queries

        /// <summary>
        /// Format template where {0} takes the search clause and {1} the order clause. WHERE 1 = 1
        /// is always true, so every condition can begin with AND, and an empty clause still leaves
        /// valid SQL. Each column is aliased to a property name so result rows can be mapped by
        /// name. The template contains no other braces, which string.Format would otherwise read as
        /// placeholders.
        /// </summary>
        protected static readonly string SelectCommand = " SELECT\t   \n" +
            "   kc.[Id] AS Id\n" +
            " , kc.[TimeoutForDeviceConnect] AS TimeoutForDeviceConnect\n" +
            " , kc.[IsAutoCollectActive] AS IsAutoCollectActive\n" +
            " , kc.[SaveRealTimeData] AS SaveRealTimeData\n" +
            " , kc.[MonitoringUrl] AS MonitoringUrl\n" +
            " , kc.[VirdiPort] AS VirdiPort\n" +
            " , kc.[DalnoroViewDuration] AS DalnoroViewDuration\n" +
            " , kc.[DalnoroViewPrevMonth] AS DalnoroViewPrevMonth\n" +
            " , kc.[SuPort] AS SuPort\n" +
            " , kc.[ZkPort] AS ZkPort\n" +
            " , kc.[PwPort] AS PwPort\n" +
            " , kc.[SecPay] AS SecPay\n" +
            " , kc.[TAWebService] AS TaWebService\n" +
            " , kc.[AWSP] AS Awsp\n" +
            " , kc.[SAU] AS SelfApiUrl\n" +
            "    FROM [dbo].[DalnoroConfig] AS kc\n" +
            "    WHERE 1 = 1\t\n" +
            "    {0}\t-- Search \n" +
            "    {1}\t-- Order By\t";

        protected DalnoroConfigBaseRepository(IConnectionFactory connectionFactory)
        {
           ConnectionFactory = connectionFactory;
       }

       protected static string GetSearchClause(NewDalnoroConfigFilter filter, string dalnoroConfigAccName)
        {
            var cmdString = new StringBuilder();

            if (filter != null)
            {
                // Collection properties become IN lists; Dapper expands an enumerable bound to IN
                // @Name into one parameter per element.
                if (filter.Id.IsCollectionNotNullOrEmpty())
                {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[Id] IN @Id");
                 }
                 if (filter.TimeoutForDeviceConnect.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[TimeoutForDeviceConnect] IN @TimeoutForDeviceConnect");
                 }
                 // Nullable flags add an equality test only when a value is present, so false
                 // still filters rows, while null leaves the column unconstrained.
                 if (filter.IsAutoCollectActive.HasValue)
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[IsAutoCollectActive] = @IsAutoCollectActive");
                 }
                 if (filter.SaveRealTimeData.HasValue)
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[SaveRealTimeData] = @SaveRealTimeData");
                 }
                 // Strings are compared with LIKE using the value exactly as given, so the match
                 // is partial only when the caller includes % or _.
                 if (filter.MonitoringUrl.IsNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[MonitoringUrl] LIKE @MonitoringUrl");
                 }
                 if (filter.VirdiPort.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[VirdiPort] IN @VirdiPort");
                 }
                 if (filter.DalnoroViewDuration.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[DalnoroViewDuration] IN @DalnoroViewDuration");
                 }
                 if (filter.DalnoroViewPrevMonth.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[DalnoroViewPrevMonth] IN @DalnoroViewPrevMonth");
                 }
                 if (filter.SuPort.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[SuPort] IN @SuPort");
                 }
                 if (filter.ZkPort.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[ZkPort] IN @ZkPort");
                 }
                 if (filter.PwPort.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[PwPort] IN @PwPort");
                 }
                 if (filter.SecPay.HasValue)
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[SecPay] = @SecPay");
                 }
                 if (filter.TaWebService.IsNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[TAWebService] LIKE @TaWebService");
                 }
                 if (filter.Awsp.IsNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + dalnoroConfigAccName + ".[AWSP] LIKE @Awsp");
                 }
            }

            return cmdString.ToString();
        }

        #endregion
    }
}
