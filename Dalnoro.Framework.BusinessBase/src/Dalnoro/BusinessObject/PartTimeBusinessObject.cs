/*
 * Reads and writes PartTime rows in SQL Server, partly through the base business object and partly
 * through Dapper on a SqlConnection built from DapperConnectionString. A key lookup goes to a
 * stored procedure. The summary query is built by filling a format string with a grouping column,
 * a comma-joined employee list and two year-month codes. Two static helpers turn a PartTime into
 * INSERT or UPDATE text without running it. Each query method opens and disposes its own
 * connection, so calls share no state.
 */
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using System.Data.SqlClient;
using ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class PartTimeBusinessObject : BaseBusinessObject<PartTime, int>
    {
        private const string SelectByKeyProcedureName = "dalnoro_pt_SelectByKey";
        /// <summary>
        /// These aliases must match the aliases the joins in SummaryQueryFormat give to Sections
        /// and Employee, because they are put in front of the grouping column.
        /// </summary>
        private const string SectionTableAlias = "s";
        private const string EmployeeTableAlias = "e";
        private const string EmployeeNumberColumnName = "Emp_No";
        private const string SectionNumberColumnName = "Sec_No";

        /// <summary>
        /// Placeholders are {0} table alias, {1} grouping column, {2} comma-joined employee
        /// numbers, and {3} and {4} the inclusive lower and upper year-month codes. {0}.{1} appears
        /// in both SELECT and GROUP BY, so one choice of column sets both. Hozoor, Karkard, S_Mam
        /// and S_Mor pass through dbo.Time2Min before summing, while R_Mam and R_Mor are summed as
        /// stored.
        /// </summary>
        private const string SummaryQueryFormat = "\tSELECT\t\n\t\t{0}.{1}\t\t\t\t\t\t\t\tAS GroupingFiled\t\n\t\t, pt.[Year]\t\t\t\t\t\t\tAS [Year]\t\t\t\n\t\t, pt.[Month]\t\t\t\t\t\tAS [Month]\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[Hozoor]))\tAS Hozoor\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[Karkard]))\tAS Karkard\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[S_Mam]))\t\tAS S_Mam\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[S_Mor]))\t\tAS S_Mor\t\t\t\n\t\t, SUM(pt.[R_Mam])\t\t\t\t\tAS R_Mam\t\t\t\n\t\t, SUM(pt.[R_Mor])\t\t\t\t\tAS R_Mor\t\t\t\n\t FROM \t[PartTime] pt\t\t\t\t\t\t\t\t\t\t\n\t\t\t\tINNER JOIN Employee e\tON pt.Emp_No = e.Emp_No\t\n\t\t\t\tINNER JOIN Sections  s\tON e.Sec_No = s.Sec_No\t\n\t WHERE\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t\tpt.Emp_No IN ({2})\t\t\t\t\t\t\t\t\t\n\t\t\tAND  pt.[Year] * 100 + pt.[Month] >= {3}\t\t\t\n\t\t\tAND  pt.[Year] * 100 + pt.[Month] <= {4}\t\t\t\n\t GROUP BY\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t{0}.{1}\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t, pt.[Year]\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t, pt.[Month]\t\t\t\t\t\t\t\t\t\t\t";

        /// <summary>
        /// The 21 placeholders {0} to {20} are filled by position, so the argument order in
        /// GetPartTimeInsertCommand must follow this column list.
        /// </summary>
        private const string InsertCommandFormat = "\t\t\tINSERT INTO [PartTime]\t\n\t\t([Emp_No]\t \n\t\t,[Year]\t\t \n\t\t,[Month]\t \n\t\t,[Movazaf]\t \n\t\t,[Sabet]\t \n\t\t,[Hozoor]\t \n\t\t,[R_Mam]\t \n\t\t,[R_Mor]\t \n\t\t,[R_Bh]\t\t \n\t\t,[S_Mam]\t \n\t\t,[S_Mor]\t \n\t\t,[S_Bh]\t\t \n\t\t,[Breakfast] \n\t\t,[Lunch]\t \n\t\t,[Diner]\t \n\t\t,[Karkard]\t \n\t\t,[R2T_Mam]\t \n\t\t,[R2T_Mor]\t \n\t\t,[Ezafe_T]\t \n\t\t,[Mazad]\t \n\t\t,[BranchCode]\n\t\t)\t\t\t \n\t VALUES\t\t\t \n\t\t({0} --<Emp_No, int,>\t\t\n\t\t,{1} --<Year, int,>\t\t\t\n\t\t,{2} --<Month, int,>\t\t\n\t\t,{3} --<Movazaf, int,>\t\t\n\t\t,{4} --<Sabet, int,>\t\t\n\t\t,{5} --<Hozoor, int,>\t\t\n\t\t,{6} --<R_Mam, int,>\t\t\n\t\t,{7} --<R_Mor, int,>\t\t\n\t\t,{8} --<R_Bh, int,>\t\t\t\n\t\t,{9} --<S_Mam, int,>\t\t\n\t\t,{10} --<S_Mor, int,>\t\t\n\t\t,{11} --<S_Bh, int,>\t\t\n\t\t,{12} --<Breakfast, int,>\t\n\t\t,{13} --<Lunch, int,>\t\t\n\t\t,{14} --<Diner, int,>\t\t\n\t\t,{15} --<Karkard, int,>\t\t\n\t\t,{16} --<R2T_Mam, int,>\t\t\n\t\t,{17} --<R2T_Mor, int,>\t\t\n\t\t,{18} --<Ezafe_T, int,>\t\t\n\t\t,{19} --<Mazad, int,>\t\t\n\t\t,{20} --<BranchCode, int,>\t\n\t\t)\t\t\t\t\t\t\t";

        /// <summary>
        /// Emp_No, Year and Month are both set and used in WHERE; {20} to {22} take the same values
        /// as {0} to {2}, so the row is found by those three and they stay unchanged. BranchCode is
        /// not in the SET list.
        /// </summary>
        private const string UpdateCommandFormat = "\tUPDATE [PartTime]\t\t\t\n\t\t   SET [Emp_No] =\t{0} \t\n\t\t\t  ,[Year] =\t\t{1} \t\n\t\t\t  ,[Month] = \t{2} \t\n\t\t\t  ,[Movazaf] = \t{3} \t\n\t\t\t  ,[Sabet] =\t{4} \t\n\t\t\t  ,[Hozoor] = \t{5} \t\n\t\t\t  ,[R_Mam] = \t{6} \t\n\t\t\t  ,[R_Mor] = \t{7} \t\n\t\t\t  ,[R_Bh] = \t{8} \t\n\t\t\t  ,[S_Mam] = \t{9} \t\n\t\t\t  ,[S_Mor] = \t{10}\t\n\t\t\t  ,[S_Bh] = \t{11}\t\n\t\t\t  ,[Breakfast] = {12}\t\n\t\t\t  ,[Lunch] = \t{13}\t\n\t\t\t  ,[Diner] = \t{14}\t\n\t\t\t  ,[Karkard] = \t{15}\t\n\t\t\t  ,[R2T_Mam] =\t{16}\t\n\t\t\t  ,[R2T_Mor] = \t{17}\t\n\t\t\t  ,[Ezafe_T] = \t{18}\t\n\t\t\t  ,[Mazad] = \t{19}\t\n\tWHERE  \t[Emp_No] = \t\t{20}\t\n\t\t\tAND [Year] = \t{21}\t\n\t\t\tAND [Month] = \t{22};\t";

        #region Constructors

        public PartTimeBusinessObject(DalnoroEntities context)
            : base(context)
        {

        }

        #endregion Constructors

        #region Required Implementations

        /// <summary>
        /// Reports to the base class that the identifier column is named Id.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        #endregion Required Implementations

        /// <summary>
        /// Throws with a logged status when the entity is null, which stops the remove or delete.
        /// </summary>
        protected override void BeforeRemoveOrDelete(PartTime entity)
        {
            if (entity == null)
            {
                throw LogAndReturlException(OperationResultStatus.SupervisorCodeNotFound);
            }
        }

        /// <summary>
        /// Passes condition to the stored procedure as a parameter named condition. The rows are
        /// turned into a list before the using block disposes the connection.
        /// </summary>
        public List<PartTimeSelectByKeyResult> GetPartTimeeByKey(string condition)
        {
            using (var connection = new SqlConnection(DapperConnectionString))
            {
                return connection.Query<PartTimeSelectByKeyResult>(
                    SelectByKeyProcedureName
                    , new { condition = condition }
                    , commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Sums per grouping value, year and month for the given employees between two Persian
        /// year-month bounds, both included.
        /// </summary>
        public List<PartTimeKarkardItem> GetPartTimeeSummaryInfo(List<int> employeeNumbers,
            int startYearPersian, int startMonthPersian,
            int endYearPersian, int endMonthPersian,
            PartTimeKarkerdGroupingFieldEnumeration groupingType)
        {
            // A null or empty list returns an empty result without opening a connection; an empty
            // IN () list would not be valid SQL.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<PartTimeKarkardItem>();
            }

            var joinedEmployeeNumbers = string.Join(",", employeeNumbers);
            // Packs year and month into one sortable number, e.g. 1402 and 5 give 140205, so month
            // ranges that cross a year compare correctly against pt.[Year] * 100 + pt.[Month].
            var startPersianYearMonthIntegerCode = startYearPersian * 100 + startMonthPersian;
            var endPersianYearMonthIntegerCode = endYearPersian * 100 + endMonthPersian;

            using (var connection = new SqlConnection(this.DapperConnectionString))
            {
                string sqlQuery;
                // Any grouping value other than Employee groups by the section number s.Sec_No;
                // only Employee groups by e.Emp_No.
                if (groupingType != PartTimeKarkerdGroupingFieldEnumeration.Employee)
                {
                    sqlQuery = string.Format(SummaryQueryFormat
                                            , SectionTableAlias, SectionNumberColumnName
                                            , joinedEmployeeNumbers, startPersianYearMonthIntegerCode, endPersianYearMonthIntegerCode);
                }
                else
                {
                    sqlQuery = string.Format(SummaryQueryFormat
                                            , EmployeeTableAlias, EmployeeNumberColumnName
                                            , joinedEmployeeNumbers, startPersianYearMonthIntegerCode, endPersianYearMonthIntegerCode);
                }

                return connection.Query<PartTimeKarkardItem>(sqlQuery).ToList();
            }
        }

        /// <summary>
        /// Only builds the INSERT text; it does not run it. string.Format writes each value with
        /// the current culture's formatting.
        /// </summary>
        public static string GetPartTimeInsertCommand(PartTime entity)
        {
            var sqlStatement = InsertCommandFormat;

            return string.Format(sqlStatement, entity.Emp_No
            , entity.Year
            , entity.Month
            , entity.Movazaf
            , entity.Sabet
            , entity.Hozoor
            , entity.R_Mam
            , entity.R_Mor
            , entity.R_Bh
            , entity.S_Mam
            , entity.S_Mor
            , entity.S_Bh
            , entity.Breakfast
            , entity.Lunch
            , entity.Diner
            , entity.Karkard
            , entity.R2T_Mam
            , entity.R2T_Mor
            , entity.Ezafe_T
            , entity.Mazad
            , entity.BranchCode
            );
        }

        /// <summary>
        /// Only builds the UPDATE text. Emp_No, Year and Month are passed twice, first for SET and
        /// then for WHERE.
        /// </summary>
        public static string GetPartTimeUpdateCommand(PartTime entity)
        {
            var sqlStatement = UpdateCommandFormat;

            return string.Format(sqlStatement, entity.Emp_No
            , entity.Year
            , entity.Month
            , entity.Movazaf
            , entity.Sabet
            , entity.Hozoor
            , entity.R_Mam
            , entity.R_Mor
            , entity.R_Bh
            , entity.S_Mam
            , entity.S_Mor
            , entity.S_Bh
            , entity.Breakfast
            , entity.Lunch
            , entity.Diner
            , entity.Karkard
            , entity.R2T_Mam
            , entity.R2T_Mor
            , entity.Ezafe_T
            , entity.Mazad
            , entity.Emp_No
            , entity.Year
            , entity.Month);
        }
    }
}
