/*
 * Builds the SQL for reading employees joined to their sections. It holds a SELECT template with
 * two format slots, the column aliases it maps to, and a method that turns a filter into AND
 * conditions. A derived repository fills slot {0} with the output of GetSearchClause and slot {1}
 * with an ordering clause. It then runs the query through Dapper with the filter as the parameter
 * object, so @EmpNo and the other names bind to the filter's properties. Because the template ends
 * in WHERE 1 = 1, every added condition can simply start with AND.
 */
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    #region EmployeeBaseRepository

    public abstract class EmployeeBaseRepository
    {
        #region Field(s)

        /// <summary>
        /// Set once by the constructor; derived repositories open a connection from it for each
        /// query.
        /// </summary>
        protected IConnectionFactory ConnectionFactory;

        #endregion

        #region Constructor(s)

        protected EmployeeBaseRepository(IConnectionFactory connectionFactory)
        {
            ConnectionFactory = connectionFactory;
        }

        #endregion Constructor(s)

        #region Private Constants

        /// <summary>
        /// The join uses the aliases e and s, so callers of GetSearchClause must pass those same
        /// aliases for the conditions to match. Being an inner join, it leaves out employees whose
        /// Sec_No has no row in Sections.
        /// </summary>
        private static readonly string JoinedSectionsExp = "INNER JOIN [dbo].[Sections] AS s ON e.[Sec_No] = s.[Sec_No]";

        #endregion

        #region Colmuns

        /// <summary>
        /// Dapper maps result columns to members by name, so these aliases must match the members
        /// of the type the rows are read into.
        /// </summary>
        internal const string EmpNoColumn = "EmpNo";
        internal const string PersonnelNoColumn = "PersonnelNo";
        internal const string NameColumn = "Name";
        internal const string FamilyColumn = "Family";
        internal const string SecNoColumn = "SecNo";
        internal const string SectionTitleColumn = "SectionTitle";
        internal const string UserDevicePasswordColumn = "UserDevicePassword";
        internal const string UserDevicePrivilegeColumn = "UserDevicePrivilege";
        internal const string UserDeviceEnabledColumn = "UserDeviceEnabled";
        internal const string UserDeviceAuthColumn = "UserDeviceAuth";
        internal const string UserDeviceCardIdColumn = "UserDeviceCardId";

        /// <summary>
        /// Each projection pairs a table column with its alias but carries no table alias, unlike
        /// the columns written out in SelectCommand; the table's [UserDevicePrivilage] column comes
        /// out as UserDevicePrivilege.
        /// </summary>
        internal const string EmpNoProjection = "[Emp_No] AS " + EmpNoColumn;
        internal const string PersonnelNoProjection = "[Pers_No] AS " + PersonnelNoColumn;
        internal const string NameProjection = "[Name] AS " + NameColumn;
        internal const string FamilyProjection = "[Family] AS " + FamilyColumn;
        internal const string SecNoProjection = "[Sec_No] AS " + SecNoColumn;
        internal const string SectionTitleProjection = "[Title] AS " + SectionTitleColumn;
        internal const string UserDevicePasswordProjection = "[UserDevicePassword] AS " + UserDevicePasswordColumn;
        internal const string UserDevicePrivilegeProjection = "[UserDevicePrivilage] AS " + UserDevicePrivilegeColumn;
        internal const string UserDeviceEnabledProjection = "[UserDeviceEnabled] AS " + UserDeviceEnabledColumn;
        internal const string UserDeviceAuthProjection = "[UserDeviceAuth] AS " + UserDeviceAuthColumn;
        internal const string UserDeviceCardIdProjection = "[UserDeviceCardId] AS " + UserDeviceCardIdColumn;

        #endregion Colmuns

        #region SelectCommand

        /// <summary>
        /// string.Format puts the search clause at {0} and the ordering at {1}. Any literal brace
        /// added to this template would have to be doubled. The trailing -- text on those lines
        /// stays harmless because the inserted clauses land before it.
        /// </summary>
        protected static readonly string SelectCommand = @" SELECT	   
   e.[Emp_No] AS EmpNo
 , e.[Pers_No] AS PersonnelNo
 , e.[Name] AS Name
 , e.[Family] AS Family
 , e.[Sec_No] AS SecNo
 , s.[Title] AS SectionTitle
 , e.[UserDevicePassword] AS UserDevicePassword
 , e.[UserDevicePrivilage] AS UserDevicePrivilege
 , e.[UserDeviceEnabled] AS UserDeviceEnabled
 , e.[UserDeviceAuth] AS UserDeviceAuth
 , e.[UserDeviceCardId] AS UserDeviceCardId
    FROM [dbo].[Employee] AS e
   " + JoinedSectionsExp + @"
    WHERE 1 = 1	
    {0}	-- Search 
    {1}	-- Order By	";

        #endregion SelectCommand

        #region GetSearchClause

        protected static string GetSearchClause(NewEmployeeFilter filter, string employeeAccName, string sectionAccName)
        {
            StringBuilder searchClause = new StringBuilder();

            // An empty result leaves only WHERE 1 = 1, so every joined row matches.
            if (filter == null)
                return searchClause.ToString();

            // For IN @EmpNo, Dapper expands the collection into a parenthesized list with one
            // parameter per element.
            if (filter.EmpNo.IsCollectionNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[Emp_No] IN @EmpNo");

            if (filter.PersonnelNo.IsCollectionNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[Pers_No] IN @PersonnelNo");

            // Wildcards on both sides give a substring match; a % or _ inside the value itself
            // still acts as a wildcard.
            if (filter.Name.IsNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[Name] LIKE N'%' + @Name + N'%'");

            if (filter.Family.IsNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[Family] LIKE N'%' + @Family + N'%'");

            if (filter.SecNo.IsCollectionNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[Sec_No] IN @SecNo");

            // This is the only condition on the section alias, and it depends on the join above.
            if (filter.SectionTitle.IsNotNullOrEmpty())
                searchClause.Append(" AND " + sectionAccName + ".[Title] LIKE N'%' + @SectionTitle + N'%'");

            if (filter.UserDevicePassword.IsNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[UserDevicePassword] LIKE N'%' + @UserDevicePassword + N'%'");

            if (filter.UserDevicePrivilege.IsCollectionNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[UserDevicePrivilage] IN @UserDevicePrivilege");

            // Tested against null rather than emptiness, so a value of false still filters.
            if (filter.UserDeviceEnabled != null)
                searchClause.Append(" AND " + employeeAccName + ".[UserDeviceEnabled] = @UserDeviceEnabled");

            if (filter.UserDeviceAuth.IsCollectionNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[UserDeviceAuth] IN @UserDeviceAuth");

            if (filter.UserDeviceCardId.IsCollectionNotNullOrEmpty())
                searchClause.Append(" AND " + employeeAccName + ".[UserDeviceCardId] IN @UserDeviceCardId");

            // Each piece begins with " AND ", so the result can follow WHERE 1 = 1 directly.
            return searchClause.ToString();
        }

        #endregion
    }

    #endregion EmployeeBaseRepository
}
