/*
 * Holds the SQL text and search builder for the Devices table, which derived repositories combine
 * with string.Format and Dapper parameters. Placeholder positions differ per template.
 * CommandSelect takes search {0}, order {1} and an optional join {2}. The paged select takes
 * search {0}, row order {1}, paging {2} and join {3}. The count takes search {0} and join {1}.
 * CommandJoinProduct is the join text for those slots, tying each device to SpecialGroups as spg
 * by ProductNumber. Insert, update and delete bind named @ parameters instead, with DeviceNumber
 * as the key for update and delete.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Common;
using System.Text;
using System;

namespace Dalnoro.Data.Repositories
{
    //-----------------------------------------------------------------------------------------------------
    public abstract class DeviceBaseRepository
    {

        /// <summary>
        /// Set once in the constructor and read by derived classes to open connections.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected DeviceBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        //-----------------------------------------------------------------------------------------------------
        internal static readonly Dictionary<DeviceSortEnumeration, string> SortDescriptions;

        /// <summary>
        /// Runs once before the type is first used. Only DeviceNumber and Title are mapped, so any
        /// other DeviceSortEnumeration value has no column name here. Dictionary.Add throws on a
        /// repeated key, which would make type initialisation fail.
        /// </summary>
        static DeviceBaseRepository()
        {
            // Filled in a local and assigned at the end, so the static field never holds a
            // half-built table and is only read after that.
            var tmpTable = new Dictionary<DeviceSortEnumeration, string>();
            tmpTable.Add(DeviceSortEnumeration.DeviceNumber, "[DeviceNumber]");
            tmpTable.Add(DeviceSortEnumeration.Title, "[Title]");

            SortDescriptions = tmpTable;
        }

        //-----------------------------------------------------------------------------------------------------
        internal static string BuildSearchCondition(DeviceFilter filter, string tableName, string productTableName)
        {
            // Every condition begins with " AND " so it can follow "WHERE 1 = 1". tableName must
            // be the Devices alias used in the command, which is dvc in these templates.
            StringBuilder strbilder = new StringBuilder();
            // A null filter adds nothing, and the method returns an empty string.
            if (filter != null)
            {
                // The converted title is written back into the caller's filter, so building the
                // condition also changes that object. A search title goes through the same
                // conversion that AddNewDeviceParameters applies to a device's title.
                filter.Title = filter.Title.PersianCharsToUnicode();

                // Only non-empty lists add a condition. "IN @DeviceNumbers" relies on Dapper
                // expanding a list parameter into a value list, so the parameters passed with the
                // command must carry a property named DeviceNumbers.
                if (filter.DeviceNumbers.IsCollectionNotNullOrEmpty())
                    strbilder.Append(" AND " + tableName + ".[DeviceNumber] IN  @DeviceNumbers");

                // Same pattern. The parameter object must expose GateIds, and below it
                // ProductNumbers and ConnectionTypes, under exactly those names.
                if (filter.GateIds.IsCollectionNotNullOrEmpty())
                    strbilder.Append(" AND " + tableName + ".[GateId] IN  @GateIds");

                if (filter.ProductNumbers.IsCollectionNotNullOrEmpty())
                    strbilder.Append(" AND " + tableName + ".[ProductNumber] IN  @ProductNumbers");

                if (filter.ConnectionTypes.IsCollectionNotNullOrEmpty())
                    strbilder.Append(" AND " + tableName + ".[ConnectionType] IN  @ConnectionTypes");

                // This list is compared with the IsAutoCollectActive column, so it holds that
                // column's values.
                if (filter.AutoCollectStatuses.IsCollectionNotNullOrEmpty())
                    strbilder.Append(" AND " + tableName + ".[IsAutoCollectActive] IN  @AutoCollectStatuses");

                // The title goes straight into an N'' Unicode literal as a contains match.
                // Doubling single quotes keeps the literal closed, so a title a'b becomes
                // N'%a''b%'. A whitespace-only title adds nothing, and a % or _ inside the title
                // still acts as a LIKE wildcard.
                if (!string.IsNullOrWhiteSpace(filter.Title))
                    strbilder.Append(" AND " + tableName + ".[Title] LIKE  " + "N'%" + filter.Title.Replace("'", "''") + "%'");


                var deviceNumberLike = filter.DeviceNumberLike;

                // A device number of 12 becomes '%12%', which matches any number whose digits
                // contain 12, such as 12, 112 or 1203. For a numeric column, SQL Server converts
                // it to text for the LIKE.
                if (deviceNumberLike.HasValue)
                {
                    deviceNumberLike = filter.DeviceNumberLike;
                    strbilder.Append(" AND " + tableName + ".[DeviceNumber] LIKE  " + "'%" + deviceNumberLike.ToString() + "%'");
                }

                // This condition filters the joined table, not Devices, so productTableName must
                // be the alias of a join present in the command, such as spg from
                // CommandJoinProduct. Because that join matches on equal ProductNumber, this gives
                // the same rows as the ProductNumbers list would for the same values.
                if (filter.ProducerNumbers.IsCollectionNotNullOrEmpty())
                    strbilder.Append(" AND " + productTableName + ".[ProductNumber] IN  @ProducerNumbers");

            }
            // Conditions appear in a fixed order, whatever order the filter was filled in. With
            // nothing set the result is empty, which leaves just "WHERE 1 = 1".
            return strbilder.ToString();
        }

        #region Column Name

        //---ColumnName
        internal const string DeviceNumberColumn = "DeviceNumber";
        /// <summary>
        /// Bare names that match the AS aliases the select templates give their result columns.
        /// </summary>
        internal const string TitleColumn = "Title";
        internal const string ProductNumberColumn = "ProductNumber";
        internal const string GateIdColumn = "GateId";
        internal const string DevicePasswordColumn = "DevicePassword";
        internal const string ConnectionTypeColumn = "ConnectionType";
        internal const string DeviceIpColumn = "DeviceIp";
        internal const string TcpPortColumn = "TcpPort";
        internal const string BaudAdjustColumn = "BaudAdjust";
        internal const string BaudRateColumn = "BaudRate";
        internal const string ComPortColumn = "ComPort";
        internal const string BlockLenColumn = "BlockLen";
        internal const string DeviceTypeColumn = "DeviceType";
        internal const string RetryColumn = "Retry";
        internal const string TimeOutColumn = "TimeOut";
        internal const string BeepInTestColumn = "BeepInTest";
        internal const string ClearDataColumn = "ClearData";
        internal const string AppendIOsColumn = "AppendIOs";
        internal const string TextFormatColumn = "TextFormat";
        internal const string SaveInStructEnabledColumn = "SaveInStructEnabled";
        internal const string CoolDiskFileNameColumn = "CoolDiskFileName";
        internal const string ModemIdColumn = "ModemId";
        internal const string IsAutoCollectActiveColumn = "IsAutoCollectActive";
        /// <summary>
        /// The constant names spell Key and FunctionKey, but the stored columns are K0 to K9 and F1
        /// to F4.
        /// </summary>
        internal const string Key0Column = "K0";
        internal const string Key1Column = "K1";
        internal const string Key2Column = "K2";
        internal const string Key3Column = "K3";
        internal const string Key4Column = "K4";
        internal const string Key5Column = "K5";
        internal const string Key6Column = "K6";
        internal const string Key7Column = "K7";
        internal const string Key8Column = "K8";
        internal const string Key9Column = "K9";
        internal const string FunctionKey1Column = "F1";
        internal const string FunctionKey2Column = "F2";
        internal const string FunctionKey3Column = "F3";
        internal const string FunctionKey4Column = "F4";
        /// <summary>
        /// Up through ServiceDelay_Card are written only by CommandUpdateFunctionKey, together with
        /// K0 to F4. CommandInsert and CommandUpdate leave them out.
        /// </summary>
        internal const string UpColumn = "Up";
        internal const string DownColumn = "Down";
        internal const string PlanningColumn = "Planning";
        internal const string MorCardColumn = "Mor_Card";
        internal const string MamCardColumn = "Mam_Card";
        internal const string ServiceDelayCardColumn = "ServiceDelay_Card";
        /// <summary>
        /// LastReadTime is set by CommandInsert but left out of both UPDATE commands, so an update
        /// keeps the stored value.
        /// </summary>
        internal const string LastReadTimeColumn = "LastReadTime";

        #endregion

        #region Columns
        /// <summary>
        /// Select items without a table alias, unlike the templates here, which prefix every column
        /// with dvc or tmp.
        /// </summary>
        internal const string DeviceNumberSelectItem = "[DeviceNumber] AS DeviceNumber";
        internal const string TitleSelectItem = "[Title] AS Title";
        internal const string ProductNumberSelectItem = "[ProductNumber] AS ProductNumber";
        internal const string GateIdSelectItem = "[GateId] AS GateId";
        internal const string DevicePasswordSelectItem = "[DevicePassword] AS DevicePassword";
        internal const string ConnectionTypeSelectItem = "[ConnectionType] AS ConnectionType";
        internal const string DeviceIpSelectItem = "[DeviceIp] AS DeviceIp";
        internal const string TcpPortSelectItem = "[TcpPort] AS TcpPort";
        internal const string BaudAdjustSelectItem = "[BaudAdjust] AS BaudAdjust";
        internal const string BaudRateSelectItem = "[BaudRate] AS BaudRate";
        internal const string ComPortSelectItem = "[ComPort] AS ComPort";
        internal const string BlockLenSelectItem = "[BlockLen] AS BlockLen";
        internal const string DeviceTypeSelectItem = "[DeviceType] AS DeviceType";
        internal const string RetrySelectItem = "[Retry] AS Retry";
        internal const string TimeOutSelectItem = "[TimeOut] AS TimeOut";
        internal const string BeepInTestSelectItem = "[BeepInTest] AS BeepInTest";
        internal const string ClearDataSelectItem = "[ClearData] AS ClearData";
        internal const string AppendIOsSelectItem = "[AppendIOs] AS AppendIOs";
        internal const string TextFormatSelectItem = "[TextFormat] AS TextFormat";
        internal const string SaveInStructEnabledSelectItem = "[SaveInStructEnabled] AS SaveInStructEnabled";
        internal const string CoolDiskFileNameSelectItem = "[CoolDiskFileName] AS CoolDiskFileName";
        internal const string ModemIdSelectItem = "[ModemId] AS ModemId";
        /// <summary>
        /// The column that BuildSearchCondition checks against AutoCollectStatuses.
        /// </summary>
        internal const string IsAutoCollectActiveSelectItem = "[IsAutoCollectActive] AS IsAutoCollectActive";
        /// <summary>
        /// K0 through ServiceDelay_Card are read by both select templates but are absent from
        /// CommandInsert. A new device therefore holds whatever the table gives for omitted columns
        /// until CommandUpdateFunctionKey runs.
        /// </summary>
        internal const string Key0SelectItem = "[K0] AS K0";
        internal const string Key1SelectItem = "[K1] AS K1";
        internal const string Key2SelectItem = "[K2] AS K2";
        internal const string Key3SelectItem = "[K3] AS K3";
        internal const string Key4SelectItem = "[K4] AS K4";
        internal const string Key5SelectItem = "[K5] AS K5";
        internal const string Key6SelectItem = "[K6] AS K6";
        internal const string Key7SelectItem = "[K7] AS K7";
        internal const string Key8SelectItem = "[K8] AS K8";
        internal const string Key9SelectItem = "[K9] AS K9";
        internal const string FunctionKey1SelectItem = "[F1] AS F1";
        internal const string FunctionKey2SelectItem = "[F2] AS F2";
        internal const string FunctionKey3SelectItem = "[F3] AS F3";
        internal const string FunctionKey4SelectItem = "[F4] AS F4";
        internal const string UpSelectItem = "[Up] AS Up";
        internal const string DownSelectItem = "[Down] AS Down";
        internal const string PlanningSelectItem = "[Planning] AS Planning";
        internal const string MorCardSelectItem = "[Mor_Card] AS Mor_Card";
        internal const string MamCardSelectItem = "[Mam_Card] AS Mam_Card";
        internal const string ServiceDelayCardSelectItem = "[ServiceDelay_Card] AS ServiceDelay_Card";
        internal const string LastReadTimeSelectItem = "[LastReadTime] AS LastReadTime";
        #endregion

        #region ConstCommands
        //----------------------------------------
        protected const string CommandJoinProduct = @"	INNER JOIN [dbo].[SpecialGroups] AS spg ON dvc.[ProductNumber]
 			= spg.[ProductNumber]";

        //--------------------------------------------------
        protected const string CommandSelect = @" SELECT		
   dvc.[DeviceNumber] AS DeviceNumber
 , dvc.[Title] AS Title
 , dvc.[ProductNumber] AS ProductNumber
 , dvc.[GateId] AS GateId
 , dvc.[DevicePassword] AS DevicePassword
 , dvc.[ConnectionType] AS ConnectionType
 , dvc.[DeviceIp] AS DeviceIp
 , dvc.[TcpPort] AS TcpPort
 , dvc.[BaudAdjust] AS BaudAdjust
 , dvc.[BaudRate] AS BaudRate
 , dvc.[ComPort] AS ComPort
 , dvc.[BlockLen] AS BlockLen
 , dvc.[DeviceType] AS DeviceType
 , dvc.[Retry] AS Retry
 , dvc.[TimeOut] AS TimeOut
 , dvc.[BeepInTest] AS BeepInTest
 , dvc.[ClearData] AS ClearData
 , dvc.[AppendIOs] AS AppendIOs
 , dvc.[TextFormat] AS TextFormat
 , dvc.[SaveInStructEnabled] AS SaveInStructEnabled
 , dvc.[CoolDiskFileName] AS CoolDiskFileName
 , dvc.[ModemId] AS ModemId
 , dvc.[IsAutoCollectActive] AS IsAutoCollectActive
 , dvc.[K0] AS K0
 , dvc.[K1] AS K1
 , dvc.[K2] AS K2
 , dvc.[K3] AS K3
 , dvc.[K4] AS K4
 , dvc.[K5] AS K5
 , dvc.[K6] AS K6
 , dvc.[K7] AS K7
 , dvc.[K8] AS K8
 , dvc.[K9] AS K9
 , dvc.[F1] AS F1
 , dvc.[F2] AS F2
 , dvc.[F3] AS F3
 , dvc.[F4] AS F4
 , dvc.[Up] AS Up
 , dvc.[Down] AS Down
 , dvc.[Planning] AS Planning
 , dvc.[Mor_Card] AS Mor_Card
 , dvc.[Mam_Card] AS Mam_Card
 , dvc.[ServiceDelay_Card] AS ServiceDelay_Card
 , dvc.[LastReadTime] AS LastReadTime
	FROM [dbo].[Devices] AS dvc
	{2} 
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        //-------------------------------------------
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[DeviceNumber] AS DeviceNumber
 , tmp.[Title] AS Title
 , tmp.[ProductNumber] AS ProductNumber
 , tmp.[GateId] AS GateId
 , tmp.[DevicePassword] AS DevicePassword
 , tmp.[ConnectionType] AS ConnectionType
 , tmp.[DeviceIp] AS DeviceIp
 , tmp.[TcpPort] AS TcpPort
 , tmp.[BaudAdjust] AS BaudAdjust
 , tmp.[BaudRate] AS BaudRate
 , tmp.[ComPort] AS ComPort
 , tmp.[BlockLen] AS BlockLen
 , tmp.[DeviceType] AS DeviceType
 , tmp.[Retry] AS Retry
 , tmp.[TimeOut] AS TimeOut
 , tmp.[BeepInTest] AS BeepInTest
 , tmp.[ClearData] AS ClearData
 , tmp.[AppendIOs] AS AppendIOs
 , tmp.[TextFormat] AS TextFormat
 , tmp.[SaveInStructEnabled] AS SaveInStructEnabled
 , tmp.[CoolDiskFileName] AS CoolDiskFileName
 , tmp.[ModemId] AS ModemId
 , tmp.[IsAutoCollectActive] AS IsAutoCollectActive
 , tmp.[K0] AS K0
 , tmp.[K1] AS K1
 , tmp.[K2] AS K2
 , tmp.[K3] AS K3
 , tmp.[K4] AS K4
 , tmp.[K5] AS K5
 , tmp.[K6] AS K6
 , tmp.[K7] AS K7
 , tmp.[K8] AS K8
 , tmp.[K9] AS K9
 , tmp.[F1] AS F1
 , tmp.[F2] AS F2
 , tmp.[F3] AS F3
 , tmp.[F4] AS F4
 , tmp.[Up] AS Up
 , tmp.[Down] AS Down
 , tmp.[Planning] AS Planning
 , tmp.[Mor_Card] AS Mor_Card
 , tmp.[Mam_Card] AS Mam_Card
 , tmp.[ServiceDelay_Card] AS ServiceDelay_Card
 , tmp.[LastReadTime] AS LastReadTime
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,dvc.[DeviceNumber] AS DeviceNumber
 ,dvc.[Title] AS Title
 ,dvc.[ProductNumber] AS ProductNumber
 ,dvc.[GateId] AS GateId
 ,dvc.[DevicePassword] AS DevicePassword
 ,dvc.[ConnectionType] AS ConnectionType
 ,dvc.[DeviceIp] AS DeviceIp
 ,dvc.[TcpPort] AS TcpPort
 ,dvc.[BaudAdjust] AS BaudAdjust
 ,dvc.[BaudRate] AS BaudRate
 ,dvc.[ComPort] AS ComPort
 ,dvc.[BlockLen] AS BlockLen
 ,dvc.[DeviceType] AS DeviceType
 ,dvc.[Retry] AS Retry
 ,dvc.[TimeOut] AS TimeOut
 ,dvc.[BeepInTest] AS BeepInTest
 ,dvc.[ClearData] AS ClearData
 ,dvc.[AppendIOs] AS AppendIOs
 ,dvc.[TextFormat] AS TextFormat
 ,dvc.[SaveInStructEnabled] AS SaveInStructEnabled
 ,dvc.[CoolDiskFileName] AS CoolDiskFileName
 ,dvc.[ModemId] AS ModemId
 ,dvc.[IsAutoCollectActive] AS IsAutoCollectActive
 ,dvc.[K0] AS K0
 ,dvc.[K1] AS K1
 ,dvc.[K2] AS K2
 ,dvc.[K3] AS K3
 ,dvc.[K4] AS K4
 ,dvc.[K5] AS K5
 ,dvc.[K6] AS K6
 ,dvc.[K7] AS K7
 ,dvc.[K8] AS K8
 ,dvc.[K9] AS K9
 ,dvc.[F1] AS F1
 ,dvc.[F2] AS F2
 ,dvc.[F3] AS F3
 ,dvc.[F4] AS F4
 ,dvc.[Up] AS Up
 ,dvc.[Down] AS Down
 ,dvc.[Planning] AS Planning
 ,dvc.[Mor_Card] AS Mor_Card
 ,dvc.[Mam_Card] AS Mam_Card
 ,dvc.[ServiceDelay_Card] AS ServiceDelay_Card
 ,dvc.[LastReadTime] AS LastReadTime
 			FROM [dbo].[Devices] AS dvc
	{3} 
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        //-------------------------------------------
        internal const string CountCommandText = @" SELECT		 COUNT(1) 
	FROM [dbo].[Devices] AS dvc
	{1} 
 	WHERE  1 = 1			
 	{0}	-- Search			";

        //---------------------------------------------
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[Devices]
 (
   [DeviceNumber]
 , [Title]
 , [ProductNumber]
 , [GateId]
 , [DevicePassword]
 , [ConnectionType]
 , [DeviceIp]
 , [TcpPort]
 , [BaudAdjust]
 , [BaudRate]
 , [ComPort]
 , [BlockLen]
 , [DeviceType]
 , [Retry]
 , [TimeOut]
 , [BeepInTest]
 , [ClearData]
 , [AppendIOs]
 , [TextFormat]
 , [SaveInStructEnabled]
 , [CoolDiskFileName]
 , [ModemId]
 , [IsAutoCollectActive]
 , [LastReadTime]
 )
 VALUES
 (
   @DeviceNumber
 , @Title
 , @ProductNumber
 , @GateId
 , @DevicePassword
 , @ConnectionType
 , @DeviceIp
 , @TcpPort
 , @BaudAdjust
 , @BaudRate
 , @ComPort
 , @BlockLen
 , @DeviceType
 , @Retry
 , @TimeOut
 , @BeepInTest
 , @ClearData
 , @AppendIOs
 , @TextFormat
 , @SaveInStructEnabled
 , @CoolDiskFileName
 , @ModemId
 , @IsAutoCollectActive
 , @LastReadTime
 )";

        //---------------------------------------------
        protected const string CommandUpdate = @" UPDATE		[dbo].[Devices]
 SET 
  [Title] = @Title
 ,[ProductNumber] = @ProductNumber
 ,[GateId] = @GateId
 ,[DevicePassword] = @DevicePassword
 ,[ConnectionType] = @ConnectionType
 ,[DeviceIp] = @DeviceIp
 ,[TcpPort] = @TcpPort
 ,[BaudAdjust] = @BaudAdjust
 ,[BaudRate] = @BaudRate
 ,[ComPort] = @ComPort
 ,[BlockLen] = @BlockLen
 ,[DeviceType] = @DeviceType
 ,[Retry] = @Retry
 ,[TimeOut] = @TimeOut
 ,[BeepInTest] = @BeepInTest
 ,[ClearData] = @ClearData
 ,[AppendIOs] = @AppendIOs
 ,[TextFormat] = @TextFormat
 ,[SaveInStructEnabled] = @SaveInStructEnabled
 ,[CoolDiskFileName] = @CoolDiskFileName
 ,[ModemId] = @ModemId
 ,[IsAutoCollectActive] = @IsAutoCollectActive
 WHERE [DeviceNumber] = @DeviceNumber";

        //-------------------------------------
        protected const string CommandUpdateFunctionKey = @" UPDATE		[dbo].[Devices]
 SET 
  [K0] = @K0
 ,[K1] = @K1
 ,[K2] = @K2
 ,[K3] = @K3
 ,[K4] = @K4
 ,[K5] = @K5
 ,[K6] = @K6
 ,[K7] = @K7
 ,[K8] = @K8
 ,[K9] = @K9
 ,[F1] = @F1
 ,[F2] = @F2
 ,[F3] = @F3
 ,[F4] = @F4
 ,[Up] = @Up
 ,[Down] = @Down
 ,[Planning] = @Planning
 ,[Mor_Card] = @Mor_Card
 ,[Mam_Card] = @Mam_Card
 ,[ServiceDelay_Card] = @ServiceDelay_Card
 WHERE [DeviceNumber] = @DeviceNumber";

        //-------------------------------------------
        protected const string CommandDelete = @" DELETE FROM		[dbo].[Devices]
 WHERE [DeviceNumber] = @DeviceNumber";
        #endregion

        internal static void AddNewDeviceParameters(NewDevice device)
        {
            device.Title = device.Title.PersianCharsToUnicode();
        }
    }
}
