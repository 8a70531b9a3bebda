/*
 * Reads and updates per-branch settings stored in the dbo.BranchConfig table, using Dapper over
 * connections from an injected factory. The abstract base holds the SQL text. It has SELECT
 * templates with two format slots, one for extra WHERE conditions and one for ORDER BY. These are
 * built from alias constants that rename the abbreviated K_ columns. It also has UPDATE statements
 * whose @-parameters Dapper fills from the entity's members. The concrete repository fills the
 * templates from the paging data, opens and disposes one connection per call, and returns the
 * results as lists. Update first rewrites some of the entity's text fields through PrepareForSave.
 */
using ServiceShared;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Shared
{
    public abstract class BranchConfigBaseRepository
    {
        /// <summary>
        /// Each repository method opens its own connection from this factory and also takes the
        /// command timeout from it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps sort options to column names for GetSortStatement. Only BranchCode has an entry.
        /// </summary>
        internal static readonly Dictionary<BranchConfigSortEnumeration, string> SortColumns;

        protected BranchConfigBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Fills SortColumns once per type. ColumnBranchCode is a const, so it is already available
        /// here.
        /// </summary>
        static BranchConfigBaseRepository()
        {
            var sortColumns = new Dictionary<BranchConfigSortEnumeration, string>();
            sortColumns.Add(BranchConfigSortEnumeration.BranchCode, ColumnBranchCode);
            SortColumns = sortColumns;
        }

        internal static string BuildSearchCondition(BranchConfigFilter filter, string tableName)
        {
            var builder = new StringBuilder();

            if (filter != null)
            {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.BranchCodes))
                {
                    builder.Append(" AND " + tableName + ".BranchCode IN  @BranchCodes");
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Changes the caller's entity in place, before it is used as the UPDATE parameter object.
        /// It converts the file path, SMTP address, SMTP password and email signature with
        /// PersianCharsToUnicode.
        /// </summary>
        internal static void PrepareForSave(NewSharedBranchConfig entity)
        {
            entity.PersFilePath = entity.PersFilePath.PersianCharsToUnicode();

            entity.SmtpAddress = entity.SmtpAddress.PersianCharsToUnicode();

            entity.SmtpEmailPassword = entity.SmtpEmailPassword.PersianCharsToUnicode();

            entity.EmailSignture = entity.EmailSignture.PersianCharsToUnicode();

            entity.EmailSignture = entity.EmailSignture.PersianCharsToUnicode();
        }

        #region Shared Portion
        /// <summary>
        /// This is a string.Format template. {0} receives the search fragment and {1} receives the
        /// ORDER BY text, so any literal brace added here must be doubled. The aliases give each
        /// result column the name held in the Column constants, and Dapper maps columns to members
        /// by those names. The logo is left out and read by CommandSelectLogo instead.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   " + BranchCodeSelectAlias
            + "\n , " + CnoEqPnoSelectAlias
            + "\n , " + ConvC2PSelectAlias
            + "\n , " + ActiveDirectorySelectAlias
            + "\n , " + ReadClockSelectAlias
            + "\n , " + NumberOfGatesSelectAlias
            + "\n , " + SectionViewSelectAlias
            + "\n , " + NationCodeViewSelectAlias
            + "\n , " + StartDaySelectAlias
            + "\n , " + SmtpAddressSelectAlias
            + "\n , " + SmtpPortSelectAlias
            + "\n , " + SmtpEmailSelectAlias
            + "\n , " + SmtpEmailPasswordSelectAlias
            + "\n , " + EmailSignatureSelectAlias
            + "\n , " + SmtpEnableSslSelectAlias
            + "\n , " + SmtpUseDefaultCredentialSelectAlias
            + "\n , " + PosNeedSelectAlias
            + "\n , " + PersFilePathSelectAlias
            + "\n , " + PasswordChangeDaysSelectAlias
            + "\n \tFROM [dbo].[BranchConfig] AS bc\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        internal const string ColumnBranchCode = "BranchCode";

        /// <summary>
        /// Uses the same two format slots as CommandSelect but returns only the branch code and the
        /// logo column.
        /// </summary>
        protected const string CommandSelectLogo = " SELECT\t\t\n   " + BranchCodeSelectAlias
            + "\n , " + LogoSelectAlias
            + "\n \tFROM [dbo].[BranchConfig] AS bc\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";

        protected const string CommandUpdate = @" UPDATE		[dbo].[BranchConfig]
 SET 
   K_CEP = @Cno_Eq_Pno
 , K_CC2P = @Conv_C2P
 , K_AD = @ActiveDirectory
 , K_RC = @ReadClock
 , K_NoG = @NumberOfGates
 , K_SV = @SectionView
 , K_NCV = @NationCodeView
 , K_SD = @Start_Day
 , K_SM_A = @SmtpAddress
 , K_SM_P = @SmtpPort
 , K_K_E = @SmtpEmail
 , K_K_P = @SmtpEmailPassword
 , K_E_S = @EmailSignture
 , K_SM_SSL = @SmtpEnableSsl
 , K_SM_UDC = @SmtpUseDefaultCredential
 , K_PN = @Pos_Need
 , K_PFP = @PersFilePath
 , PVD = @PasswordChangeDays
 WHERE BranchCode= @BranchCode";

        protected const string CommandUpdateLogo = @" UPDATE		[dbo].[BranchConfig]
 SET 
   K_Logo = @Logo
 WHERE BranchCode= @BranchCode";

        internal const string ColumnCnoEqPno = "Cno_Eq_Pno";

        internal const string ColumnConvC2P = "Conv_C2P";

        internal const string ColumnActiveDirectory = "ActiveDirectory";

        internal const string ColumnReadClock = "ReadClock";

        internal const string ColumnNumberOfGates = "NumberOfGates";

        internal const string ColumnSectionView = "SectionView";

        internal const string ColumnNationCodeView = "NationCodeView";

        internal const string ColumnStartDay = "Start_Day";

        internal const string ColumnSmtpAddress = "SmtpAddress";

        internal const string ColumnSmtpPort = "SmtpPort";

        internal const string ColumnSmtpEmail = "SmtpEmail";

        internal const string ColumnSmtpEmailPassword = "SmtpEmailPassword";

        internal const string ColumnEmailSignature = "EmailSignture";

        internal const string ColumnSmtpEnableSsl = "SmtpEnableSsl";

        internal const string ColumnSmtpUseDefaultCredential = "SmtpUseDefaultCredential";

        internal const string ColumnLogo = "Logo";

        internal const string ColumnPosNeed = "Pos_Need";

        internal const string ColumnPersFilePath = "PersFilePath";

        internal const string ColumnPasswordChangeDays = "PasswordChangeDays";

        #endregion

        /// <summary>
        /// Each alias pairs a stored column with the name it is read back as. Editing an alias
        /// changes which member Dapper fills in Search.
        /// </summary>
        internal const string BranchCodeSelectAlias = ColumnBranchCode + " AS " + ColumnBranchCode;

        internal const string CnoEqPnoSelectAlias = "K_CEP AS " + ColumnCnoEqPno;

        internal const string ConvC2PSelectAlias = "K_CC2P AS " + ColumnConvC2P;

        internal const string ActiveDirectorySelectAlias = "K_AD AS " + ColumnActiveDirectory;

        internal const string ReadClockSelectAlias = "K_RC AS " + ColumnReadClock;

        internal const string NumberOfGatesSelectAlias = "K_NoG AS " + ColumnNumberOfGates;

        internal const string SectionViewSelectAlias = "K_SV AS " + ColumnSectionView;

        internal const string NationCodeViewSelectAlias = "K_NCV AS " + ColumnNationCodeView;

        internal const string StartDaySelectAlias = "K_SD AS " + ColumnStartDay;

        internal const string SmtpAddressSelectAlias = "K_SM_A AS " + ColumnSmtpAddress;

        internal const string SmtpPortSelectAlias = "K_SM_P AS " + ColumnSmtpPort;

        internal const string SmtpEmailSelectAlias = "K_K_E AS " + ColumnSmtpEmail;

        internal const string SmtpEmailPasswordSelectAlias = "K_K_P AS " + ColumnSmtpEmailPassword;

        internal const string EmailSignatureSelectAlias = "K_E_S AS " + ColumnEmailSignature;

        internal const string SmtpEnableSslSelectAlias = "K_SM_SSL AS " + ColumnSmtpEnableSsl;

        internal const string SmtpUseDefaultCredentialSelectAlias = "K_SM_UDC AS " + ColumnSmtpUseDefaultCredential;

        internal const string LogoSelectAlias = "K_Logo AS " + ColumnLogo;

        internal const string PosNeedSelectAlias = "K_PN AS " + ColumnPosNeed;

        internal const string PersFilePathSelectAlias = "K_PFP AS " + ColumnPersFilePath;

        /// <summary>
        /// Unlike the other settings columns, this stored column has no K_ prefix.
        /// </summary>
        internal const string PasswordChangeDaysSelectAlias = "PVD AS " + ColumnPasswordChangeDays;
    }

    public class BranchConfigRepository : BranchConfigBaseRepository, IBranchConfigRepository
    {
        #region Ctor

        public BranchConfigRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion

        #region Update
        /// <summary>
        /// Because PrepareForSave runs first, the caller's entity already holds the converted
        /// strings once this method returns.
        /// </summary>
        public void Update(NewSharedBranchConfig entity)
        {
            PrepareForSave(entity);

            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Unlike Update, this does not call PrepareForSave; the logo value is passed to the
        /// statement as given.
        /// </summary>
        public void UpdateLogo(NewBranchLogo entity)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdateLogo, entity, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        #endregion

        #region Search
        public List<NewSharedBranchConfig> Search(PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo)
        {
            string strWhere;
            string orderBy;
            List<NewSharedBranchConfig> returnValue;
            if (searchInfo != null)
            {
                strWhere = BuildSearchCondition(searchInfo.Filter, "bc");
                // SortColumns limits the columns that can be named in ORDER BY to the entries in
                // that dictionary.
                orderBy = searchInfo.GetSortStatement(SortColumns, "");

                using (IDbConnection connection = _connectionFactory.GetConnection())
                {
                    // For example, a filter with two branch codes and no sort choice gives "...
                    // WHERE 1 = 1 AND bc.BranchCode IN @BranchCodes". Dapper then expands
                    // @BranchCodes into one parameter per code.
                    string sqlCommand = string.Format(CommandSelect, strWhere, orderBy);

                    IEnumerable<NewSharedBranchConfig> entities = connection.Query<NewSharedBranchConfig>(sqlCommand, searchInfo.Filter,
                        commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                    // The rows are read into a list while the connection is still open, because
                    // the connection is disposed when the using block ends.
                    returnValue = entities.ToList();
                }
            }
            else
            {
                using (IDbConnection connection = _connectionFactory.GetConnection())
                {
                    // No filter is passed in this branch, so the template must not contain any
                    // @-parameter when both slots are empty.
                    string sqlCommand = string.Format(CommandSelect, string.Empty, string.Empty);

                    IEnumerable<NewSharedBranchConfig> entities = connection.Query<NewSharedBranchConfig>(sqlCommand,
                        commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                    returnValue = entities.ToList();
                }
            }

            return returnValue;
        }
        #endregion

        #region GetLogo
        /// <summary>
        /// Works the same way as Search, but uses CommandSelectLogo and maps the rows to
        /// NewBranchLogo. The null and non-null cases behave the same as in Search.
        /// </summary>
        public List<NewBranchLogo> GetLogo(PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo)
        {
            string strWhere;
            string orderBy;
            List<NewBranchLogo> returnValue;
            if (searchInfo != null)
            {
                strWhere = BuildSearchCondition(searchInfo.Filter, "bc");
                orderBy = searchInfo.GetSortStatement(SortColumns, "");

                using (IDbConnection connection = _connectionFactory.GetConnection())
                {
                    string sqlCommand = string.Format(CommandSelectLogo, strWhere, orderBy);

                    IEnumerable<NewBranchLogo> entities = connection.Query<NewBranchLogo>(sqlCommand, searchInfo.Filter,
                        commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                    // The list is built inside the using block so that all rows are read before
                    // the connection closes.
                    returnValue = entities.ToList();
                }
            }
            else
            {
                using (IDbConnection connection = _connectionFactory.GetConnection())
                {
                    string sqlCommand = string.Format(CommandSelectLogo, string.Empty, string.Empty);

                    IEnumerable<NewBranchLogo> entities = connection.Query<NewBranchLogo>(sqlCommand,
                        commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());

                    returnValue = entities.ToList();
                }
            }

            return returnValue;
        }
        #endregion
    }
}
