/*
 * Holds the SQL Server text pieces that queries are assembled from: clause keywords padded with
 * spaces, a format string for an identity lookup, and, per table, bracketed column names, the
 * schema, the table name, a short alias and ready-made aliased and schema-qualified table names.
 * The class has no methods, so SQL exists only where these strings are joined, and the spacing
 * built into each constant decides whether joined pieces stay separate. The aliased and qualified
 * table strings are written out in full rather than built from the schema, table and alias
 * constants beside them, so renaming a table or alias means editing all of its matching constants
 * together.
 */
namespace AntiDebugging
{
    /// <summary>
    /// Every member is a const, so the compiler copies each value into the code that uses it; a
    /// changed value reaches that code only after it is rebuilt. Members marked public are still
    /// limited to this assembly because the class itself is internal.
    /// </summary>
    internal static class SqlFragments
    {
        /// <summary>
        /// The keyword fragments carry a space on each side, so two can be joined without adding
        /// separators: "SELECT" + CountClause + "FROM " + DataFileAliasedTable gives "SELECT
        /// COUNT(1) FROM [dbo].[DataFile] AS df". Dropping a pad would merge neighbouring words
        /// into one token.
        /// </summary>
        public const string AliasKeyword = " AS ";
        public const string OnKeyword = " ON ";
        /// <summary>
        /// Joins an alias to a column with no spaces, for example BranchesAlias + DotSeparator +
        /// BranchesBranchCode gives "br.[BranchCode]". Qualification like this is needed when
        /// joined tables share a column name.
        /// </summary>
        public const string DotSeparator = ".";
        /// <summary>
        /// Unlike the clause constants these have no padding, so the caller supplies the space
        /// before them: OrderByClause + "df.[Date]" + " " + DescKeyword gives " ORDER BY df.[Date]
        /// DESC".
        /// </summary>
        public const string DescKeyword = "DESC";
        public const string AscKeyword = "ASC";
        /// <summary>
        /// The LIKE wildcard for any run of characters; wrapping a value as "%" + "abc" + "%" gives
        /// "%abc%", which matches any text containing abc.
        /// </summary>
        public const string LikeWildcard = "%";
        /// <summary>
        /// COUNT(1) counts rows just as COUNT(*) does, since the literal 1 is never null.
        /// </summary>
        public const string CountClause = " COUNT(1) ";
        /// <summary>
        /// 1 = 1 is true for every row, so this clause filters nothing but gives any further
        /// condition a WHERE to follow, letting each one be appended the same way with a leading
        /// AND.
        /// </summary>
        public const string WhereTrueClause = " WHERE 1 = 1 ";
        /// <summary>
        /// ORDER BY, GROUP BY and HAVING are padded like the other clause keywords, so each can be
        /// appended straight after the preceding text.
        /// </summary>
        public const string OrderByClause = " ORDER BY ";
        public const string GroupByClause = " GROUP BY ";
        public const string HavingClause = " HAVING ";
        /// <summary>
        /// An unbracketed name padded on both sides, so it can sit directly after AliasKeyword or
        /// in a list without extra spaces.
        /// </summary>
        public const string RowNumberColumn = " RowNumber ";
        /// <summary>
        /// A composite format string: the {0} placeholder sits inside single quotes, so the
        /// argument becomes the text of a SQL string literal, such as the value of
        /// BranchesQualifiedTable. In SQL Server, IDENT_CURRENT returns the last identity value
        /// generated for the named table in any session or scope.
        /// </summary>
        public const string IdentityCurrentQuery = " SELECT IDENT_CURRENT( '{0}' ); ";

        /// <summary>
        /// Branches group. Square brackets quote identifiers in T-SQL, so names such as [Title] or
        /// [Address] are read as columns whatever they would otherwise mean.
        /// </summary>
        internal const string BranchesBranchCode = "[BranchCode]";
        internal const string BranchesTitle = "[Title]";
        internal const string BranchesAddress = "[Address]";
        internal const string BranchesEmail = "[Email]";
        internal const string BranchesTel = "[Tel]";
        internal const string BranchesFax = "[Fax]";
        internal const string BranchesMobile = "[Mobile]";
        internal const string BranchesManagerEmpNo = "[ManagerEmp_No]";
        internal const string BranchesIsHeadOffice = "[IsHeadOffice]";
        internal const string BranchesSchema = "[dbo]";
        internal const string BranchesTableName = "[Branches]";
        internal const string BranchesAlias = "br";
        /// <summary>
        /// Equal to BranchesSchema + "." + BranchesTableName + AliasKeyword + BranchesAlias, but
        /// stored as a literal; the two forms have to be kept in step by hand.
        /// </summary>
        internal const string BranchesAliasedTable = "[dbo].[Branches] AS br";
        internal const string BranchesQualifiedTable = "[dbo].[Branches]";

        /// <summary>
        /// BranchCards group, laid out like Branches with its own alias bc.
        /// </summary>
        internal const string BranchCardsId = "[Id]";
        internal const string BranchCardsCardNo = "[Card_No]";
        /// <summary>
        /// Same text as BranchesBranchCode and the other [BranchCode] constants, so a query joining
        /// these tables has to prefix it with an alias to avoid an ambiguous column.
        /// </summary>
        internal const string BranchCardsBranchCode = "[BranchCode]";
        internal const string BranchCardsTitle = "[Title]";
        internal const string BranchCardsSubTitle = "[Sub_Title]";
        internal const string BranchCardsOneTitle = "[OneTitle]";
        internal const string BranchCardsRepActive = "[Rep_Active]";
        internal const string BranchCardsSysActive = "[Sys_Active]";
        internal const string BranchCardsReportOrder = "[ReportOrder]";
        internal const string BranchCardsRSType = "[R_S_Type]";
        internal const string BranchCardsWfLimitValue = "[WF_LimitValue]";
        internal const string BranchCardsSchema = "[dbo]";
        internal const string BranchCardsTableName = "[BranchCards]";
        internal const string BranchCardsAlias = "bc";
        internal const string BranchCardsAliasedTable = "[dbo].[BranchCards] AS bc";
        internal const string BranchCardsQualifiedTable = "[dbo].[BranchCards]";

        /// <summary>
        /// BranchConfig group, aliased bcf; the column names are used exactly as spelled.
        /// </summary>
        internal const string BranchConfigBranchCode = "[BranchCode]";
        internal const string BranchConfigK_CC2P = "[K_CC2P]";
        internal const string BranchConfigKSD = "[K_SD]";
        internal const string BranchConfigSchema = "[dbo]";
        internal const string BranchConfigTableName = "[BranchConfig]";
        internal const string BranchConfigAlias = "bcf";
        internal const string BranchConfigAliasedTable = "[dbo].[BranchConfig] AS bcf";
        internal const string BranchConfigQualifiedTable = "[dbo].[BranchConfig]";

        /// <summary>
        /// DataFile group. Columns such as [Date], [Time] and [Status] share names with T-SQL type
        /// or keyword names, and the brackets keep them usable as plain column names.
        /// </summary>
        internal const string DataFileId = "[Id]";
        internal const string DataFileEmpNo = "[Emp_No]";
        internal const string DataFileDate = "[Date]";
        internal const string DataFileTime = "[Time]";
        internal const string DataFileStatus = "[Status]";
        internal const string DataFileModify = "[Modify]";
        internal const string DataFileDirection = "[Direction]";
        internal const string DataFileApplicationId = "[ApplicationId]";
        internal const string DataFileDeviceNumber = "[DeviceNumber]";
        internal const string DataFileDuration = "[Duration]";
        internal const string DataFilePrevDay = "[PrevDay]";
        internal const string DataFileSchema = "[dbo]";
        internal const string DataFileTableName = "[DataFile]";
        internal const string DataFileAlias = "df";
        internal const string DataFileAliasedTable = "[dbo].[DataFile] AS df";
        internal const string DataFileQualifiedTable = "[dbo].[DataFile]";

        /// <summary>
        /// DataFileU group: the same column list as DataFile plus [IsInvalid], under the table
        /// [DataFileU] and alias dfu.
        /// </summary>
        internal const string DataFileUId = "[Id]";
        internal const string DataFileUEmpNo = "[Emp_No]";
        internal const string DataFileUDate = "[Date]";
        internal const string DataFileUTime = "[Time]";
        internal const string DataFileUStatus = "[Status]";
        internal const string DataFileUModify = "[Modify]";
        internal const string DataFileUDirection = "[Direction]";
        internal const string DataFileUApplicationId = "[ApplicationId]";
        internal const string DataFileUDeviceNumber = "[DeviceNumber]";
        internal const string DataFileUDuration = "[Duration]";
        internal const string DataFileUPrevDay = "[PrevDay]";
        internal const string DataFileUIsInvalid = "[IsInvalid]";
        internal const string DataFileUSchema = "[dbo]";
        internal const string DataFileUTableName = "[DataFileU]";
        internal const string DataFileUAlias = "dfu";
        internal const string DataFileUAliasedTable = "[dbo].[DataFileU] AS dfu";
        internal const string DataFileUQualifiedTable = "[dbo].[DataFileU]";

        /// <summary>
        /// Devices group, aliased d. [DevicePassword] is only a column name here; no value is
        /// stored in this class.
        /// </summary>
        internal const string DevicesDeviceNumber = "[DeviceNumber]";
        internal const string DevicesGateId = "[GateId]";
        internal const string DevicesProductNumber = "[ProductNumber]";
        internal const string DevicesDevicePassword = "[DevicePassword]";
        internal const string DevicesConnectionType = "[ConnectionType]";
        internal const string DevicesDeviceIp = "[DeviceIp]";
        internal const string DevicesTcpPort = "[TcpPort]";
        internal const string DevicesDeviceType = "[DeviceType]";
        internal const string DevicesIsAutoCollectActive = "[IsAutoCollectActive]";
        internal const string DevicesRetry = "[Retry]";
        internal const string DevicesBaudRate = "[BaudRate]";
        internal const string DevicesComPort = "[ComPort]";
        internal const string DevicesBaudAdjust = "[BaudAdjust]";
        internal const string DevicesLastReadTime = "[LastReadTime]";
        internal const string DevicesTimeOut = "[TimeOut]";
        internal const string DevicesSchema = "[dbo]";
        internal const string DevicesTableName = "[Devices]";
        /// <summary>
        /// A one-letter alias; aliases across this class are distinct from each other, but nothing
        /// enforces that, so a new group needs a different alias to appear in a query with these
        /// tables.
        /// </summary>
        internal const string DevicesAlias = "d";
        internal const string DevicesAliasedTable = "[dbo].[Devices] AS d";
        internal const string DevicesQualifiedTable = "[dbo].[Devices]";

        /// <summary>
        /// Gates group, aliased g; [GateId] and [BranchCode] have the same text as columns of
        /// Devices and Branches.
        /// </summary>
        internal const string GatesGateId = "[GateId]";
        internal const string GatesBranchCode = "[BranchCode]";
        internal const string GatesTitle = "[Title]";
        internal const string GatesSchema = "[dbo]";
        internal const string GatesTableName = "[Gates]";
        internal const string GatesAlias = "g";
        internal const string GatesAliasedTable = "[dbo].[Gates] AS g";
        internal const string GatesQualifiedTable = "[dbo].[Gates]";

        /// <summary>
        /// Products group, aliased p; [ProductNumber] has the same text as the Devices column.
        /// </summary>
        internal const string ProductsProductNumber = "[ProductNumber]";
        internal const string ProductsProducerNo = "[ProducerNo]";
        internal const string ProductsProductType = "[ProductType]";
        internal const string ProductsEnrollStandard = "[EnrollStandard]";
        internal const string ProductsHasFingerPrint = "[HasFingerPrint]";
        internal const string ProductsHasFace = "[HasFace]";
        internal const string ProductsHasRfReader = "[HasRfReader]";
        internal const string ProductsHasU = "[HasU]";
        internal const string ProductsRCS = "[RCS]";
        internal const string ProductsSchema = "[dbo]";
        internal const string ProductsTableName = "[Products]";
        internal const string ProductsAlias = "p";
        internal const string ProductsAliasedTable = "[dbo].[Products] AS p";
        internal const string ProductsQualifiedTable = "[dbo].[Products]";

        /// <summary>
        /// DeviceDeactiveTime group, aliased ddt, holding an id and start and end columns.
        /// </summary>
        internal const string DeviceDeactiveTimeId = "[Id]";
        internal const string DeviceDeactiveTimeStartTime = "[StartTime]";
        internal const string DeviceDeactiveTimeEndTime = "[EndTime]";
        internal const string DeviceDeactiveTimeSchema = "[dbo]";
        internal const string DeviceDeactiveTimeTableName = "[DeviceDeactiveTime]";
        internal const string DeviceDeactiveTimeAlias = "ddt";
        internal const string DeviceDeactiveTimeAliasedTable = "[dbo].[DeviceDeactiveTime] AS ddt";
        internal const string DeviceDeactiveTimeQualifiedTable = "[dbo].[DeviceDeactiveTime]";

        /// <summary>
        /// Employee group, aliased e. [Emp_No] has the same text as columns in DataFile, DataFileU,
        /// EmployeeExtendedInfo, EmployeeTemplate and LogDataFile, so joins with those tables need
        /// alias prefixes.
        /// </summary>
        internal const string EmployeeEmpNo = "[Emp_No]";
        internal const string EmployeePersNo = "[Pers_No]";
        internal const string EmployeeName = "[Name]";
        internal const string EmployeeFamily = "[Family]";
        internal const string EmployeeSecNo = "[Sec_No]";
        internal const string EmployeeUserDevicePassword = "[UserDevicePassword]";
        internal const string EmployeeUserDevicePrivilage = "[UserDevicePrivilage]";
        internal const string EmployeeUserDeviceEnabled = "[UserDeviceEnabled]";
        internal const string EmployeeUserDeviceAuth = "[UserDeviceAuth]";
        internal const string EmployeeUserDeviceCardId = "[UserDeviceCardId]";
        internal const string EmployeeSchema = "[dbo]";
        internal const string EmployeeTableName = "[Employee]";
        internal const string EmployeeAlias = "e";
        internal const string EmployeeAliasedTable = "[dbo].[Employee] AS e";
        internal const string EmployeeQualifiedTable = "[dbo].[Employee]";

        /// <summary>
        /// Sections group, aliased s; [Sec_No] has the same text as the Employee column.
        /// </summary>
        internal const string SectionsSecNo = "[Sec_No]";
        internal const string SectionsTitle = "[Title]";
        internal const string SectionsSchema = "[dbo]";
        internal const string SectionsTableName = "[Sections]";
        internal const string SectionsAlias = "s";
        internal const string SectionsAliasedTable = "[dbo].[Sections] AS s";
        internal const string SectionsQualifiedTable = "[dbo].[Sections]";

        /// <summary>
        /// EmployeeExtendedInfo group, aliased eei.
        /// </summary>
        internal const string EmployeeExtendedInfoEmpNo = "[Emp_No]";
        internal const string EmployeeExtendedInfoImg = "[Img]";
        internal const string EmployeeExtendedInfoThumbnailImg = "[ThumbnailImg]";
        internal const string EmployeeExtendedInfoWfSignatureImg = "[WF_SignatureImg]";
        internal const string EmployeeExtendedInfoSchema = "[dbo]";
        internal const string EmployeeExtendedInfoTableName = "[EmployeeExtendedInfo]";
        internal const string EmployeeExtendedInfoAlias = "eei";
        internal const string EmployeeExtendedInfoAliasedTable = "[dbo].[EmployeeExtendedInfo] AS eei";
        internal const string EmployeeExtendedInfoQualifiedTable = "[dbo].[EmployeeExtendedInfo]";

        /// <summary>
        /// EmployeeTemplate group, aliased et; [ProducerNo] and [EnrollStandard] have the same text
        /// as the Products columns.
        /// </summary>
        internal const string EmployeeTemplateId = "[Id]";
        internal const string EmployeeTemplateEmpNo = "[Emp_No]";
        internal const string EmployeeTemplateEnrollType = "[EnrollType]";
        internal const string EmployeeTemplateTemplateIndex = "[TemplateIndex]";
        internal const string EmployeeTemplateProducerNo = "[ProducerNo]";
        internal const string EmployeeTemplateEnrollStandard = "[EnrollStandard]";
        internal const string EmployeeTemplateBinaryData = "[BinaryData]";
        internal const string EmployeeTemplateCheckSum = "[CheckSum]";
        internal const string EmployeeTemplateSchema = "[dbo]";
        internal const string EmployeeTemplateTableName = "[EmployeeTemplate]";
        internal const string EmployeeTemplateAlias = "et";
        internal const string EmployeeTemplateAliasedTable = "[dbo].[EmployeeTemplate] AS et";
        internal const string EmployeeTemplateQualifiedTable = "[dbo].[EmployeeTemplate]";

        /// <summary>
        /// DalnoroConfig group; its alias kc does not follow the table's initials, so it has to be
        /// looked up here rather than inferred.
        /// </summary>
        internal const string DalnoroConfigId = "[Id]";
        internal const string DalnoroConfigTimeoutForDeviceConnect = "[TimeoutForDeviceConnect]";
        internal const string DalnoroConfigIsAutoCollectActive = "[IsAutoCollectActive]";
        internal const string DalnoroConfigSaveRealTimeData = "[SaveRealTimeData]";
        internal const string DalnoroConfigMonitoringUrl = "[MonitoringUrl]";
        internal const string DalnoroConfigVirdiPort = "[VirdiPort]";
        internal const string DalnoroConfigDalnoroViewDuration = "[DalnoroViewDuration]";
        internal const string DalnoroConfigDalnoroViewPrevMonth = "[DalnoroViewPrevMonth]";
        internal const string DalnoroConfigSuPort = "[SuPort]";
        internal const string DalnoroConfigZkPort = "[ZkPort]";
        internal const string DalnoroConfigPwPort = "[PwPort]";
        internal const string DalnoroConfigSecPay = "[SecPay]";
        internal const string DalnoroConfigTAWebService = "[TAWebService]";
        internal const string DalnoroConfigAWSP = "[AWSP]";
        internal const string DalnoroConfigSAU = "[SAU]";
        internal const string DalnoroConfigSchema = "[dbo]";
        internal const string DalnoroConfigTableName = "[DalnoroConfig]";
        internal const string DalnoroConfigAlias = "kc";
        internal const string DalnoroConfigAliasedTable = "[dbo].[DalnoroConfig] AS kc";
        internal const string DalnoroConfigQualifiedTable = "[dbo].[DalnoroConfig]";

        /// <summary>
        /// LogDataFile group, aliased ldf, with paired old and new columns below.
        /// </summary>
        internal const string LogDataFileId = "[Id]";
        internal const string LogDataFileUserId = "[UserId]";
        internal const string LogDataFileApplicationId = "[ApplicationId]";
        internal const string LogDataFileUsername = "[Username]";
        internal const string LogDataFileAddictionInformation = "[AddictionInformation]";
        internal const string LogDataFileEditDate = "[EditDate]";
        internal const string LogDataFileEditTime = "[EditTime]";
        internal const string LogDataFileIoDate = "[IoDate]";
        internal const string LogDataFileEmpNo = "[Emp_No]";
        /// <summary>
        /// Each Old/New pair names the same kind of value before and after a change: time,
        /// duration, status and the previous-day flag.
        /// </summary>
        internal const string LogDataFileOldTime = "[OldTime]";
        internal const string LogDataFileNewTime = "[NewTime]";
        internal const string LogDataFileOldDuration = "[OldDuration]";
        internal const string LogDataFileNewDuration = "[NewDuration]";
        internal const string LogDataFileOldStatus = "[OldStatus]";
        internal const string LogDataFileNewStatus = "[NewStatus]";
        internal const string LogDataFileOldPrevDay = "[OldPrevDay]";
        internal const string LogDataFileNewPrevDay = "[NewPrevDay]";
        internal const string LogDataFileSchema = "[dbo]";
        internal const string LogDataFileTableName = "[LogDataFile]";
        internal const string LogDataFileAlias = "ldf";
        internal const string LogDataFileAliasedTable = "[dbo].[LogDataFile] AS ldf";
        internal const string LogDataFileQualifiedTable = "[dbo].[LogDataFile]";

        /// <summary>
        /// TimeRecords group, aliased tr. The date and time are split across [Year], [Month],
        /// [Day], [Hour] and [Minute], all bracketed like the rest.
        /// </summary>
        internal const string TimeRecordsCardNo = "[CardNo]";
        internal const string TimeRecordsDeviceCode = "[DeviceCode]";
        internal const string TimeRecordsYear = "[Year]";
        internal const string TimeRecordsMonth = "[Month]";
        internal const string TimeRecordsDay = "[Day]";
        internal const string TimeRecordsHour = "[Hour]";
        internal const string TimeRecordsMinute = "[Minute]";
        internal const string TimeRecordsStatus = "[Status]";
        internal const string TimeRecordsSchema = "[dbo]";
        internal const string TimeRecordsTableName = "[TimeRecords]";
        internal const string TimeRecordsAlias = "tr";
        internal const string TimeRecordsAliasedTable = "[dbo].[TimeRecords] AS tr";
        internal const string TimeRecordsQualifiedTable = "[dbo].[TimeRecords]";
    }
}
