/*
 * Supplies the employee SQL templates and filter builder for the shared data layer, taking join
 * text, count command, sort map and filter rules from DalnoroEmployeeBaseRepository so both layers
 * read the employee table alike. Callers fill a template with string.Format: unpaged forms take
 * search, ORDER BY and FROM text as {0}, {1}, {2}, while paged forms take search, the OVER sort,
 * paging and FROM text as {0} to {3}. Paged forms number rows in a derived table tmp, apply paging
 * outside it and leave RowNumber out of the result. Because {1} sits inside ROW_NUMBER() OVER, SQL
 * Server needs a real ORDER BY there.
 */
using System.Collections.Generic;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Holds the SQL shared by the employee repository of the shared data layer: the full row, the
    /// summary (with the titles of section, employee type, grade and post) and the summary with
    /// the special groups' values, each with a paged form. The filter and the sort map are those of
    /// the [dbo].[Employee] table that DalnoroEmployeeBaseRepository builds, with the same aliases
    /// (e, s, et, grd, p, g, spgv1 to spgv5).
    /// </summary>
    public abstract class EmployeeBaseRepository
    {
        #region Core

        /// <summary>
        /// Readonly, so the factory given at construction cannot be replaced later by a derived
        /// repository.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Protected because the class is abstract, so only a derived repository runs this
        /// constructor and hands in its factory.
        /// </summary>
        protected EmployeeBaseRepository(IConnectionFactory connectionFactory)
        {
            // Stored as given with no null check, so a null factory is not rejected here and only
            // fails once something asks it for a connection.
            _connectionFactory = connectionFactory;
        }

        #endregion Core

        #region Sorting

        /// <summary>
        /// The sort columns of the employee table; keys that name a title use the alias of its join.
        /// </summary>
        internal static readonly Dictionary<NewEmployeeSortEnumeration, string> SortColumnMap =
            DalnoroEmployeeBaseRepository.SortColumnNames;

        #endregion Sorting

        #region Command Repository

        /// <summary>
        /// Being const, each join's text is fixed into the summary templates below when they are
        /// compiled, so those templates use the same join text and aliases (s, et, grd, p) as
        /// DalnoroEmployeeBaseRepository. The select lists read s.[Title], et.[Title], grd.[Title],
        /// p.[Title] and s.[BranchCode] through these aliases, so BranchCode in summary rows comes
        /// from the section join, not the employee row. Changing an alias without the select lists
        /// breaks the query.
        /// </summary>
        protected const string CommandJoinSection = DalnoroEmployeeBaseRepository.CommandJoinSection;
        /// <summary>
        /// Joined in every summary form to supply EmpTypeTitle through alias et; the full forms do
        /// not join it and return only Emp_Type.
        /// </summary>
        protected const string CommandJoinEmpType = DalnoroEmployeeBaseRepository.CommandJoinEmpType;
        /// <summary>
        /// Supplies GradeTitle through alias grd; the full forms skip this join, so they return
        /// Grade_No with no title.
        /// </summary>
        protected const string CommandJoinGrade = DalnoroEmployeeBaseRepository.CommandJoinGrade;
        /// <summary>
        /// Supplies PositionTitle through alias p, next to the Pos_No read from the employee row.
        /// </summary>
        protected const string CommandJoinPosition = DalnoroEmployeeBaseRepository.CommandJoinPosition;
        /// <summary>
        /// The five special group joins appear only in the Sp forms, each through its own alias
        /// spgv1 to spgv5, giving SpecialGroupNValue beside the matching GrpN_No. The plain summary
        /// forms return neither the values nor the group numbers.
        /// </summary>
        protected const string CommandJoinSpecialGroup1 = DalnoroEmployeeBaseRepository.CommandJoinSpecialGroup1;
        protected const string CommandJoinSpecialGroup2 = DalnoroEmployeeBaseRepository.CommandJoinSpecialGroup2;
        protected const string CommandJoinSpecialGroup3 = DalnoroEmployeeBaseRepository.CommandJoinSpecialGroup3;
        protected const string CommandJoinSpecialGroup4 = DalnoroEmployeeBaseRepository.CommandJoinSpecialGroup4;
        /// <summary>
        /// Last of the five group joins; another group would need a join here plus its column pair
        /// in both the inner and outer lists of CommandSelectSummarySpWithPaging and in
        /// CommandSelectSummarySp.
        /// </summary>
        protected const string CommandJoinSpecialGroup5 = DalnoroEmployeeBaseRepository.CommandJoinSpecialGroup5;

        /// <summary>
        /// Placeholders: {0} search, {1} the FROM text with the joins the filter needs.
        /// </summary>
        protected const string CommandSelectCount = DalnoroEmployeeBaseRepository.CommandSelectCount;

        /// <summary>
        /// Placeholders: {0} search, {1} ORDER BY, {2} the FROM text with the joins the filter needs.
        /// </summary>
        protected const string CommandSelectFull =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[MobileNumber] AS MobileNumber\n" +
            " , e.[Email] AS Email\n" +
            " , e.[Address] AS Address\n" +
            " , e.[Tel] AS Tel\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Birth_Date] AS Birth_Date\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Cut_Reason] AS Cut_Reason\n" +
            " , e.[InformWay] AS InformWay\n" +
            " , e.[InformGh] AS InformGh\n" +
            " , e.[InformMorMam] AS InformMorMam\n" +
            " , e.[InformIO] AS InformIO\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Is_Janbaz] AS Is_Janbaz\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , e.[UserDevicePassword] AS UserDevicePassword\n" +
            " , e.[UserDevicePrivilage] AS UserDevicePrivilage\n" +
            " , e.[UserDeviceEnabled] AS UserDeviceEnabled\n" +
            " , e.[UserDeviceAuth] AS UserDeviceAuth\n" +
            " , e.[UserDeviceCardId] AS UserDeviceCardId\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " \tFROM {2} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Placeholders: {0} search, {1} the ORDER BY inside ROW_NUMBER() OVER, {2} paging, {3} FROM text.
        /// </summary>
        protected const string CommandSelectFullWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            " , tmp.Pers_No\n" +
            " , tmp.Name\n" +
            " , tmp.Family\n" +
            " , tmp.NationalId\n" +
            " , tmp.MobileNumber\n" +
            " , tmp.Email\n" +
            " , tmp.Address\n" +
            " , tmp.Tel\n" +
            " , tmp.Emp_Date\n" +
            " , tmp.End_Date\n" +
            " , tmp.Birth_Date\n" +
            " , tmp.Pos_No\n" +
            " , tmp.Sec_No\n" +
            " , tmp.Grade_No\n" +
            " , tmp.Emp_Type\n" +
            " , tmp.Gender\n" +
            " , tmp.IsCut\n" +
            " , tmp.Cut_Reason\n" +
            " , tmp.InformWay\n" +
            " , tmp.InformGh\n" +
            " , tmp.InformMorMam\n" +
            " , tmp.InformIO\n" +
            " , tmp.Sys_Active\n" +
            " , tmp.Is_Janbaz\n" +
            " , tmp.Grp1_No\n" +
            " , tmp.Grp2_No\n" +
            " , tmp.Grp3_No\n" +
            " , tmp.Grp4_No\n" +
            " , tmp.Grp5_No\n" +
            " , tmp.UserDevicePassword\n" +
            " , tmp.UserDevicePrivilage\n" +
            " , tmp.UserDeviceEnabled\n" +
            " , tmp.UserDeviceAuth\n" +
            " , tmp.UserDeviceCardId\n" +
            " , tmp.NameFamily\n" +
            " , tmp.FamilyName\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[MobileNumber] AS MobileNumber\n" +
            " , e.[Email] AS Email\n" +
            " , e.[Address] AS Address\n" +
            " , e.[Tel] AS Tel\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Birth_Date] AS Birth_Date\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Cut_Reason] AS Cut_Reason\n" +
            " , e.[InformWay] AS InformWay\n" +
            " , e.[InformGh] AS InformGh\n" +
            " , e.[InformMorMam] AS InformMorMam\n" +
            " , e.[InformIO] AS InformIO\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Is_Janbaz] AS Is_Janbaz\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , e.[UserDevicePassword] AS UserDevicePassword\n" +
            " , e.[UserDevicePrivilage] AS UserDevicePrivilage\n" +
            " , e.[UserDeviceEnabled] AS UserDeviceEnabled\n" +
            " , e.[UserDeviceAuth] AS UserDeviceAuth\n" +
            " , e.[UserDeviceCardId] AS UserDeviceCardId\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " \tFROM {3} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// Summary rows carry the titles of the section, type, grade and post, so their joins are part of the text.
        /// </summary>
        protected const string CommandSelectSummary =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , s.[BranchCode]  AS  BranchCode\n" +
            " \tFROM {2} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Placeholders as in CommandSelectFullWithPaging.
        /// </summary>
        protected const string CommandSelectSummaryWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            " , tmp.Pers_No\n" +
            " , tmp.Name\n" +
            " , tmp.Family\n" +
            " , tmp.NationalId\n" +
            " , tmp.Emp_Date\n" +
            " , tmp.End_Date\n" +
            " , tmp.Gender\n" +
            " , tmp.IsCut\n" +
            " , tmp.Sys_Active\n" +
            " , tmp.Sec_No\n" +
            " , tmp.Emp_Type\n" +
            " , tmp.Grade_No\n" +
            " , tmp.Pos_No\n" +
            " , tmp.NameFamily\n" +
            " , tmp.FamilyName\n" +
            " , tmp.SectionTitle\n" +
            " , tmp.EmpTypeTitle\n" +
            " , tmp.GradeTitle\n" +
            " , tmp.PositionTitle\n" +
            " , tmp.BranchCode\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , s.[BranchCode]  AS  BranchCode\n" +
            " \tFROM {3} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// The summary with the five special groups' values.
        /// </summary>
        protected const string CommandSelectSummarySp =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , s.[BranchCode]  AS  BranchCode\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , spgv1.[Value]  AS  SpecialGroup1Value\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , spgv2.[Value]  AS  SpecialGroup2Value\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , spgv3.[Value]  AS  SpecialGroup3Value\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , spgv4.[Value]  AS  SpecialGroup4Value\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , spgv5.[Value]  AS  SpecialGroup5Value\n" +
            " \tFROM {2} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " " + CommandJoinSpecialGroup1 + "\n" +
            " " + CommandJoinSpecialGroup2 + "\n" +
            " " + CommandJoinSpecialGroup3 + "\n" +
            " " + CommandJoinSpecialGroup4 + "\n" +
            " " + CommandJoinSpecialGroup5 + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        /// <summary>
        /// Placeholders as in CommandSelectFullWithPaging.
        /// </summary>
        protected const string CommandSelectSummarySpWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            " , tmp.Pers_No\n" +
            " , tmp.Name\n" +
            " , tmp.Family\n" +
            " , tmp.NationalId\n" +
            " , tmp.Emp_Date\n" +
            " , tmp.End_Date\n" +
            " , tmp.Gender\n" +
            " , tmp.IsCut\n" +
            " , tmp.Sys_Active\n" +
            " , tmp.Sec_No\n" +
            " , tmp.Emp_Type\n" +
            " , tmp.Grade_No\n" +
            " , tmp.Pos_No\n" +
            " , tmp.NameFamily\n" +
            " , tmp.FamilyName\n" +
            " , tmp.SectionTitle\n" +
            " , tmp.EmpTypeTitle\n" +
            " , tmp.GradeTitle\n" +
            " , tmp.PositionTitle\n" +
            " , tmp.BranchCode\n" +
            " , tmp.Grp1_No\n" +
            " , tmp.SpecialGroup1Value\n" +
            " , tmp.Grp2_No\n" +
            " , tmp.SpecialGroup2Value\n" +
            " , tmp.Grp3_No\n" +
            " , tmp.SpecialGroup3Value\n" +
            " , tmp.Grp4_No\n" +
            " , tmp.SpecialGroup4Value\n" +
            " , tmp.Grp5_No\n" +
            " , tmp.SpecialGroup5Value\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , s.[BranchCode]  AS  BranchCode\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , spgv1.[Value]  AS  SpecialGroup1Value\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , spgv2.[Value]  AS  SpecialGroup2Value\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , spgv3.[Value]  AS  SpecialGroup3Value\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , spgv4.[Value]  AS  SpecialGroup4Value\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , spgv5.[Value]  AS  SpecialGroup5Value\n" +
            " \tFROM {3} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " " + CommandJoinSpecialGroup1 + "\n" +
            " " + CommandJoinSpecialGroup2 + "\n" +
            " " + CommandJoinSpecialGroup3 + "\n" +
            " " + CommandJoinSpecialGroup4 + "\n" +
            " " + CommandJoinSpecialGroup5 + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        #endregion Command Repository

        #region Filter

        /// <summary>
        /// The search conditions of the filter over the given aliases; values travel as parameters
        /// named after the filter's properties. The shared list shows every employee: the Dalnoro
        /// screens' settings that hide non-corporate sections and guests are not applied here.
        /// </summary>
        internal static string BuildEmployeeFilter(NewEmployeeFilter filter, string employeeAlias, string sectionAlias,
            string empTypeAlias, string gradeAlias, string positionAlias, string groupAlias, string specialGroup1,
            string specialGroup2, string specialGroup3, string specialGroup4, string specialGroup5)
        {
            // Forwards the alias arguments in their given order, with true inserted as the second
            // argument. The aliases must be those of the template in use (e, s, et, grd, p, spgv1
            // to spgv5), since a condition naming an alias absent from the query's FROM text and
            // joins will not bind. The group alias g appears in none of these templates, so a
            // condition on it only works when the caller's FROM text supplies that join. Every
            // template's WHERE starts with 1 = 1, so the returned text is placed straight after
            // it.
            return DalnoroEmployeeBaseRepository.BuildEmployeeFilter(filter, true, employeeAlias, sectionAlias,
                empTypeAlias, gradeAlias, positionAlias, groupAlias, specialGroup1, specialGroup2, specialGroup3,
                specialGroup4, specialGroup5);
        }

        #endregion Filter
    }
}
