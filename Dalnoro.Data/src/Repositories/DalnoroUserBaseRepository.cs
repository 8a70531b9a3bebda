/*
 * Holds SQL templates that read [dbo].[Users] rows joined to their employee and that employee's
 * section, in id-only, full, summary, paged and count forms. Derived classes fill the placeholders
 * with string.Format. Every search placeholder follows "WHERE 1 = 1", so each condition must begin
 * with AND. Both joins are LEFT OUTER, so a user with no employee row still comes back, with null
 * employee and section columns.
 */
using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// The SQL of the Dalnoro user screens: every column of [dbo].[Users] (u, the EF mapping's
    /// columns) with the user's employee (e) and that employee's section (s), as NewDalnoroUser and
    /// NewDalnoroUserSummary read them. Filter and sort are the Users ones
    /// (UserBaseRepository.BuildSearchCondition and SortColumnMap).
    /// </summary>
    public abstract class DalnoroUserBaseRepository
    {
        /// <summary>
        /// Set once by the constructor and shared with derived classes, which open their
        /// connections through it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected DalnoroUserBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Column list for the summary reads. FullColumns begins with it, so every summary column
        /// also appears in the full select.
        /// </summary>
        private const string SummaryColumns =
            "\n   u.[UserId] AS UserId\n , u.[Username] AS Username\n , e.[Name] AS Name\n , e.[Family] AS Family" +
            "\n , u.[Emp_No] AS Emp_No\n , e.[Pers_No] AS Pers_No\n , e.[Sec_No] AS Sec_No\n , u.[IsActive] AS IsActive" +
            "\n , u.[BranchCode] AS BranchCode\n , u.[AccessDomain] AS AccessDomain\n , u.[AccessLevel] AS AccessLevel" +
            "\n , u.[AccessTime] AS AccessTime\n , u.[WF_AccessDomain] AS WF_AccessDomain\n , s.[Title] AS SectionTitle";

        /// <summary>
        /// NameFamily and FamilyName join the two name parts with a space. Under SQL Server's
        /// default CONCAT_NULL_YIELDS_NULL setting, a null part makes the whole value null, as
        /// happens for a user with no employee.
        /// </summary>
        private const string FullColumns = SummaryColumns +
            "\n , u.[Password] AS Password\n , u.[UserAccessGroupId] AS UserAccessGroupId\n , u.[ParentUserId] AS ParentUserId" +
            "\n , u.[ShiftStartTolerance] AS ShiftStartTolerance\n , u.[ShiftEndTolerance] AS ShiftEndTolerance" +
            "\n , u.[FreeStartTime] AS FreeStartTime\n , u.[FreeEndTime] AS FreeEndTime\n , u.[NofFL] AS NofFL\n , u.[NofSL] AS NofSL" +
            "\n , u.[ExpireDate] AS ExpireDate\n , u.[ActiveDirectoryUsername] AS ActiveDirectoryUsername" +
            "\n , u.[PastDataAccessMounth] AS PastDataAccessMounth\n , u.[ApplicationId] AS ApplicationId" +
            "\n , u.[UserAccessSetting] AS UserAccessSetting\n , u.[PasswordChangeDate] AS PasswordChangeDate" +
            "\n , u.[CreationDate] AS CreationDate\n , e.[Name] + ' ' + e.[Family] AS NameFamily\n , e.[Family] + ' ' + e.[Name] AS FamilyName" +
            "\n , e.[IsCut] AS IsCut\n , e.[Sys_Active] AS Sys_Active\n , e.[Emp_Date] AS Emp_Date\n , e.[End_Date] AS End_Date" +
            "\n , e.[NationalId] AS NationalId";

        private const string FromUsers =
            "\n FROM [dbo].[Users] AS u" +
            "\n LEFT OUTER JOIN [dbo].[Employee] AS e ON u.[Emp_No] = e.[Emp_No]" +
            "\n LEFT OUTER JOIN [dbo].[Sections] AS s ON e.[Sec_No] = s.[Sec_No]" +
            "\n WHERE 1 = 1";

        /// <summary>
        /// Tail shared by the three paged commands. It places the search conditions, closes the
        /// inner query opened before ROW_NUMBER, and applies the {2} condition to tmp outside it,
        /// so row numbers count only the filtered rows.
        /// </summary>
        private const string Paged = "\n {0}\t-- Search\n ) tmp\n {2}\t-- Paging";

        /// <summary>{0} the search conditions, {1} the ORDER BY clause (each select).</summary>
        protected const string CommandSelectUserId = " SELECT u.[UserId]" + FromUsers + "\n {0}\t-- Search\n {1}\t-- Order By";
        protected const string CommandSelect = " SELECT" + FullColumns + FromUsers + "\n {0}\t-- Search\n {1}\t-- Order By";
        protected const string CommandSelectSummary = " SELECT" + SummaryColumns + FromUsers + "\n {0}\t-- Search\n {1}\t-- Order By";

        /// <summary>{0} the search conditions, {1} the ORDER BY of ROW_NUMBER, {2} the page bounds on tmp.</summary>
        protected const string CommandSelectUserIdWithPaging =
            " SELECT tmp.[UserId]\n FROM\n (\n SELECT ROW_NUMBER() OVER ({1}) AS  RowNumber  , u.[UserId]" + FromUsers + Paged;
        /// <summary>
        /// {1} sits inside ROW_NUMBER() OVER, which SQL Server only accepts with an ORDER BY, so it
        /// must be a whole ORDER BY clause even when the caller asks for no particular sort.
        /// </summary>
        protected const string CommandSelectWithPaging =
            " SELECT tmp.*\n FROM\n (\n SELECT ROW_NUMBER() OVER ({1}) AS  RowNumber  ," + FullColumns + FromUsers + Paged;
        protected const string CommandSelectSummaryWithPaging =
            " SELECT tmp.*\n FROM\n (\n SELECT ROW_NUMBER() OVER ({1}) AS  RowNumber  ," + SummaryColumns + FromUsers + Paged;

        /// <summary>{0} the search conditions.</summary>
        protected const string CommandSelectCount = " SELECT COUNT(1)" + FromUsers + "\n {0}\t-- Search";
    }
}
