/*
 * Builds the SQL text used to read and update device rows. The pieces are a fixed SELECT over
 * Devices joined to Gates and Products, two single-column UPDATE statements keyed by device
 * number, and a helper that turns a NewDeviceFilter into a string of AND conditions. A derived
 * repository formats that condition string into the SELECT's first placeholder and passes the same
 * filter object as the query parameters, so each @name in a condition is bound from the filter
 * property of that name. The connection factory given at construction is kept for derived classes
 * to open connections and read command timeouts.
 */
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;
using System.Text;
using Dalnoro.Common;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    /// <summary>
    /// Runs no queries itself; it only holds the shared SQL pieces and the factory that derived
    /// classes use to execute them.
    /// </summary>
    public abstract class DeviceBaseRepository
    {
        #region Fields

        /// <summary>
        /// Set once by the constructor; derived classes open a fresh connection from it and read
        /// the command timeout from it on each call.
        /// </summary>
        protected IConnectionFactory ConnectionFactory;

        #endregion

        #region Constructors

        protected DeviceBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;
        }

        #endregion

        #region Selects

        /// <summary>
        /// Result column names, equal to the aliases produced by SelectCommand, which Dapper
        /// matches to property names when it maps rows.
        /// </summary>
        internal const string DeviceNumberColumn = "DeviceNumber";
        internal const string GateIdColumn = "GateId";
        internal const string ProductNumberColumn = "ProductNumber";
        internal const string ProducerNoColumn = "ProducerNo";
        internal const string ProductTypeColumn = "ProductType";
        internal const string EnrollStandardColumn = "EnrollStandard";
        internal const string RcsColumn = "RCS";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string DevicePasswordColumn = "DevicePassword";
        internal const string ConnectionTypeColumn = "ConnectionType";
        internal const string DeviceIpColumn = "DeviceIp";
        internal const string TcpPortColumn = "TcpPort";
        internal const string DeviceTypeColumn = "DeviceType";
        internal const string IsAutoCollectActiveColumn = "IsAutoCollectActive";
        internal const string RetryColumn = "Retry";
        internal const string BaudRateColumn = "BaudRate";
        internal const string ComPortColumn = "ComPort";
        internal const string BaudAdjustColumn = "BaudAdjust";
        internal const string GateTitleColumn = "GateTitle";
        internal const string HasFingerPrintColumn = "HasFingerPrint";
        internal const string HasFaceColumn = "HasFace";
        internal const string HasRfReaderColumn = "HasRfReader";
        internal const string LastReadTimeColumn = "LastReadTime";
        internal const string HasUColumn = "HasU";
        internal const string TimeOutColumn = "TimeOut";
        /// <summary>
        /// Bracketed select-list fragments that alias each column to the name above; unlike
        /// SelectCommand they carry no table alias.
        /// </summary>
        internal const string DeviceNumberSelectItem = "[DeviceNumber] AS DeviceNumber";
        internal const string GateIdSelectItem = "[GateId] AS GateId";
        internal const string ProductNumberSelectItem = "[ProductNumber] AS ProductNumber";
        internal const string ProducerNoSelectItem = "[ProducerNo] AS ProducerNo";
        internal const string ProductTypeSelectItem = "[ProductType] AS ProductType";
        internal const string EnrollStandardSelectItem = "[EnrollStandard] AS EnrollStandard";
        internal const string RcsSelectItem = "[RCS] AS RCS";
        internal const string BranchCodeSelectItem = "[BranchCode] AS BranchCode";
        internal const string DevicePasswordSelectItem = "[DevicePassword] AS DevicePassword";
        internal const string ConnectionTypeSelectItem = "[ConnectionType] AS ConnectionType";
        internal const string DeviceIpSelectItem = "[DeviceIp] AS DeviceIp";
        internal const string TcpPortSelectItem = "[TcpPort] AS TcpPort";
        internal const string DeviceTypeSelectItem = "[DeviceType] AS DeviceType";
        internal const string IsAutoCollectActiveSelectItem = "[IsAutoCollectActive] AS IsAutoCollectActive";
        internal const string RetrySelectItem = "[Retry] AS Retry";
        internal const string BaudRateSelectItem = "[BaudRate] AS BaudRate";
        internal const string ComPortSelectItem = "[ComPort] AS ComPort";
        internal const string BaudAdjustSelectItem = "[BaudAdjust] AS BaudAdjust";
        /// <summary>
        /// The gate table's column is Title, but it is exposed as GateTitle, matching
        /// GateTitleColumn and the GateTitle search condition.
        /// </summary>
        internal const string GateTitleSelectItem = "[Title] AS GateTitle";
        internal const string HasFingerPrintSelectItem = "[HasFingerPrint] AS HasFingerPrint";
        internal const string HasFaceSelectItem = "[HasFace] AS HasFace";
        internal const string HasRfReaderSelectItem = "[HasRfReader] AS HasRfReader";
        internal const string LastReadTimeSelectItem = "[LastReadTime] AS LastReadTime";
        internal const string HasUSelectItem = "[HasU] AS HasU";
        internal const string TimeOutSelectItem = "[TimeOut] AS TimeOut";

        #endregion

        /// <summary>
        /// Both joins are INNER, so a device whose GateId has no Gates row, or whose ProductNumber
        /// has no Products row, is left out of every search result.
        /// </summary>
        private static readonly string DeviceJoinGate = "INNER JOIN [dbo].[Gates] AS g ON d.[GateId] = g.[GateId]";
        private static readonly string DeviceJoinProducts = "INNER JOIN [dbo].[Products] AS p ON d.[ProductNumber] = p.[ProductNumber]";
        /// <summary>
        /// The aliases d, g and p here must match the alias names passed to GetSearchClause, or the
        /// appended conditions point at unknown tables. WHERE 1 = 1 lets every generated condition
        /// start with AND, including the first. {0} takes the search string and {1} an ORDER BY
        /// clause; both may be empty, which gives all joined rows in no set order.
        /// </summary>
        protected static readonly string SelectCommand = @" SELECT	   
   d.[DeviceNumber] AS DeviceNumber
 , d.[GateId] AS GateId
 , p.[ProductNumber] AS ProductNumber
 , p.[ProducerNo] AS ProducerNo
 , p.[ProductType] AS ProductType
 , p.[EnrollStandard] AS EnrollStandard
 , p.[RCS] AS RCS
 , g.[BranchCode] AS BranchCode
 , d.[DevicePassword] AS DevicePassword
 , d.[ConnectionType] AS ConnectionType
 , d.[DeviceIp] AS DeviceIp
 , d.[TcpPort] AS TcpPort
 , d.[DeviceType] AS DeviceType
 , d.[IsAutoCollectActive] AS IsAutoCollectActive
 , d.[Retry] AS Retry
 , d.[BaudRate] AS BaudRate
 , d.[ComPort] AS ComPort
 , d.[BaudAdjust] AS BaudAdjust
 , g.[Title] AS GateTitle
 , p.[HasFingerPrint] AS HasFingerPrint
 , p.[HasFace] AS HasFace
 , p.[HasRfReader] AS HasRfReader
 , d.[LastReadTime] AS LastReadTime
 , p.[HasU] AS HasU
 , d.[TimeOut] AS TimeOut
    FROM [dbo].[Devices] AS d
   " + DeviceJoinGate + @"
   " + DeviceJoinProducts + @"
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";

        protected const string CommandUpdateLastReadTime = @" UPDATE		[dbo].[Devices]
 SET 
    [LastReadTime] = @LastReadTime
 WHERE [DeviceNumber] = @DeviceNumber";

        /// <summary>
        /// Same shape as the LastReadTime update but writes IsAutoCollectActive, binding the value
        /// as given with no range check here.
        /// </summary>
        protected const string CommandUpdateIsAutoCollectActiveStatus = @" UPDATE		[dbo].[Devices]
 SET 
    [IsAutoCollectActive] = @IsAutoCollectActive
 WHERE [DeviceNumber] = @DeviceNumber";
        protected static string GetSearchClause(NewDeviceFilter filter, string deviceAccName,
            string gatesAccName, string productsAccName)
        {
            var commandSearch = new StringBuilder();
            if (filter == null)
                return commandSearch.ToString();

            // List properties add a condition only when IsCollectionNotNullOrEmpty holds for them;
            // otherwise that property does not restrict the result. The IN @Name form relies on
            // Dapper expanding the list into one parameter per element.
            if (filter.DeviceNumber.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[DeviceNumber] IN @DeviceNumber");
            }
            if (filter.GateId.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[GateId] IN @GateId");
            }
            if (filter.ProductNumber.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + productsAccName + ".[ProductNumber] IN @ProductNumber");
            }
            // The comparison is >=, so a row whose ProductNumber equals the value is included. If
            // ProductNumber is also set, both conditions must hold.
            if (filter.ProductNumberGreaterThan != null)
            {
                commandSearch.Append(" AND " + productsAccName + ".[ProductNumber] >= @ProductNumberGreaterThan");
            }
            if (filter.ProducerNo.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + productsAccName + ".[ProducerNo] IN @ProducerNo");
            }
            if (filter.ProductType.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + productsAccName + ".[ProductType] IN @ProductType");
            }
            if (filter.EnrollStandard.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + productsAccName + ".[EnrollStandard] IN @EnrollStandard");
            }
            if (filter.BranchCode.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + gatesAccName + ".[BranchCode] IN @BranchCode");
            }
            // Text properties use LIKE with % on both sides, so the value matches anywhere in the
            // column. The value stays a bound parameter and only the wildcards are written into
            // the SQL; a % or _ inside the value still acts as a wildcard.
            if (filter.DevicePassword.IsNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[DevicePassword] LIKE " + "N'%' + @DevicePassword + N'%'");
            }
            if (filter.ConnectionType.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[ConnectionType] IN @ConnectionType");
            }
            if (filter.DeviceIp.IsNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[DeviceIp] LIKE " + "N'%' + @DeviceIp + N'%'");
            }
            if (filter.TcpPort.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[TcpPort] IN @TcpPort");
            }
            if (filter.DeviceType.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[DeviceType] IN @DeviceType");
            }
            if (filter.IsAutoCollectActive.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[IsAutoCollectActive] IN @IsAutoCollectActive");
            }
            if (filter.Retry.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[Retry] IN @Retry");

            }
            if (filter.BaudRate.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[BaudRate] IN @BaudRate");
            }
            if (filter.ComPort.IsCollectionNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + deviceAccName + ".[ComPort] IN @ComPort");
            }
            // Single-value properties are tested only against null, so any set value, including
            // false or zero, adds an equality condition.
            if (filter.BaudAdjust != null)
            {
                commandSearch.Append(" AND " + deviceAccName + ".[BaudAdjust] = @BaudAdjust");
            }

            //     gates
            if (filter.GateTitle.IsNotNullOrEmpty())
            {
                commandSearch.Append(" AND " + gatesAccName + ".[Title] LIKE " + "N'%' + @GateTitle + N'%'");
            }

            //    products
            if (filter.HasFingerPrint != null)
            {
                commandSearch.Append(" AND " + productsAccName + ".[HasFingerPrint] = @HasFingerPrint");
            }
            if (filter.HasFace != null)
            {
                commandSearch.Append(" AND " + productsAccName + ".[HasFace] = @HasFace");
            }
            if (filter.HasRfReader != null)
            {
                commandSearch.Append(" AND " + productsAccName + ".[HasRfReader] = @HasRfReader");
            }

            //    devices
            if (filter.LastReadTime != null)
            {
                // LastReadTime is matched by exact equality, not as a range.
                commandSearch.Append(" AND " + deviceAccName + ".[LastReadTime] = @LastReadTime");
            }
            if (filter.HasU != null)
            {
                // HasU is filtered on the products alias, the same table SelectCommand reads it
                // from.
                commandSearch.Append(" AND " + productsAccName + ".[HasU] = @HasU");
            }

            return commandSearch.ToString();
        }
    }
}
