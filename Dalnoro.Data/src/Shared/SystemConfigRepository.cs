/*
 * Reads and writes the application-wide settings held in the DalnoroConfig table through Dapper.
 * The abstract base holds the connection factory and the SQL texts. The concrete repository runs
 * each statement on a connection obtained from the factory for that one call and disposed when the
 * call ends. Three selects read separate column groups: general settings, short-message settings
 * and the logo, each together with Id. Two updates write either every settings column or the logo
 * alone, and the SELECT aliases and update parameters carry entity property names, which is how
 * Dapper binds a column such as APKIP to MobileAppIp.
 */
namespace Dalnoro.Data.Shared
{
    using System.Data;

    using Dapper;

    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Shared;

    /// <summary>
    /// Holds the SQL texts for the DalnoroConfig table. Every statement covers the whole table: the
    /// selects have no WHERE or ORDER BY and the updates have no WHERE. The code therefore relies
    /// on the table holding a single row.
    /// </summary>
    public abstract class SystemConfigBaseRepository
    {
        /// <summary>
        /// Assigned only in the base constructor. The derived repository asks it for a new
        /// connection and for the command timeout on every call.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        internal const string IdColumn = "Id";
        internal const string CalculationItemPerPageColumn = "CalculationItemPerPage";
        internal const string CalculationBeforeShiftToleranceColumn = "CalculationBeforeShiftTelorance";
        internal const string TimeoutForDeviceConnectColumn = "TimeoutForDeviceConnect";
        internal const string IsAutoCollectActiveColumn = "IsAutoCollectActive";
        internal const string SaveRealTimeDataColumn = "SaveRealTimeData";
        internal const string MonitoringUrlColumn = "MonitoringUrl";
        internal const string VirdiPortColumn = "VirdiPort";
        internal const string DalnoroViewDurationColumn = "DalnoroViewDuration";
        internal const string DalnoroViewPrevMonthColumn = "DalnoroViewPrevMonth";
        internal const string HoldingLogoColumn = "HoldingLogo";
        internal const string ShortMessageUsernameColumn = "ShortMessageUsername";
        internal const string ShortMessagePasswordColumn = "ShortMessagePassword";
        internal const string ShortMessageCustomerNameColumn = "ShortMessageCustomerName";
        internal const string ShortMessageServiceAddressColumn = "ShortMessageServiceAddress";
        internal const string ShortMessageGatewayNumberColumn = "ShortMessageGatewayNumber";
        internal const string ShortMessageProviderTypeColumn = "ShortMessageProviderType";
        internal const string ShortMessageClientPasswordColumn = "ShortMessageClientPassword";
        internal const string KaPortColumn = "KaPort";
        internal const string SlPortColumn = "SlPort";
        internal const string SuPortColumn = "SuPort";
        internal const string ZkPortColumn = "ZkPort";
        internal const string PwPortColumn = "PwPort";
        internal const string SecPayColumn = "SecPay";
        internal const string MobileAppIpColumn = "MobileAppIp";
        internal const string MobileAppApkVersionColumn = "MobileAppApkVersion";
        internal const string MobileAppApkLocationColumn = "MobileAppApkLocation";
        internal const string TAWebServiceColumn = "TAWebService";
        internal const string AWSPColumn = "AWSP";
        internal const string InsDailyWorkColumn = "InsDailyWork";

        internal const string IdSelectAlias = "[Id] AS Id";
        internal const string CalculationItemPerPageSelectAlias = "[CalculationItemPerPage] AS CalculationItemPerPage";
        internal const string CalculationBeforeShiftToleranceSelectAlias = "[CalculationBeforeShiftTelorance] AS CalculationBeforeShiftTelorance";
        internal const string TimeoutForDeviceConnectSelectAlias = "[TimeoutForDeviceConnect] AS TimeoutForDeviceConnect";
        internal const string IsAutoCollectActiveSelectAlias = "[IsAutoCollectActive] AS IsAutoCollectActive";
        internal const string SaveRealTimeDataSelectAlias = "[SaveRealTimeData] AS SaveRealTimeData";
        internal const string MonitoringUrlSelectAlias = "[MonitoringUrl] AS MonitoringUrl";
        internal const string VirdiPortSelectAlias = "[VirdiPort] AS VirdiPort";
        internal const string DalnoroViewDurationSelectAlias = "[DalnoroViewDuration] AS DalnoroViewDuration";
        internal const string DalnoroViewPrevMonthSelectAlias = "[DalnoroViewPrevMonth] AS DalnoroViewPrevMonth";
        internal const string HoldingLogoSelectAlias = "[HoldingLogo] AS HoldingLogo";
        internal const string ShortMessageUsernameSelectAlias = "[G_SSUN] AS ShortMessageUsername";
        internal const string ShortMessagePasswordSelectAlias = "[G_SSP] AS ShortMessagePassword";
        internal const string ShortMessageCustomerNameSelectAlias = "[G_SSCN] AS ShortMessageCustomerName";
        internal const string ShortMessageServiceAddressSelectAlias = "[G_SSSA] AS ShortMessageServiceAddress";
        internal const string ShortMessageGatewayNumberSelectAlias = "[G_SSGN] AS ShortMessageGatewayNumber";
        internal const string ShortMessageProviderTypeSelectAlias = "[G_SSPT] AS ShortMessageProviderType";
        internal const string ShortMessageClientPasswordSelectAlias = "[G_SSCP] AS ShortMessageClientPassword";
        internal const string KaPortSelectAlias = "[KaPort] AS KaPort";
        internal const string SlPortSelectAlias = "[SlPort] AS SlPort";
        internal const string SuPortSelectAlias = "[SuPort] AS SuPort";
        internal const string ZkPortSelectAlias = "[ZkPort] AS ZkPort";
        internal const string PwPortSelectAlias = "[PwPort] AS PwPort";
        internal const string SecPaySelectAlias = "[SecPay] AS SecPay";
        internal const string MobileAppIpSelectAlias = "[APKIP] AS MobileAppIp";
        internal const string MobileAppApkVersionSelectAlias = "[APKV] AS MobileAppApkVersion";
        internal const string MobileAppApkLocationSelectAlias = "[APKL] AS MobileAppApkLocation";
        internal const string TAWebServiceSelectAlias = "[TAWebService] AS TAWebService";
        internal const string AWSPSelectAlias = "[AWSP] AS AWSP";
        internal const string InsDailyWorkSelectAlias = "[InsDailyWork] AS InsDailyWork";

        /// <summary>
        /// Reads the general settings but not HoldingLogo or the G_SS columns, so Dapper sets none
        /// of those properties on the object Get returns. The column
        /// CalculationBeforeShiftTelorance is aliased with that same spelling, so the entity
        /// property must be spelled the same way for Dapper to fill it.
        /// </summary>
        protected const string CommandSelect =
            @" SELECT		
   [Id] AS Id
 , [CalculationItemPerPage] AS CalculationItemPerPage
 , [CalculationBeforeShiftTelorance] AS CalculationBeforeShiftTelorance
 , [TimeoutForDeviceConnect] AS TimeoutForDeviceConnect
 , [IsAutoCollectActive] AS IsAutoCollectActive
 , [SaveRealTimeData] AS SaveRealTimeData
 , [MonitoringUrl] AS MonitoringUrl
 , [VirdiPort] AS VirdiPort
 , [DalnoroViewDuration] AS DalnoroViewDuration
 , [DalnoroViewPrevMonth] AS DalnoroViewPrevMonth
 , [KaPort] AS KaPort
 , [SlPort] AS SlPort
 , [SuPort] AS SuPort
 , [ZkPort] AS ZkPort
 , [PwPort] AS PwPort
 , [SecPay] AS SecPay
 , [APKIP] AS MobileAppIp
 , [APKV] AS MobileAppApkVersion
 , [APKL] AS MobileAppApkLocation
 , [TAWebService] AS TAWebService
 , [AWSP] AS AWSP
 , [InsDailyWork] AS InsDailyWork
	FROM [dbo].[DalnoroConfig] AS kc";


        /// <summary>
        /// Reads Id plus the seven G_SS columns, each renamed to a NewSharedShortMessageConfig
        /// property; for example [G_SSGN] arrives as ShortMessageGatewayNumber. Dapper matches on
        /// the alias, not on the raw column name.
        /// </summary>
        protected const string CommandSelectShortMessageConfig =
            @" SELECT		
   [Id] AS Id
 , [G_SSUN] AS ShortMessageUsername
 , [G_SSP] AS ShortMessagePassword
 , [G_SSCN] AS ShortMessageCustomerName
 , [G_SSSA] AS ShortMessageServiceAddress
 , [G_SSGN] AS ShortMessageGatewayNumber
 , [G_SSPT] AS ShortMessageProviderType
 , [G_SSCP] AS ShortMessageClientPassword
	FROM [dbo].[DalnoroConfig] AS kc";

        /// <summary>
        /// Reads only Id and HoldingLogo, so the logo is fetched by itself and never travels with
        /// the general settings read by CommandSelect.
        /// </summary>
        protected const string CommandSelectLogo =
            @" SELECT		
   [Id] AS Id
 , [HoldingLogo] AS HoldingLogo
	FROM [dbo].[DalnoroConfig] AS kc";
        /// <summary>
        /// Parameter names are the entity property names, so renaming a property breaks this
        /// statement. With no WHERE clause, every row in DalnoroConfig receives the same values.
        /// </summary>
        protected const string CommandUpdate =
            @" UPDATE		[dbo].[DalnoroConfig]
 SET 
     [CalculationItemPerPage] = @CalculationItemPerPage
    ,[CalculationBeforeShiftTelorance] = @CalculationBeforeShiftTelorance
    ,[TimeoutForDeviceConnect] = @TimeoutForDeviceConnect
    ,[IsAutoCollectActive] = @IsAutoCollectActive
    ,[SaveRealTimeData] = @SaveRealTimeData
    ,[MonitoringUrl] = @MonitoringUrl
    ,[VirdiPort] = @VirdiPort
    ,[DalnoroViewDuration] = @DalnoroViewDuration
    ,[DalnoroViewPrevMonth] = @DalnoroViewPrevMonth
    ,[HoldingLogo] = @HoldingLogo
    ,[G_SSUN] = @ShortMessageUsername
    ,[G_SSP] = @ShortMessagePassword
    ,[G_SSCN] = @ShortMessageCustomerName
    ,[G_SSSA] = @ShortMessageServiceAddress
    ,[G_SSGN] = @ShortMessageGatewayNumber
    ,[G_SSPT] = @ShortMessageProviderType
    ,[G_SSCP] = @ShortMessageClientPassword
    ,[KaPort] = @KaPort
    ,[SlPort] = @SlPort
    ,[SuPort] = @SuPort
    ,[ZkPort] = @ZkPort
    ,[PwPort] = @PwPort
    ,[SecPay] = @SecPay
    ,[APKIP] = @MobileAppIp
    ,[APKV] = @MobileAppApkVersion
    ,[APKL] = @MobileAppApkLocation
    ,[TAWebService] = @TAWebService
    ,[AWSP] = @AWSP
    ,[InsDailyWork] = @InsDailyWork";

        protected const string CommandUpdateLogo =
            @" UPDATE		[dbo].[DalnoroConfig]
 SET 
    [HoldingLogo] = @HoldingLogo";

        /// <summary>
        /// Protected so that only derived repositories can build one; the factory is stored without
        /// a null check.
        /// </summary>
        protected SystemConfigBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        internal static void ValidateConfig(NewSystemConfig entity)
        {
        }
    }

    /// <summary>
    /// Each method is one round trip on its own connection with no transaction around it. A Get
    /// followed by an Update can therefore be interleaved with changes made by other callers in
    /// between.
    /// </summary>
    public class SystemConfigRepository : SystemConfigBaseRepository, ISystemConfigRepository
    {
        public SystemConfigRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns the first row the server yields. QueryFirst throws InvalidOperationException
        /// when DalnoroConfig is empty, so the table must hold a row before the first call.
        /// </summary>
        public NewSystemConfig Get()
        {
            // The using block disposes the connection when the method returns or throws. Dapper
            // opens a closed connection itself and closes it after the query.
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                // Each call asks the factory for the timeout afresh rather than storing it.
                return conn.QueryFirst<NewSystemConfig>
                 (
                   CommandSelect,
                   commandTimeout: _connectionFactory.GetCommandTimeout()
                  ,
                   commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Same rules as Get: QueryFirst throws InvalidOperationException on an empty table, and
        /// with no ORDER BY the server picks which row comes first.
        /// </summary>
        public NewSharedShortMessageConfig GetShortMessageConfig()
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                return conn.QueryFirst<NewSharedShortMessageConfig>
                 (
                   CommandSelectShortMessageConfig,
                   commandTimeout: _connectionFactory.GetCommandTimeout()
                  ,
                   commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Pairs with UpdateLogo, since both work on HoldingLogo alone. An empty table makes this
        /// throw, as in Get.
        /// </summary>
        public NewSystemConfigHoldingLogo GetHoldingLogo()
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                return conn.QueryFirst<NewSystemConfigHoldingLogo>
                 (
                   CommandSelectLogo,
                   commandTimeout: _connectionFactory.GetCommandTimeout()
                  ,
                   commandType: CommandType.Text);
            }
        }


        /// <summary>
        /// Writes every settings column, including HoldingLogo and the seven G_SS columns that Get
        /// does not read. An object taken from Get and passed back writes those properties as they
        /// stand over the stored logo and short-message values. Fill them first, for example from
        /// GetHoldingLogo and GetShortMessageConfig.
        /// </summary>
        public void Update(NewSystemConfig entity)
        {
            ValidateConfig(entity);

            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                // The affected-row count that Execute returns is discarded, so on an empty table
                // the update changes nothing and raises no error. Get would still throw
                // afterwards.
                conn.Execute
                (
                   CommandUpdate,
                   entity
                  ,
                   commandTimeout: _connectionFactory.GetCommandTimeout()
                  ,
                   commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Takes only the logo object, so it can change the logo without first loading or resending
        /// the other settings.
        /// </summary>
        public void UpdateLogo(NewSystemConfigHoldingLogo entity)
        {
            using (IDbConnection conn = _connectionFactory.GetConnection())
            {
                // As with Update, the row count is dropped: with no row in the table nothing is
                // stored and no error is raised.
                conn.Execute
                (
                   CommandUpdateLogo,
                   entity
                  ,
                   commandTimeout: _connectionFactory.GetCommandTimeout()
                  ,
                   commandType: CommandType.Text);
            }
        }
    }
}
