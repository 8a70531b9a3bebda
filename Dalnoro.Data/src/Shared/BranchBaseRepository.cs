/*
 * Holds the T-SQL text for the [dbo].[Branches] table, plus the helpers that deriving repositories
 * use to fill and run it. It has a select and a summary select, each with a ROW_NUMBER paging
 * form, along with count, insert, update and delete statements. The select and count texts are
 * composite format strings: a caller builds the WHERE fragment with BuildSearchCondition, gets
 * sort text through SortColumnMap, and substitutes both with String.Format. The connection factory
 * given to the constructor is kept for subclasses to open connections. AddInsertParameters
 * rewrites a NewBranch's text fields in place before it is bound for insert.
 */
namespace Dalnoro.Data.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    
    using Dalnoro.ServiceShared.Dto.Shared;
    using Dalnoro.SharedConcepts.FilterDefinition;

    using Holders;

    public abstract class BranchBaseRepository
    {
        /// <summary>
        /// Kept for derived repositories, which open their own connections from it; the constructor
        /// stores it as given, without a null check.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected BranchBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region SortingDictionary
        /// <summary>
        /// Maps each sort option to its bracketed column name for ORDER BY text; only BranchCode
        /// and Title have entries.
        /// </summary>
        internal static readonly Dictionary<BranchSortEnumeration, string> SortColumnMap;

        /// <summary>
        /// Runs once before the class is first used, and assigns the map only after both entries
        /// are added.
        /// </summary>
        static BranchBaseRepository()
        {
            Dictionary<BranchSortEnumeration, string> temp_SortDictionary = new Dictionary<BranchSortEnumeration, string>();
            temp_SortDictionary.Add(BranchSortEnumeration.BranchCode, "[BranchCode]");
            temp_SortDictionary.Add(BranchSortEnumeration.Title, "[Title]");

            SortColumnMap = temp_SortDictionary;
        }
        #endregion

        internal const string BranchCodeColumn = "BranchCode";
        internal const string TitleColumn = "Title";
        internal const string AddressColumn = "Address";
        internal const string EmailColumn = "Email";
        internal const string TelColumn = "Tel";
        internal const string FaxColumn = "Fax";
        internal const string MobileColumn = "Mobile";
        internal const string ManagerEmpNoColumn = "ManagerEmp_No";
        internal const string IsHeadOfficeColumn = "IsHeadOffice";


        /// <summary>
        /// Each fragment selects one column under its own name, matching the column lists in the
        /// commands below.
        /// </summary>
        internal const string BranchCodeSelect = "[BranchCode] AS BranchCode";
        internal const string TitleSelect = "[Title] AS Title";
        internal const string AddressSelect = "[Address] AS Address";
        internal const string EmailSelect = "[Email] AS Email";
        internal const string TelSelect = "[Tel] AS Tel";
        internal const string FaxSelect = "[Fax] AS Fax";
        internal const string MobileSelect = "[Mobile] AS Mobile";
        internal const string ManagerEmpNoSelect = "[ManagerEmp_No] AS ManagerEmp_No";
        internal const string IsHeadOfficeSelect = "[IsHeadOffice] AS IsHeadOffice";

        #region SQL String
        /// <summary>
        /// Slot {0} takes the search fragment and slot {1} the ORDER BY text. WHERE 1 = 1 lets
        /// every condition start with AND. The -- markers after the slots are SQL comments that run
        /// to the line break.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n " +
            "  [BranchCode] AS BranchCode\n , [Title] AS Title\n , [Address] AS Address\n , [Email] AS Email\n , [Tel] AS Tel\n , [Fax] AS Fax\n , [Mobile] AS Mobile\n , [ManagerEmp_No] AS ManagerEmp_No\n , [IsHeadOffice] AS IsHeadOffice\n" +
            "\tFROM [dbo].[Branches] AS b\n " + 
            "\tWHERE  1 = 1\t\t\t\n " +
            "\t{0}\t-- Search\t\t\t\n " +
            " {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Slot {0} is the search fragment, and slot {1} is the ordering placed inside ROW_NUMBER()
        /// OVER (...). Slot {2} follows the derived table tmp, whose RowNumber column it can refer
        /// to for paging.
        /// </summary>
        protected const string CommandSelectWithPaging = " SELECT \t\t\n " +
            "  tmp.[BranchCode] AS BranchCode\n , tmp.[Title] AS Title\n , tmp.[Address] AS Address\n , tmp.[Email] AS Email\n , tmp.[Tel] AS Tel\n , tmp.[Fax] AS Fax\n , tmp.[Mobile] AS Mobile\n , tmp.[ManagerEmp_No] AS ManagerEmp_No\n , tmp.[IsHeadOffice] AS IsHeadOffice\n " +
            " FROM\t\t\t\n " +
            "\t\t(\t\t\t\n " +
            "\t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  "
            + "\n ,[BranchCode] AS BranchCode"
            + "\n ,[Title] AS Title"
            + "\n ,[Address] AS Address"
            + "\n ,[Email] AS Email"
            + "\n ,[Tel] AS Tel"
            + "\n ,[Fax] AS Fax"
            + "\n ,[Mobile] AS Mobile"
            + "\n ,[ManagerEmp_No] AS ManagerEmp_No"
            + "\n ,[IsHeadOffice] AS IsHeadOffice\n " +
            "\t\t\tFROM [dbo].[Branches] AS b\n " +
            "\t\t\tWHERE  1 = 1\t\t\t\n " +
            "\t\t\t{0}\t-- Search\t\t\t\n " +
            "\t\t) tmp\t\t\t\t\t\t\n " +
            " {2}\t-- Paging\t\t\t\t\t";
        /// <summary>
        /// Same slots as CommandSelect, but only BranchCode, Title and IsHeadOffice are returned.
        /// </summary>
        protected const string CommandSelectSummary = " SELECT\t\t\n " +
            "  [BranchCode] AS BranchCode\n , [Title] AS Title\n , [IsHeadOffice] AS IsHeadOffice" +
            "\n" +
            "\tFROM [dbo].[Branches] AS b\n " +
            "\tWHERE  1 = 1\t\t\t\n " +
            "\t{0}\t-- Search\t\t\t\n " +
            " {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Returns the summary columns and uses the same slot order as CommandSelectWithPaging.
        /// </summary>
        protected const string CommandSelectSummaryWithPaging = " SELECT \t\t\n " +
                    "  tmp.[BranchCode] AS BranchCode\n , tmp.[Title] AS Title\n , tmp.[IsHeadOffice] AS IsHeadOffice" +
            "\n " +
            " FROM\t\t\t\n " +
            "\t\t(\t\t\t\n " +
            "\t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  "
            + "\n ,[BranchCode] AS BranchCode"
            + "\n ,[Title] AS Title"
            + "\n ,[IsHeadOffice] AS IsHeadOffice\n " +
            "\t\t\tFROM [dbo].[Branches] AS b\n " +
            "\t\t\tWHERE  1 = 1\t\t\t\n " +
            "\t\t\t{0}\t-- Search\t\t\t\n " +
            "\t\t) tmp\t\t\t\t\t\t\n " +
            " {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// Only the search slot {0} is present; a count needs no ordering.
        /// </summary>
        internal const string CommandCount = " SELECT\t\t COUNT(1) " +
            "\n" +
            "\tFROM [dbo].[Branches] AS b\n " +
            "\tWHERE  1 = 1\t\t\t\n " +
            "\t{0}\t-- Search\t\t\t";
        
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[Branches]"
            + "\n ("
            + "\n   [BranchCode]\n , [Title]\n , [Address]\n , [Email]\n , [Tel]\n , [Fax]\n , [Mobile]\n , [ManagerEmp_No]\n , [IsHeadOffice]" +
            "\n )\n VALUES\n " + 
            "(\n   @BranchCode\n , @Title\n , @Address\n , @Email\n , @Tel\n , @Fax\n , @Mobile\n , @ManagerEmp_No\n , @IsHeadOffice" +
            "\n )";

        /// <summary>
        /// BranchCode appears only in the WHERE, so it identifies the row and is never changed; all
        /// eight other columns are overwritten from the parameters.
        /// </summary>
        protected const string CommandUpdate = " UPDATE\t\t[dbo].[Branches]\n SET \n   " +
            "[Title] = @Title\n  ,[Address] = @Address\n  ,[Email] = @Email\n  ,[Tel] = @Tel\n  ,[Fax] = @Fax\n  ,[Mobile] = @Mobile\n  ,[ManagerEmp_No] = @ManagerEmp_No\n  ,[IsHeadOffice] = @IsHeadOffice" +
            "\n WHERE [BranchCode] = @BranchCode";

        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[Branches]\n WHERE [BranchCode] = @BranchCode";
        #endregion
        
        #region search
        internal static string BuildSearchCondition(BranchFilter searchParameter, string tableName)
        {
            var result = new StringBuilder("");


            if (searchParameter != null)
            {
                // The filter is changed in place, so the caller's object carries the converted
                // title, and later the % wrapping, into the value bound as @Title.
                searchParameter.Title = searchParameter.Title.PersianCharsToUnicode();

                // Each @ name used below is the filter's own property name.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(searchParameter.BranchCodes))
                {
                    result.Append(" AND " + tableName + ".[BranchCode] IN  @BranchCodes");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(searchParameter.ManagerEmpoyeeNumbers))
                {
                    result.Append(" AND " + tableName + ".[ManagerEmp_No] IN  @ManagerEmpoyeeNumbers");
                }
                if (searchParameter.IsHeadOffice.HasValue)
                {
                    result.Append(" AND " + tableName + ".[IsHeadOffice] = @IsHeadOffice");
                }
                // Checked after conversion; an empty or whitespace title adds no condition.
                if (!string.IsNullOrWhiteSpace(searchParameter.Title))
                {
                    // Turns abc into %abc% for a contains match. A second call on the same object
                    // would give %%abc%%, so build the condition once per filter.
                    searchParameter.Title = "%" + searchParameter.Title + "%";
                    result.Append(" AND " + tableName + ".[Title] LIKE  @Title");
                }
                
            }

            return result.ToString();
        }
        #endregion
        
        #region InputValidation
        /// <summary>
        /// Rewrites Title, Address, Email, Tel and Fax of newBranch in place through
        /// PersianCharsToUnicode, and leaves its other properties as given. Call it before the
        /// object is bound so that the converted values are the ones sent.
        /// </summary>
        internal static void AddInsertParameters(NewBranch newBranch)
        {
            newBranch.Title = newBranch.Title.PersianCharsToUnicode();
            newBranch.Address = newBranch.Address.PersianCharsToUnicode();
            newBranch.Email = newBranch.Email.PersianCharsToUnicode();
            newBranch.Tel = newBranch.Tel.PersianCharsToUnicode();
            newBranch.Fax = newBranch.Fax.PersianCharsToUnicode();
        }
        #endregion
    }
}
