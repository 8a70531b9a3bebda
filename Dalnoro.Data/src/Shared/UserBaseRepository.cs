namespace Dalnoro.Data.Shared
{
    using System.Collections.Generic;
    using System.Text;
    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.FilterDefinition;
    using Dalnoro.SharedConcepts.GeneralDefinitions;

    /// <summary>
    /// SQL, sort map and filter of the Users table (columns from the EF mapping), joined to the
    /// user's employee (e) and that employee's section (s) for the NewUser columns they hold.
    /// </summary>
    public abstract class UserBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        protected UserBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Values are SQL expressions on the aliases u, e and s, so they work only in commands that
        /// use those aliases. With Name 'A' and Family 'B', NameFamily sorts on 'A B' and
        /// FamilyName on 'B A'.
        /// </summary>
        internal static readonly Dictionary<NewUserSortEnumeration, string> SortColumnMap =
            new Dictionary<NewUserSortEnumeration, string>
            {
                { NewUserSortEnumeration.UserId, "u.[UserId]" },
                { NewUserSortEnumeration.Username, "u.[Username]" },
                { NewUserSortEnumeration.Emp_No, "u.[Emp_No]" },
                { NewUserSortEnumeration.IsActive, "u.[IsActive]" },
                { NewUserSortEnumeration.BranchCode, "u.[BranchCode]" },
                { NewUserSortEnumeration.ParentUserId, "u.[ParentUserId]" },
                { NewUserSortEnumeration.AccessDomain, "u.[AccessDomain]" },
                { NewUserSortEnumeration.AccessLevel, "u.[AccessLevel]" },
                { NewUserSortEnumeration.AccessTime, "u.[AccessTime]" },
                { NewUserSortEnumeration.ActiveDirectoryUsername, "u.[ActiveDirectoryUsername]" },
                { NewUserSortEnumeration.WorkflowAccessDomain, "u.[WF_AccessDomain]" },
                { NewUserSortEnumeration.ApplicationId, "u.[ApplicationId]" },
                { NewUserSortEnumeration.UserAccessSetting, "u.[UserAccessSetting]" },
                { NewUserSortEnumeration.Name, "e.[Name]" },
                { NewUserSortEnumeration.Family, "e.[Family]" },
                { NewUserSortEnumeration.NameFamily, "e.[Name] + ' ' + e.[Family]" },
                { NewUserSortEnumeration.FamilyName, "e.[Family] + ' ' + e.[Name]" },
                { NewUserSortEnumeration.SectionNumber, "e.[Sec_No]" },
                { NewUserSortEnumeration.IsCut, "e.[IsCut]" },
                { NewUserSortEnumeration.SectionTitle, "s.[Title]" }
            };

        /// <summary>
        /// Column list shared by the plain and paged selects. NameFamily and FamilyName use the
        /// same expressions as SortColumnMap, so sorting follows the shown text. Under the default
        /// NULL concatenation, a user with no employee row gets NULL in every e and s column,
        /// including both joined names.
        /// </summary>
        private const string SelectColumns =
            "\n   u.[UserId] AS UserId\n , u.[Username] AS Username\n , u.[Password] AS Password\n , u.[Emp_No] AS Emp_No" +
            "\n , u.[IsActive] AS IsActive\n , u.[BranchCode] AS BranchCode\n , u.[ParentUserId] AS ParentUserId" +
            "\n , u.[ExpireDate] AS ExpireDate\n , u.[ActiveDirectoryUsername] AS ActiveDirectoryUsername" +
            "\n , u.[ApplicationId] AS ApplicationId\n , u.[UserAccessSetting] AS UserAccessSetting" +
            "\n , u.[PasswordChangeDate] AS PasswordChangeDate\n , u.[CreationDate] AS CreationDate" +
            "\n , u.[UserAccessGroupId] AS UserAccessGroupId\n , e.[Pers_No] AS Pers_No\n , e.[Name] AS Name\n , e.[Family] AS Family" +
            "\n , e.[Name] + ' ' + e.[Family] AS NameFamily\n , e.[Family] + ' ' + e.[Name] AS FamilyName" +
            "\n , e.[Sec_No] AS Sec_No\n , s.[Title] AS SectionTitle\n , e.[IsCut] AS IsCut\n , e.[Sys_Active] AS Sys_Active" +
            "\n , e.[NationalId] AS NationalId\n , e.[Emp_Date] AS Emp_Date\n , e.[End_Date] AS End_Date";

        /// <summary>
        /// The LEFT joins keep users that have no employee or section row. WHERE 1 = 1 lets every
        /// filter start with AND. The aliases here must match those passed to BuildSearchCondition.
        /// </summary>
        private const string FromUsers =
            "\n FROM [dbo].[Users] AS u" +
            "\n LEFT OUTER JOIN [dbo].[Employee] AS e ON u.[Emp_No] = e.[Emp_No]" +
            "\n LEFT OUTER JOIN [dbo].[Sections] AS s ON e.[Sec_No] = s.[Sec_No]" +
            "\n WHERE 1 = 1";

        /// <summary>{0} the search conditions, {1} the ORDER BY clause.</summary>
        protected const string CommandSelect = " SELECT" + SelectColumns + FromUsers + "\n {0}\t-- Search\n {1}\t-- Order By";

        /// <summary>{0} the search conditions, {1} the ORDER BY of ROW_NUMBER, {2} the page bounds on tmp.</summary>
        protected const string CommandSelectWithPaging =
            " SELECT tmp.*\n FROM\n (\n SELECT ROW_NUMBER() OVER ({1}) AS  RowNumber  ," + SelectColumns + FromUsers +
            "\n {0}\t-- Search\n ) tmp\n {2}\t-- Paging";

        /// <summary>{0} the search conditions.</summary>
        protected const string CommandSelectCount = " SELECT COUNT(1)" + FromUsers + "\n {0}\t-- Search";

        /// <summary>
        /// Deletes a single user by id, with no joins.
        /// </summary>
        protected const string CommandDelete = " DELETE FROM [dbo].[Users] WHERE [UserId] = @UserId";

        /// <summary>
        /// The filter's conditions, each " AND ..." on the user (userAlias), employee and section
        /// aliases; values are bound by the filter's property names. Like filters match anywhere in
        /// the text; the Has* filters test the bit flags of ApplicationId and UserAccessSetting
        /// (at least one, all, not all of the given flags).
        /// </summary>
        internal static string BuildSearchCondition(NewUserFilter filter, string userAlias, string employeeAlias, string sectionAlias)
        {
            var sb = new StringBuilder();
            // A null filter yields no conditions, so every user matches.
            if (filter == null)
                return string.Empty;
            var u = userAlias + ".";
            var e = employeeAlias + ".";
            var s = sectionAlias + ".";
            if (filter.UserIds.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[UserId] IN @UserIds");
            if (!string.IsNullOrEmpty(filter.UsernameLike)) sb.Append(" AND " + u + "[Username] LIKE N'%' + @UsernameLike + N'%'");
            if (!string.IsNullOrEmpty(filter.Username)) sb.Append(" AND " + u + "[Username] = @Username");
            if (!string.IsNullOrEmpty(filter.NationalId)) sb.Append(" AND " + e + "[NationalId] = @NationalId");
            if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[Emp_No] IN @EmployeeNumbers");
            // The number is cast to text and matched anywhere; 12 matches 120, 512 and 3124.
            // PersonalNumberLike below works the same way.
            if (filter.EmployeeNumberLike.HasValue) sb.Append(" AND CAST(" + u + "[Emp_No] AS NVARCHAR(20)) LIKE N'%' + CAST(@EmployeeNumberLike AS NVARCHAR(20)) + N'%'");
            if (filter.PersonalNumbers.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + e + "[Pers_No] IN @PersonalNumbers");
            if (filter.PersonalNumberLike.HasValue) sb.Append(" AND CAST(" + e + "[Pers_No] AS NVARCHAR(20)) LIKE N'%' + CAST(@PersonalNumberLike AS NVARCHAR(20)) + N'%'");
            if (filter.IsActive.HasValue) sb.Append(" AND " + u + "[IsActive] = @IsActive");
            if (filter.BranchCodes.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[BranchCode] IN @BranchCodes");
            // The IsNull flag picks IS NULL or IS NOT NULL and binds nothing. True combined with
            // ParentUserIds matches no row, and the same holds for WorkflowAccessDomain below.
            if (filter.ParentUserIdsIsNull.HasValue) sb.Append(" AND " + u + "[ParentUserId] IS " + (filter.ParentUserIdsIsNull.Value ? "NULL" : "NOT NULL"));
            if (filter.ParentUserIds.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[ParentUserId] IN @ParentUserIds");
            if (filter.AccessDomain.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[AccessDomain] IN @AccessDomain");
            if (filter.AccessLevel.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[AccessLevel] IN @AccessLevel");
            if (filter.AccessTime.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[AccessTime] IN @AccessTime");
            if (!string.IsNullOrEmpty(filter.ActiveDirectoryUsernameLike)) sb.Append(" AND " + u + "[ActiveDirectoryUsername] LIKE N'%' + @ActiveDirectoryUsernameLike + N'%'");
            if (!string.IsNullOrEmpty(filter.ActiveDirectoryUsername)) sb.Append(" AND " + u + "[ActiveDirectoryUsername] = @ActiveDirectoryUsername");
            if (filter.WorkflowAccessDomainIsNull.HasValue) sb.Append(" AND " + u + "[WF_AccessDomain] IS " + (filter.WorkflowAccessDomainIsNull.Value ? "NULL" : "NOT NULL"));
            if (filter.WorkflowAccessDomain.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + u + "[WF_AccessDomain] IN @WorkflowAccessDomain");
            // With ApplicationId 5 (bits 1 and 4) and value 6: at least one passes since 5 & 6 =
            // 4, all fails since 4 ≠ 6, not all passes. The three UserAccessSetting tests below
            // work the same way.
            if (filter.HasAtLeastOneApplication.HasValue) sb.Append(" AND (" + u + "[ApplicationId] & @HasAtLeastOneApplication) <> 0");
            if (filter.HasAllApplication.HasValue) sb.Append(" AND (" + u + "[ApplicationId] & @HasAllApplication) = @HasAllApplication");
            if (filter.HasNotAllApplication.HasValue) sb.Append(" AND (" + u + "[ApplicationId] & @HasNotAllApplication) <> @HasNotAllApplication");
            if (filter.HasAtLeastOneUserAccessSetting.HasValue) sb.Append(" AND (" + u + "[UserAccessSetting] & @HasAtLeastOneUserAccessSetting) <> 0");
            if (filter.HasAllUserAccessSetting.HasValue) sb.Append(" AND (" + u + "[UserAccessSetting] & @HasAllUserAccessSetting) = @HasAllUserAccessSetting");
            if (filter.HasNotAllUserAccessSetting.HasValue) sb.Append(" AND (" + u + "[UserAccessSetting] & @HasNotAllUserAccessSetting) <> @HasNotAllUserAccessSetting");
            // Conditions on e and s never match rows where the join found nothing, so these
            // filters also drop users without an employee or section.
            if (!string.IsNullOrEmpty(filter.NameLike)) sb.Append(" AND " + e + "[Name] LIKE N'%' + @NameLike + N'%'");
            if (!string.IsNullOrEmpty(filter.FamilyLike)) sb.Append(" AND " + e + "[Family] LIKE N'%' + @FamilyLike + N'%'");
            if (!string.IsNullOrEmpty(filter.NameFamilyLike)) sb.Append(" AND ( " + e + "[Name] + ' ' + " + e + "[Family] ) LIKE N'%' + @NameFamilyLike + N'%'");
            if (!string.IsNullOrEmpty(filter.FamilyNameLike)) sb.Append(" AND ( " + e + "[Family] + ' ' + " + e + "[Name] ) LIKE N'%' + @FamilyNameLike + N'%'");
            if (!string.IsNullOrEmpty(filter.SectionTitleLike)) sb.Append(" AND " + s + "[Title] LIKE N'%' + @SectionTitleLike + N'%'");
            // Filters on s.[Sec_No], not e.[Sec_No]. The two are equal whenever the section join
            // matched.
            if (filter.SectionNumbers.IsCollectionNotNullOrEmpty()) sb.Append(" AND " + s + "[Sec_No] IN @SectionNumbers");
            if (filter.IsCut.HasValue) sb.Append(" AND " + e + "[IsCut] = @IsCut");
            if (filter.SysActive.HasValue) sb.Append(" AND " + e + "[Sys_Active] = @SysActive");
            // The administrator is the user of the Admin access domain (as the web site's IsAdmin reads it).
            if (filter.ExcludeAdmin) sb.Append(" AND " + u + "[AccessDomain] <> " + (short)AccessDomainEnumeration.Admin);
            return sb.ToString();
        }
    }
}
