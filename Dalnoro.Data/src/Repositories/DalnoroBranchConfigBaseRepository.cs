using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Holds the SQL of the branch settings ([dbo].[BranchConfig], alias bc) as the Dalnoro and
    /// workflow settings screens read and save them. Several storage columns carry short names
    /// (K_CEP, K_SD, PVD...), so every column is read under its DTO property name.
    /// </summary>
    public abstract class DalnoroBranchConfigBaseRepository
    {
        #region Core

        /// <summary>
        /// Shared with the derived repositories, which open their connections through it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected DalnoroBranchConfigBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion Core

        #region Sorting

        /// <summary>
        /// Maps each sortable value to the column it orders by. Only BranchCode has an entry, and
        /// its column carries the bc alias. The resulting ORDER BY therefore fits only queries that
        /// alias [dbo].[BranchConfig] as bc, as both select commands here do.
        /// </summary>
        internal static readonly Dictionary<BranchConfigSortEnumeration, string> SortNameMap =
            new Dictionary<BranchConfigSortEnumeration, string>();

        /// <summary>
        /// Runs once, before the type is first used, so the map is complete before any query reads
        /// it. Add throws on a repeated key, so each sort value can be registered only once.
        /// </summary>
        static DalnoroBranchConfigBaseRepository()
        {
            // The value is inserted into the ORDER BY text, so it must stay a qualified column
            // name.
            SortNameMap.Add(BranchConfigSortEnumeration.BranchCode, "bc.[BranchCode]");
        }

        #endregion Sorting

        #region Command Repository

        /// <summary>
        /// Placeholders: {0} search, {1} ORDER BY. Storage columns are read under the DTO property names.
        /// </summary>
        protected const string CommandSelectDalnoro =
            " SELECT\t\t\n" +
            "   bc.[BranchCode] AS BranchCode\n" +
            " , bc.[Is_Mor_Day] AS Is_Mor_Day\n" +
            " , bc.[K_CEP] AS Cno_Eq_Pno\n" +
            " , bc.[K_CC2P] AS Conv_C2P\n" +
            " , bc.[M_M_Date_Main] AS M_M_Date_Main\n" +
            " , bc.[M_M_Date] AS M_M_Date\n" +
            " , bc.[Naft] AS Naft\n" +
            " , bc.[K_AD] AS ActiveDirectory\n" +
            " , bc.[K_RC] AS ReadClock\n" +
            " , bc.[K_NoG] AS NumberOfGates\n" +
            " , bc.[IsEstehDayTimeFix] AS IsEstehDayTimeFix\n" +
            " , bc.[K_SV] AS SectionView\n" +
            " , bc.[K_NCV] AS NationCodeView\n" +
            " , bc.[K_SD] AS Start_Day\n" +
            " , bc.[Mazad_Year] AS Mazad_Year\n" +
            " , bc.[PayWorthlessZero] AS PayWorthlessZero\n" +
            " , bc.[PayFieldDelimeterType] AS PayFieldDelimeterType\n" +
            " , bc.[PayFieldDelimeter] AS PayFieldDelimeter\n" +
            " , bc.[PayTimeDelimeter] AS PayTimeDelimeter\n" +
            " , bc.[PayLeftZero] AS PayLeftZero\n" +
            " , bc.[PayFormat] AS PayFormat\n" +
            " , bc.[EstehDayTime] AS EstehDayTime\n" +
            " , bc.[Bim1To30] AS Bim1To30\n" +
            " , bc.[Za1To30] AS Za1To30\n" +
            " , bc.[WF_NeedDesc] AS WF_NeedDesc\n" +
            " , bc.[WF_Tolerance] AS WF_Tolerance\n" +
            " , bc.[WF_IoShowMonths] AS WF_IoShowMonths\n" +
            " , bc.[WF_UnautorizedRequest] AS WF_UnautorizedRequest\n" +
            " , bc.[WF_ChangeUsername] AS WF_ChangeUsername\n" +
            " , bc.[WF_MandeControl] AS WF_MandeControl\n" +
            " , bc.[WF_HasAttachment] AS WF_HasAttachment\n" +
            " , bc.[WF_DayExpireType] AS WF_DayExpireType\n" +
            " , bc.[WF_ExpireLimitDays] AS WF_ExpireLimitDays\n" +
            " , bc.[WF_ParallelApprove] AS WF_ParallelApprove\n" +
            " , bc.[WF_RegisterTolerance] AS WF_RegisterTolerance\n" +
            " , bc.[WF_ShowRemainKardex] AS WF_ShowRemainKardex\n" +
            " , bc.[K_SM_A] AS SmtpAddress\n" +
            " , bc.[K_SM_P] AS SmtpPort\n" +
            " , bc.[K_K_E] AS SmtpEmail\n" +
            " , bc.[K_K_P] AS SmtpEmailPassword\n" +
            " , bc.[K_E_S] AS EmailSignture\n" +
            " , bc.[K_M_P_M_A] AS ManagerPrevMonthAccess\n" +
            " , bc.[WF_OverDurationIsMandatory] AS WF_OverDurationIsMandatory\n" +
            " , bc.[K_CY] AS CurrentYear\n" +
            " , bc.[K_FY] AS FinancialYear\n" +
            " , bc.[K_SM_SSL] AS SmtpEnableSsl\n" +
            " , bc.[K_SM_UDC] AS SmtpUseDefaultCredential\n" +
            " , bc.[WF_DutySubject] AS WF_DutySubject\n" +
            " , bc.[WF_DutyTools] AS WF_DutyTools\n" +
            " , bc.[WF_DutyTamin] AS WF_DutyTamin\n" +
            " , bc.[K_EPMA] AS EmpPrevMonthAccess\n" +
            " , bc.[PrintCardNumber] AS PrintCardNumber\n" +
            " , bc.[WF_HasTimeInMisionDaily] AS WF_HasTimeInMisionDaily\n" +
            " , bc.[EzReason] AS EzReason\n" +
            " , bc.[WF_SMor_Duration_Need] AS WF_SMor_Duration_Need\n" +
            " , bc.[K_PN] AS Pos_Need\n" +
            " , bc.[WF_EzMaxDays] AS WF_EzMaxDays\n" +
            " , bc.[K_PFP] AS PersFilePath\n" +
            " , bc.[WF_EzChangeByMgr] AS WF_EzChangeByMgr\n" +
            " , bc.[PVD] AS PasswordChangeDays\n" +
            " , bc.[WF_SectionBudgetControl] AS WF_SectionBudgetControl\n" +
            " , bc.[WF_CTDeadLine] AS WF_CTDeadLine\n" +
            " , bc.[WF_MamCntrTitle1] AS WF_MamCntrTitle1\n" +
            " , bc.[WF_MamCntrTitle2] AS WF_MamCntrTitle2\n" +
            " , bc.[K_ESP] AS K_ESP\n" +
            " , bc.[K_UPC] AS K_UPC\n" +
            " , bc.[K_UPML] AS K_UPML\n" +
            " \tFROM [dbo].[BranchConfig] AS bc\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// The branch settings the workflow reads; placeholders as in CommandSelectDalnoro.
        /// </summary>
        protected const string CommandSelectWorkflow =
            " SELECT\t\t\n" +
            "   bc.[BranchCode] AS BranchCode\n" +
            " , bc.[Is_Mor_Day] AS Is_Mor_Day\n" +
            " , bc.[K_CEP] AS Cno_Eq_Pno\n" +
            " , bc.[K_CC2P] AS Conv_C2P\n" +
            " , bc.[M_M_Date] AS M_M_Date\n" +
            " , bc.[K_AD] AS ActiveDirectory\n" +
            " , bc.[K_SV] AS SectionView\n" +
            " , bc.[K_NCV] AS NationCodeView\n" +
            " , bc.[K_SD] AS Start_Day\n" +
            " , bc.[EstehDayTime] AS EstehDayTime\n" +
            " , bc.[K_M_P_M_A] AS ManagerPrevMonthAccess\n" +
            " , bc.[K_CY] AS CurrentYear\n" +
            " , bc.[K_EPMA] AS EmpPrevMonthAccess\n" +
            " , bc.[PrintCardNumber] AS PrintCardNumber\n" +
            " , bc.[EzReason] AS EzReason\n" +
            " , bc.[K_PN] AS Pos_Need\n" +
            " , bc.[WF_NeedDesc] AS WF_NeedDesc\n" +
            " , bc.[WF_Tolerance] AS WF_Tolerance\n" +
            " , bc.[WF_IoShowMonths] AS WF_IoShowMonths\n" +
            " , bc.[WF_UnautorizedRequest] AS WF_UnautorizedRequest\n" +
            " , bc.[WF_ChangeUsername] AS WF_ChangeUsername\n" +
            " , bc.[WF_MandeControl] AS WF_MandeControl\n" +
            " , bc.[WF_HasAttachment] AS WF_HasAttachment\n" +
            " , bc.[WF_DayExpireType] AS WF_DayExpireType\n" +
            " , bc.[WF_ExpireLimitDays] AS WF_ExpireLimitDays\n" +
            " , bc.[WF_ParallelApprove] AS WF_ParallelApprove\n" +
            " , bc.[WF_RegisterTolerance] AS WF_RegisterTolerance\n" +
            " , bc.[WF_ShowRemainKardex] AS WF_ShowRemainKardex\n" +
            " , bc.[WF_OverDurationIsMandatory] AS WF_OverDurationIsMandatory\n" +
            " , bc.[WF_DutySubject] AS WF_DutySubject\n" +
            " , bc.[WF_DutyTools] AS WF_DutyTools\n" +
            " , bc.[WF_DutyTamin] AS WF_DutyTamin\n" +
            " , bc.[WF_HasTimeInMisionDaily] AS WF_HasTimeInMisionDaily\n" +
            " , bc.[WF_SMor_Duration_Need] AS WF_SMor_Duration_Need\n" +
            " , bc.[WF_EzMaxDays] AS WF_EzMaxDays\n" +
            " , bc.[WF_EzChangeByMgr] AS WF_EzChangeByMgr\n" +
            " , bc.[WF_SectionBudgetControl] AS WF_SectionBudgetControl\n" +
            " , bc.[PVD] AS PasswordChangeDays\n" +
            " , bc.[WF_CTDeadLine] AS WF_CTDeadLine\n" +
            " , bc.[WF_MamCntrTitle1] AS WF_MamCntrTitle1\n" +
            " , bc.[WF_MamCntrTitle2] AS WF_MamCntrTitle2\n" +
            " \tFROM [dbo].[BranchConfig] AS bc\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Saves the attendance, payroll-output and mail settings of one branch (the WF_ columns belong to
        /// CommandUpdateWorkflow). Parameter names are the DTO property names, which Dapper binds by name.
        /// </summary>
        protected const string CommandUpdateDalnoro =
            " UPDATE\t\t[dbo].[BranchConfig]\n SET \n" +
            "   [Is_Mor_Day] = @Is_Mor_Day\n" +
            " , [K_CEP] = @Cno_Eq_Pno\n" +
            " , [K_CC2P] = @Conv_C2P\n" +
            " , [M_M_Date_Main] = @M_M_Date_Main\n" +
            " , [M_M_Date] = @M_M_Date\n" +
            " , [Naft] = @Naft\n" +
            " , [K_AD] = @ActiveDirectory\n" +
            " , [K_RC] = @ReadClock\n" +
            " , [K_NoG] = @NumberOfGates\n" +
            " , [IsEstehDayTimeFix] = @IsEstehDayTimeFix\n" +
            " , [K_SV] = @SectionView\n" +
            " , [K_NCV] = @NationCodeView\n" +
            " , [K_SD] = @Start_Day\n" +
            " , [Mazad_Year] = @Mazad_Year\n" +
            " , [PayWorthlessZero] = @PayWorthlessZero\n" +
            " , [PayFieldDelimeterType] = @PayFieldDelimeterType\n" +
            " , [PayFieldDelimeter] = @PayFieldDelimeter\n" +
            " , [PayTimeDelimeter] = @PayTimeDelimeter\n" +
            " , [PayLeftZero] = @PayLeftZero\n" +
            " , [PayFormat] = @PayFormat\n" +
            " , [EstehDayTime] = @EstehDayTime\n" +
            " , [Bim1To30] = @Bim1To30\n" +
            " , [Za1To30] = @Za1To30\n" +
            " , [K_SM_A] = @SmtpAddress\n" +
            " , [K_SM_P] = @SmtpPort\n" +
            " , [K_K_E] = @SmtpEmail\n" +
            " , [K_K_P] = @SmtpEmailPassword\n" +
            " , [K_E_S] = @EmailSignture\n" +
            " , [K_M_P_M_A] = @ManagerPrevMonthAccess\n" +
            " , [K_CY] = @CurrentYear\n" +
            " , [K_FY] = @FinancialYear\n" +
            " , [K_SM_SSL] = @SmtpEnableSsl\n" +
            " , [K_SM_UDC] = @SmtpUseDefaultCredential\n" +
            " , [K_EPMA] = @EmpPrevMonthAccess\n" +
            " , [PrintCardNumber] = @PrintCardNumber\n" +
            " , [EzReason] = @EzReason\n" +
            " , [K_PN] = @Pos_Need\n" +
            " , [K_PFP] = @PersFilePath\n" +
            " , [PVD] = @PasswordChangeDays\n" +
            " , [K_ESP] = @K_ESP\n" +
            " , [K_UPC] = @K_UPC\n" +
            " , [K_UPML] = @K_UPML\n" +
            " WHERE [BranchCode] = @BranchCode";

        /// <summary>
        /// Saves the workflow settings (the WF_ columns) of one branch.
        /// </summary>
        protected const string CommandUpdateWorkflow =
            " UPDATE\t\t[dbo].[BranchConfig]\n SET \n" +
            "   [WF_NeedDesc] = @WF_NeedDesc\n" +
            " , [WF_Tolerance] = @WF_Tolerance\n" +
            " , [WF_IoShowMonths] = @WF_IoShowMonths\n" +
            " , [WF_UnautorizedRequest] = @WF_UnautorizedRequest\n" +
            " , [WF_ChangeUsername] = @WF_ChangeUsername\n" +
            " , [WF_MandeControl] = @WF_MandeControl\n" +
            " , [WF_HasAttachment] = @WF_HasAttachment\n" +
            " , [WF_DayExpireType] = @WF_DayExpireType\n" +
            " , [WF_ExpireLimitDays] = @WF_ExpireLimitDays\n" +
            " , [WF_ParallelApprove] = @WF_ParallelApprove\n" +
            " , [WF_RegisterTolerance] = @WF_RegisterTolerance\n" +
            " , [WF_ShowRemainKardex] = @WF_ShowRemainKardex\n" +
            " , [WF_OverDurationIsMandatory] = @WF_OverDurationIsMandatory\n" +
            " , [WF_DutySubject] = @WF_DutySubject\n" +
            " , [WF_DutyTools] = @WF_DutyTools\n" +
            " , [WF_DutyTamin] = @WF_DutyTamin\n" +
            " , [WF_HasTimeInMisionDaily] = @WF_HasTimeInMisionDaily\n" +
            " , [WF_SMor_Duration_Need] = @WF_SMor_Duration_Need\n" +
            " , [WF_EzMaxDays] = @WF_EzMaxDays\n" +
            " , [WF_EzChangeByMgr] = @WF_EzChangeByMgr\n" +
            " , [WF_SectionBudgetControl] = @WF_SectionBudgetControl\n" +
            " , [WF_CTDeadLine] = @WF_CTDeadLine\n" +
            " , [WF_MamCntrTitle1] = @WF_MamCntrTitle1\n" +
            " , [WF_MamCntrTitle2] = @WF_MamCntrTitle2\n" +
            " WHERE [BranchCode] = @BranchCode";

        #endregion Command Repository

        #region Filter

        /// <summary>
        /// " AND ..." conditions to follow "WHERE 1 = 1"; the branch codes travel as the
        /// @BranchCodes list parameter (the filter is the parameter source). Empty for a null filter.
        /// </summary>
        internal static string BuildFilterClause(BranchConfigFilter filter, string tableAlias)
        {
            // The alias is pasted into the SQL as given and must be the one the FROM clause
            // declares, which is bc for the commands here.
            var sql = new StringBuilder();
            if (filter != null)
            {
                // Dapper expands "IN @BranchCodes" into a parenthesised list with one parameter
                // per code, which is why no parentheses are written. An empty or null list adds no
                // condition, so it selects every branch rather than none.
                if (filter.BranchCodes.IsCollectionNotNullOrEmpty())
                    sql.Append(" AND " + tableAlias + ".[BranchCode] IN  @BranchCodes");
            }
            // Each condition begins with " AND ", so the result can follow "WHERE 1 = 1" directly,
            // whether it holds one condition or none.
            return sql.ToString();
        }

        #endregion Filter

        #region Parameters

        /// <summary>
        /// Normalizes the free text before it is saved, as the shared branch settings do; the
        /// entity is changed in place.
        /// </summary>
        internal static void AddParameters(NewDalnoroBranchConfig entity)
        {
            // This must run before the entity is handed to CommandUpdateDalnoro, since Dapper
            // reads the property values when the command executes. Only these four text fields are
            // converted; every other column is saved as given. The SMTP password goes through the
            // same character conversion as the display text.
            entity.PersFilePath = entity.PersFilePath.PersianCharsToUnicode();
            entity.SmtpAddress = entity.SmtpAddress.PersianCharsToUnicode();
            entity.SmtpEmailPassword = entity.SmtpEmailPassword.PersianCharsToUnicode();
            entity.EmailSignture = entity.EmailSignture.PersianCharsToUnicode();
        }

        /// <summary>
        /// Counterpart for CommandUpdateWorkflow: of the WF_ settings it saves, only the two titles
        /// are converted.
        /// </summary>
        internal static void AddParameters(NewWorkflowParamFile entity)
        {
            // Run before saving, for the same reason as the branch settings: the converted values
            // are what Dapper binds.
            entity.WF_MamCntrTitle1 = entity.WF_MamCntrTitle1.PersianCharsToUnicode();
            entity.WF_MamCntrTitle2 = entity.WF_MamCntrTitle2.PersianCharsToUnicode();
        }

        #endregion Parameters
    }
}
