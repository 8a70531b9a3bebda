/*
 * Reads employee rows from the shared_emp_vwEmployeeSummaryInformation view through Dapper,
 * optionally filtered by employee and personnel numbers and optionally paged. SearchEmployee gets
 * a WHERE clause from BuildWhereSearchEmployee, a sort expression through the research_Sort map
 * and a row-number fragment from the paging request. It formats them into one of two constant
 * query templates. An unpaged request gets a plain SELECT with filter and sort appended. A paged
 * request numbers the filtered rows with ROW_NUMBER in a derived table, and the outer query
 * selects from that table.
 */
using Dapper;
using Dalnoro.Data;
using Dalnoro.ServiceShared.FilterDefinition;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Linq;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{
    /// <summary>
    /// Holds no instance state of its own: every query text is a compile-time constant and the sort
    /// map is static, so instances differ only by the connection given to the base class.
    /// </summary>
    public class SharedEmployeeBusinessObject : SharedBaseBusinessObject
    {
        #region Private Constants
        #region Search
        /// <summary>
        /// Bracketed column names of the summary view, the form that is spliced into WHERE
        /// conditions and into the sort map below.
        /// </summary>
        private const string FIELD_EMP_NO = "[Emp_No]";
        private const string FIELD_PERS_NO = "[Pers_No]";
        private const string FIELD_NAME = "[Name]";
        private const string FIELD_FAMILY = "[Family]";
        private const string FIELD_NAME_FAMILY = "[NameFamily]";
        private const string FIELD_FAMILY_NAME = "[FamilyName]";
        private const string FIELD_NATIONAL_ID = "[NationalId]";
        private const string FIELD_EMP_DATE = "[Emp_Date]";
        private const string FIELD_END_DATE = "[End_Date]";
        private const string FIELD_GENDER = "[Gender]";
        private const string FIELD_IS_CUT = "[IsCut]";
        private const string FIELD_SYS_ACTIVE = "[Sys_Active]";
        private const string FIELD_IS_UNIQ = "[Is_Uniq]";
        private const string FIELD_FIX_KAR = "[Fix_Kar]";
        private const string FIELD_SEC_NO = "[Sec_No]";
        private const string FIELD_SECTION_TITLE = "[SectionTitle]";
        private const string FIELD_EMAIL = "[Email]";
        private const string FIELD_TEL = "[Tel]";
        private const string FIELD_MOBILE_NUMBER = "[MobileNumber]";
        private const string FIELD_EMP_TYPE = "[Emp_Type]";
        private const string FIELD_EMP_TYPE_TITLE = "[EmpTypeTitle]";
        private const string FIELD_GRADE_NO = "[Grade_No]";
        private const string FIELD_GRADE_TITLE = "[GradeTitle]";
        private const string FIELD_POST_NO = "[Pos_No]";
        private const string FIELD_POSITION_TITLE = "[PositionTitle]";
        private const string FIELD_BRANCH_CODE = "[BranchCode]";
        #endregion

        #region Sort
        /// <summary>
        /// The same column names without brackets.
        /// </summary>
        private const string SORT_EMP_NO = "Emp_No";
        private const string SORT_PERS_NO = "Pers_No";
        private const string SORT_NAME = "Name";
        private const string SORT_FAMILY = "Family";
        private const string SORT_NAME_FAMILY = "NameFamily";
        private const string SORT_FAMILY_NAME = "FamilyName";
        private const string SORT_NATIONAL_ID = "NationalId";
        private const string SORT_EMP_DATE = "Emp_Date";
        private const string SORT_END_DATE = "End_Date";
        private const string SORT_GENDER = "Gender";
        private const string SORT_IS_CUT = "IsCut";
        private const string SORT_SYS_ACTIVE = "Sys_Active";
        private const string SORT_IS_UNIQ = "Is_Uniq";
        private const string SORT_FIX_KAR = "Fix_Kar";
        private const string SORT_SEC_NO = "Sec_No";
        private const string SORT_SECTION_TITLE = "SectionTitle";
        private const string SORT_EMAIL = "Email";
        private const string SORT_TEL = "Tel";
        private const string SORT_MOBILE_NUMBER = "MobileNumber";
        private const string SORT_EMP_TYPE = "Emp_Type";
        private const string SORT_EMP_TYPE_TITLE = "EmpTypeTitle";
        private const string SORT_GRADE_NO = "Grade_No";
        private const string SORT_GRADE_TITLE = "GradeTitle";
        private const string SORT_POST_NO = "Pos_No";
        private const string SORT_POSITION_TITLE = "PositionTitle";
        private const string SORT_BRANCH_CODE = "BranchCode";
        #endregion

        #region Select

        #region Search
        /// <summary>
        /// Each entry aliases a column to its own name, so the result column names are fixed by
        /// this text. Dapper matches these names against the target type's properties.
        /// </summary>
        private const string SELECT_EMP_NO = "[Emp_No] AS Emp_No";
        private const string SELECT_PERS_NO = "[Pers_No] AS Pers_No";
        private const string SELECT_NAME = "[Name] AS Name";
        private const string SELECT_FAMILY = "[Family] AS Family";
        private const string SELECT_NAME_FAMILY = "[NameFamily] AS NameFamily";
        private const string SELECT_FAMILY_NAME = "[FamilyName] AS FamilyName";
        private const string SELECT_NATIONAL_ID = "[NationalId] AS NationalId";
        private const string SELECT_EMP_DATE = "[Emp_Date] AS Emp_Date";
        private const string SELECT_END_DATE = "[End_Date] AS End_Date";
        private const string SELECT_GENDER = "[Gender] AS Gender";
        private const string SELECT_IS_CUT = "[IsCut] AS IsCut";
        private const string SELECT_SYS_ACTIVE = "[Sys_Active] AS Sys_Active";
        private const string SELECT_IS_UNIQ = "[Is_Uniq] AS Is_Uniq";
        private const string SELECT_FIX_KAR = "[Fix_Kar] AS Fix_Kar";
        private const string SELECT_SEC_NO = "[Sec_No] AS Sec_No";
        private const string SELECT_SECTION_TITLE = "[SectionTitle] AS SectionTitle";
        private const string SELECT_EMAIL = "[Email] AS Email";
        private const string SELECT_TEL = "[Tel] AS Tel";
        private const string SELECT_MOBILE_NUMBER = "[MobileNumber] AS MobileNumber";
        private const string SELECT_GRADE_NO = "[Grade_No] AS Grade_No";
        private const string SELECT_GRADE_TITLE = "[GradeTitle] AS GradeTitle";
        private const string SELECT_POST_NO = "[Pos_No] AS Pos_No";
        private const string SELECT_POSITION_TITLE = "[PositionTitle] AS PositionTitle";
        private const string SELECT_BRANCH_CODE = "[BranchCode] AS BranchCode";
        private const string SELECT_EMP_TYPE = "[Emp_Type] AS Emp_Type";
        private const string SELECT_EMP_TYPE_TITLE = "[EmpTypeTitle] AS EmpTypeTitle";
        #endregion

        #endregion

        #region Main View
        /// <summary>
        /// The alias "e" is applied only in the inner FROM of the paging query. The unpaged query
        /// names the view without an alias.
        /// </summary>
        private const string SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION = "shared_emp_vwEmployeeSummaryInformation";
        private const string SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION_ALIAS = "e";
        private const string SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION_WITH_ALIAS = SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION + " AS " + SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION_ALIAS;
        #endregion

        #region All Columns
        /// <summary>
        /// Both templates list the same 26 columns in the same order, so paged and unpaged results
        /// have one shape. A column added here must also be added twice in the paging query.
        /// </summary>
        private const string SELECT_ALL_COLUMNS = " SELECT\t\t\n " + SELECT_EMP_NO + @"
 , " + SELECT_PERS_NO + @"
 , " + SELECT_NAME + @"
 , " + SELECT_FAMILY + @"
 , " + SELECT_NAME_FAMILY + @"
 , " + SELECT_FAMILY_NAME + @"
 , " + SELECT_NATIONAL_ID + @"
 , " + SELECT_EMP_DATE + @"
 , " + SELECT_END_DATE + @"
 , " + SELECT_GENDER + @"
 , " + SELECT_IS_CUT + @"
 , " + SELECT_SYS_ACTIVE + @"
 , " + SELECT_IS_UNIQ + @"
 , " + SELECT_FIX_KAR + @"
 , " + SELECT_SEC_NO + @"
 , " + SELECT_SECTION_TITLE + @"
 , " + SELECT_EMAIL + @"
 , " + SELECT_TEL + @"
 , " + SELECT_MOBILE_NUMBER + @"
 , " + SELECT_EMP_TYPE + @"
 , " + SELECT_EMP_TYPE_TITLE + @"
 , " + SELECT_GRADE_NO + @"
 , " + SELECT_GRADE_TITLE + @"
 , " + SELECT_POST_NO + @"
 , " + SELECT_POSITION_TITLE + @"
 , " + SELECT_BRANCH_CODE + "\n\tFROM " + SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION;
        #endregion

        #region Search Query
        /// <summary>
        /// The two slots are positional string.Format placeholders, so any literal brace later
        /// added to this text must be written doubled.
        /// </summary>
        private const string QUERY_SEARCH_EMPLOYEE = SELECT_ALL_COLUMNS + "\n  {0}\t\t\t\t\n  {1}\t\t\t\t";
        #endregion

        #region Paging
        #region PagingSingleTable
        /// <summary>
        /// Filtering ({1}) happens inside the derived table, before rows leave it, so ROW_NUMBER
        /// counts only matching rows and the numbers run without gaps across the filtered set. The
        /// outer list does not select RowNumber, so it never reaches the mapped result. The "--
        /// Search" and "-- Paging" text are SQL line comments that stop at the next newline, so
        /// they do not swallow the following clause.
        /// </summary>
        private const string QUERY_SEARCH_EMPLOYEE_PAGING = " SELECT \t\t\n tmp." + SELECT_EMP_NO + @"
 , tmp." + SELECT_PERS_NO + @"
 , tmp." + SELECT_NAME + @"
 , tmp." + SELECT_FAMILY + @"
 , tmp." + SELECT_NAME_FAMILY + @"
 , tmp." + SELECT_FAMILY_NAME + @"
 , tmp." + SELECT_NATIONAL_ID + @"
 , tmp." + SELECT_EMP_DATE + @"
 , tmp." + SELECT_END_DATE + @"
 , tmp." + SELECT_GENDER + @"
 , tmp." + SELECT_IS_CUT + @"
 , tmp." + SELECT_SYS_ACTIVE + @"
 , tmp." + SELECT_IS_UNIQ + @"
 , tmp." + SELECT_FIX_KAR + @"
 , tmp." + SELECT_SEC_NO + @"
 , tmp." + SELECT_SECTION_TITLE + @"
 , tmp." + SELECT_EMAIL + @"
 , tmp." + SELECT_TEL + @"
 , tmp." + SELECT_MOBILE_NUMBER + @"
 , tmp." + SELECT_EMP_TYPE + @"
 , tmp." + SELECT_EMP_TYPE_TITLE + @"
 , tmp." + SELECT_GRADE_NO + @"
 , tmp." + SELECT_GRADE_TITLE + @"
 , tmp." + SELECT_POST_NO + @"
 , tmp." + SELECT_POSITION_TITLE + @"
 , tmp." + SELECT_BRANCH_CODE + "\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({0}) AS  RowNumber  \n " + SELECT_EMP_NO + @"
 , " + SELECT_PERS_NO + @"
 , " + SELECT_NAME + @"
 , " + SELECT_FAMILY + @"
 , " + SELECT_NAME_FAMILY + @"
 , " + SELECT_FAMILY_NAME + @"
 , " + SELECT_NATIONAL_ID + @"
 , " + SELECT_EMP_DATE + @"
 , " + SELECT_END_DATE + @"
 , " + SELECT_GENDER + @"
 , " + SELECT_IS_CUT + @"
 , " + SELECT_SYS_ACTIVE + @"
 , " + SELECT_IS_UNIQ + @"
 , " + SELECT_FIX_KAR + @"
 , " + SELECT_SEC_NO + @"
 , " + SELECT_SECTION_TITLE + @"
 , " + SELECT_EMAIL + @"
 , " + SELECT_TEL + @"
 , " + SELECT_MOBILE_NUMBER + @"
 , " + SELECT_EMP_TYPE + @"
 , " + SELECT_EMP_TYPE_TITLE + @"
 , " + SELECT_GRADE_NO + @"
 , " + SELECT_GRADE_TITLE + @"
 , " + SELECT_POST_NO + @"
 , " + SELECT_POSITION_TITLE + @"
 , " + SELECT_BRANCH_CODE + "\n\t\t\tFROM " + SHARED_EMP_VWEMPLOYEESUMMARYINFORMATION_WITH_ALIAS + "\n \t\t\t{1}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";
        #endregion
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The Connection used by SearchEmployee comes from the base class through this argument.
        /// </summary>
        public SharedEmployeeBusinessObject(SqlConnection connection) : base(connection) { }
        #endregion

        #region Sort Dictionary
        /// <summary>
        /// Maps sort keys to bracketed column names for GetSortStatement. Only these two enumeration
        /// values have entries here.
        /// </summary>
        private static readonly Dictionary<EmployeeSortEnumeration, string> research_Sort = new Dictionary<EmployeeSortEnumeration, string>()
            {
                { EmployeeSortEnumeration.EmployeeNumber, FIELD_EMP_NO },
                { EmployeeSortEnumeration.PersNumber, FIELD_PERS_NO }
            };
        #endregion

        #region Public Method
        /// <summary>
        /// Returns the matching employees as a list, paged or not according to searchInfo. A null
        /// searchInfo fails at the first member access.
        /// </summary>
        public List<SharedEmployee> SearchEmployee(PagingData<EmployeeFilter, EmployeeSortEnumeration> searchInfo)
        {
            // Built first because both templates take the same WHERE text, only in different
            // slots.
            string whereFilter = BuildWhereSearchEmployee(searchInfo.Filter);
            // Only EmployeeNumber and PersNumber have a column mapping here. How other sort keys
            // and the empty second argument are handled is decided by GetSortStatement.
            string sortExp = searchInfo.GetSortStatement(research_Sort, "");
            // Fills {2} of the paging query, so it is applied to the derived table aliased "tmp".
            // It is built even when the request does not page, but only the paging query uses it.
            string pagingColumnOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
            string query;
            // An unpaged request runs the unpaged query, where {0} is the WHERE clause and {1} is the
            // ORDER BY. This is the reverse of the placeholder order in the paging query.
            if (!searchInfo.IsPaged())
            {
                query = string.Format(QUERY_SEARCH_EMPLOYEE, whereFilter, sortExp);
            }
            else
            {
                // Here sortExp goes inside ROW_NUMBER() OVER (...). SQL Server requires an ORDER
                // BY in that clause, so the paged path depends on sortExp producing one.
                query = string.Format(QUERY_SEARCH_EMPLOYEE_PAGING, sortExp, whereFilter, pagingColumnOrder);
            }
            // Buffered reading pulls every row into memory before returning, and the command may
            // run up to 60 seconds. The filter values are already written into the SQL text, so
            // GetParameters does not carry them.
            return Connection.Query<SharedEmployee>(query, searchInfo.GetParameters(),
                     commandType: System.Data.CommandType.Text, buffered: true, commandTimeout: 60)?.ToList();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Builds the where search employee.
        /// </summary>
        private static string BuildWhereSearchEmployee(EmployeeFilter filter)
        {
            StringBuilder whereFilter = new StringBuilder();
            // The always-true 1 = 1 lets each later condition start with AND. With no conditions
            // the clause stays valid and matches every row.
            _ = whereFilter.Append(" WHERE 1 = 1 ");
            // A null filter returns only " WHERE 1 = 1 ", so the search is unrestricted.
            if (filter != null)
            {
                // Numbers are written into the text as literals, joined by commas. For
                // EmployeeNumbers {101, 205} the result is " WHERE 1 = 1  AND [Emp_No] IN ( 101,
                // 205 )".
                if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
                    _ = whereFilter.Append($" AND { FIELD_EMP_NO } IN ( { string.Join(", ", filter.EmployeeNumbers.Select(employeeNo => employeeNo.ToString())) } )");
                // When both lists are given, the conditions are joined with AND, so a row must
                // match one value from each list. With employee numbers {101} and personnel
                // numbers {7, 9}, only a row whose [Emp_No] is 101 and whose [Pers_No] is 7 or 9
                // is returned.
                if (filter.PersNumbers.IsCollectionNotNullOrEmpty())
                    _ = whereFilter.Append($" AND { FIELD_PERS_NO } IN ( { string.Join(", ", filter.PersNumbers.Select(personnelNo => personnelNo.ToString())) } )");
            }
            // The result starts with a space, so it can be placed directly into either template's
            // slot without extra separators.
            return whereFilter.ToString();
        }
        #endregion
    }
}
