/*
 * Reads and writes configuration rows in the BranchConfig and DalnoroConfig tables through Dapper,
 * using the SqlConnection handed to the base class. All SQL text is assembled at compile time from
 * the constants below. Each selected column is renamed to a DTO property name so Dapper can map
 * results by name. The branch searches insert a WHERE clause, built from a list of branch codes,
 * into the {0} slot of a template. The updates pass the DTO itself as Dapper's parameter object,
 * so @Logo and @HoldingLogoBytes bind from its properties.
 */
namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{
    using Dapper;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Shared.Dto;
    using System.Collections.Generic;
    using System.Data;
    using System;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Each method runs exactly one text command on the Connection supplied through the base
    /// constructor.
    /// </summary>
    public class SharedParamFileBusinessObject : SharedBaseBusinessObject
    {
        #region Fields
        /// <summary>
        /// Bracketed column names in BranchConfig and DalnoroConfig.
        /// </summary>
        private const string branchCode = "[BranchCode]";
        private const string kCEP = "[K_CEP]";
        private const string kCC2P = "[K_CC2P]";
        private const string kAD = "[K_AD]";
        private const string kSV = "[K_SV]";
        private const string kNCV = "[K_NCV]";
        private const string kSD = "[K_SD]";
        private const string kMPMA = "[K_M_P_M_A]";
        private const string kCY = "[K_CY]";
        private const string kFY = "[K_FY]";
        private const string kEPMA = "[K_EPMA]";
        private const string kPN = "[K_PN]";
        private const string pVD = "[PVD]";
        private const string kPFP = "[K_PFP]";
        private const string kLogo = "[K_Logo]";
        private const string holdingLogo = "[HoldingLogo]";

        private const string gSSCP = "G_SSCP";

        /// <summary>
        /// Dapper matches result columns to DTO properties by name. Renaming one of these aliases
        /// therefore requires a matching property on SharedBranchConfig, BranchLogo, HoldingLogo or
        /// SharedShortMessageConfig, or the value silently stays at its default.
        /// </summary>
        private const string prmBranchCode = "BranchCode";
        private const string prmCno_Eq_Pno = "Cno_Eq_Pno";
        private const string prmConv_C2P = "Conv_C2P";
        private const string prmActiveDirectory = "ActiveDirectory";
        private const string prmSectionView = "SectionView";
        private const string prmNationCodeView = "NationCodeView";
        private const string prmStart_Day = "Start_Day";
        private const string prmManagerPrevMonthAccess = "ManagerPrevMonthAccess";
        private const string prmCurrentYear = "CurrentYear";
        private const string prmFinancialYear = "FinancialYear";
        private const string prmEmpPrevMonthAccess = "EmpPrevMonthAccess";
        private const string prmPos_Need = "Pos_Need";
        private const string prmPasswordChangeDays = "PasswordChangeDays";
        private const string prmPersFilePath = "PersFilePath";
        private const string prmLogo = "Logo";
        private const string prmHoldingLogoBytes = "HoldingLogoBytes";

        private const string prmShortMessageClientPassword = "ShortMessageClientPassword";


        /// <summary>
        /// These alias strings repeat the bracketed column text literally instead of reusing the
        /// constants above. A column rename must be made in both places.
        /// </summary>
        private const string branchCodeAlias = "[BranchCode] AS " + prmBranchCode;
        private const string kCEPAlias = "[K_CEP] AS " + prmCno_Eq_Pno;
        private const string kCC2PAlias = "[K_CC2P] AS " + prmConv_C2P;
        private const string kADAlias = "[K_AD] AS " + prmActiveDirectory;
        private const string kSVAlias = "[K_SV] AS " + prmSectionView;
        private const string kNCVAlias = "[K_NCV] AS " + prmNationCodeView;
        private const string kSDAlias = "[K_SD] AS " + prmStart_Day;
        private const string kMPMAAlias = "[K_M_P_M_A] AS " + prmManagerPrevMonthAccess;
        private const string kCYAlias = "[K_CY] AS " + prmCurrentYear;
        private const string kFYAlias = "[K_FY] AS " + prmFinancialYear;
        private const string kEPMAAlias = "[K_EPMA] AS " + prmEmpPrevMonthAccess;
        private const string kPNAlias = "[K_PN] AS " + prmPos_Need;
        private const string pVDAlias = "[PVD] AS " + prmPasswordChangeDays;
        private const string kPFPAlias = "[K_PFP] AS " + prmPersFilePath;
        private const string kLogoAlias = "[K_Logo] AS " + prmLogo;
        private const string holdingLogoAlias = "[HoldingLogo] AS " + prmHoldingLogoBytes;

        private const string gSSCPAlias = "G_SSCP AS " + prmShortMessageClientPassword;

        private const string branchConfigTable = "BranchConfig";
        private const string bc = "bc";
        private const string branchConfigTableAnAlias = "BranchConfig AS bc";

        private const string dalnoroConfigTable = "DalnoroConfig";
        private const string kc = "kc";
        private const string dalnoroConfigTableAnAlias = "DalnoroConfig AS kc";

        /// <summary>
        /// The tabs and newlines only lay out the SQL text. The result is equivalent to "SELECT
        /// [BranchCode] AS BranchCode, [K_Logo] AS Logo FROM BranchConfig".
        /// </summary>
        private const string branchLogoQuery = " SELECT\t\t\n " +
            branchCode + " AS " + prmBranchCode +
            "\n " + ", " + kLogoAlias +

            "\n\tFROM " + branchConfigTable;

        /// <summary>
        /// The text goes through string.Format, so {0} is its only format item. Any literal brace
        /// added here would have to be doubled.
        /// </summary>
        private const string branchLogoQueryWhere = " SELECT\t\t\n " +
            branchCode + " AS " + prmBranchCode +
            "\n " + ", " + kLogoAlias +

            "\n\tFROM " + branchConfigTable + "\n  {0}\t\t\t\t";

        private const string updateBranchLogoQuery = "UPDATE " + branchConfigTable +

        "\n SET " + kLogo + " = @Logo" +

        "\n WHERE " + branchCode + " = {1}";



        private const string holdingLogoQuery = " SELECT\t\t\n " +
            holdingLogo + " AS " + prmHoldingLogoBytes +

            "\n\tFROM " + dalnoroConfigTable;

        /// <summary>
        /// This UPDATE has no WHERE clause, so it writes HoldingLogo on every row of DalnoroConfig.
        /// </summary>
        private const string updateHoldingLogoQuery = "UPDATE " + dalnoroConfigTable +

            "\n SET " + holdingLogo + " = @" + prmHoldingLogoBytes;

        private const string shortMessageClientPasswordQuery = " SELECT\t\t\n " + gSSCPAlias +

            "\n\tFROM " + dalnoroConfigTable;


        private const string sharedBranchConfigQuery = " SELECT\t\t\n " +
            branchCode + " AS " + prmBranchCode +
            "\n " + ", " + kCEPAlias +
            "\n " + ", " + kCC2PAlias +
            "\n " + ", " + kADAlias +
            "\n " + ", " + kSVAlias +
            "\n " + ", " + kNCVAlias +
            "\n " + ", " + kSDAlias +
            "\n " + ", " + kMPMAAlias +
            "\n " + ", " + kCYAlias +
            "\n " + ", " + kFYAlias +
            "\n " + ", " + kEPMAAlias +
            "\n " + ", " + kPNAlias +
            "\n " + ", " + pVDAlias +
            "\n " + ", " + kPFPAlias +

            "\n\tFROM " + branchConfigTable;

        /// <summary>
        /// Same column list as sharedBranchConfigQuery, but with a {0} slot after FROM that
        /// receives the text from SearchSharedBaseSqlQuery.
        /// </summary>
        private const string sharedBranchConfigQueryWhere = " SELECT\t\t\n " +
            branchCode + " AS " + prmBranchCode +
            "\n " + ", " + kCEPAlias +
            "\n " + ", " + kCC2PAlias +
            "\n " + ", " + kADAlias +
            "\n " + ", " + kSVAlias +
            "\n " + ", " + kNCVAlias +
            "\n " + ", " + kSDAlias +
            "\n " + ", " + kMPMAAlias +
            "\n " + ", " + kCYAlias +
            "\n " + ", " + kFYAlias +
            "\n " + ", " + kEPMAAlias +
            "\n " + ", " + kPNAlias +
            "\n " + ", " + pVDAlias +
            "\n " + ", " + kPFPAlias +


            "\n\tFROM " + branchConfigTable + "\n  {0}\t\t\t\t";
        #endregion

        #region Ctor
        public SharedParamFileBusinessObject(SqlConnection connection) : base(connection)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the first row's password only. Returns null when DalnoroConfig has no rows.
        /// </summary>
        public SharedShortMessageConfig GetShortMessageConfig()
        {
            return Connection.QueryFirstOrDefault<SharedShortMessageConfig>
                        (shortMessageClientPasswordQuery, commandType: CommandType.Text);
        }

        public List<SharedBranchConfig> SearchBranchConfig(List<int> branchCodes)
        {
            // For example, branchCodes [3, 7] gives " WHERE 1 = 1  AND BranchCode IN ( 3, 7 )". A
            // null or empty list gives only " WHERE 1 = 1 ", so every branch row is returned.
            var whereSql = SearchSharedBaseSqlQuery(branchCodes);

            var query = string.Format(sharedBranchConfigQueryWhere, new object[] { whereSql });

            // ToList materialises the mapped rows. No match yields an empty list, not null.
            return Connection.Query<SharedBranchConfig>
                        (query, commandType: CommandType.Text).ToList();
        }

        public List<BranchLogo> SearchBranchLogo(List<int> branchCodes)
        {
            var whereSql = SearchSharedBaseSqlQuery(branchCodes);

            var query = string.Format(branchLogoQueryWhere, new object[] { whereSql });

            return Connection.Query<BranchLogo>
                        (query, commandType: CommandType.Text).ToList();
        }

        public void UpdateBranchLogo(BranchLogo entity)
        {
            // Both format arguments are the branch code, and the template reads only index 1. A
            // BranchCode of 5 produces "WHERE [BranchCode] = 5".
            string query = string.Format(updateBranchLogoQuery, entity.BranchCode, entity.BranchCode);

            // The entity is the parameter object, so its Logo property supplies @Logo. The
            // returned value is the affected row count.
            int result = Connection.Execute(query, entity, commandType: CommandType.Text);
        }

        /// <summary>
        /// Returns null when DalnoroConfig has no rows. Only the first row is read.
        /// </summary>
        public HoldingLogo SearchHoldingLogo()
        {
            // The alias makes the HoldingLogo column land in the HoldingLogoBytes property.
            return Connection.QueryFirstOrDefault<HoldingLogo>
                                            (holdingLogoQuery, commandType: CommandType.Text);
        }

        public void UpdateHoldingLogo(HoldingLogo entity)
        {
            // The template has no format items, so Format returns it unchanged. The bytes reach
            // SQL only through the @HoldingLogoBytes parameter taken from the entity.
            string query = string.Format(updateHoldingLogoQuery, entity.HoldingLogoBytes);

            // The entity's HoldingLogoBytes property is bound to @HoldingLogoBytes. Because the
            // statement has no filter, every DalnoroConfig row receives the same bytes.
            int result = Connection.Execute(query, entity, commandType: CommandType.Text);
        }

        #region Base

        /// <summary>
        /// Builds the WHERE text spliced into the {0} slot of the branch templates. The codes are
        /// written as integer literals separated by ", ".
        /// </summary>
        private static string SearchSharedBaseSqlQuery(List<int> branchCodes)
        {
            StringBuilder sb = new StringBuilder();

            // "1 = 1" is always true, so the optional filter can always begin with AND, whether or
            // not it is added.
            var SearchSharedBaseSql = sb.Append(" WHERE 1 = 1 ");

            // The IN list is added only when the collection has items. An empty IN () would be
            // invalid SQL, so skipping it returns all rows instead.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(branchCodes))
                SearchSharedBaseSql
                    .Append(" AND BranchCode IN ( " + String.Join(", ", branchCodes.Select(p => p.ToString())) + " )");

            // Append returns the same builder instance, so sb already holds everything appended
            // through SearchSharedBaseSql.
            return sb.ToString();
        }

        #endregion        
        #endregion
    }
}
