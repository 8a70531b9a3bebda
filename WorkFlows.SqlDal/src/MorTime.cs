/*
 * Reads time-sheet data for one employee. GetMorTime returns the total from stored procedure
 * MorTime together with the employee's group number. GetShiftIsHoliday turns the WFService work
 * program for a date range into a table of dates that carry a title. The titles come either from
 * error resources or from card titles looked up through WorkFlowsDatabase.Instance.Cards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;

namespace WorkFlows.SqlDal
{
    public class MorTime : BaseDAL
    {
        public MorTime(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// grp_no is an output. Both it and the return value are -1 when the procedure gives no row
        /// or an empty SumMorTime, so -1 marks that no data was found.
        /// </summary>
        public int GetMorTime(int empNo, double dateS, double dateE, string shamsiDate, bool isKabise, ref short grp_no)
        {
            DataRow dr;

            dr = this.ExecuteDataRow("MorTime", empNo, dateS, dateE, shamsiDate, isKabise);
            if (dr != null && dr["SumMorTime"].ToString() != "")
            {
                grp_no = Convert.ToInt16(dr["Grp_No"]);
                return Convert.ToInt32(dr["SumMorTime"]);
            }
            else
            {
                grp_no = -1;
                return -1;
            }
        }

        /// <summary>
        /// Returns null when the service finds no work program for the employee. Otherwise the
        /// table has two text columns and one row per day that has something to report. Days with
        /// nothing to report are skipped.
        /// </summary>
        public DataTable GetShiftIsHoliday(int empNo, DateTime dateS, DateTime dateE)
        {
            var criteria = Criteria<DtoWorkflowEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.Equal, empNo);
            var parameter = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> { Criteria = criteria };
            var employeeShifts = this.WFService.EmployeeGetWorkProgram(
                parameter,
                dateS, dateE).FirstOrDefault();

            if (employeeShifts == null) return null;

            var resultTable = new DataTable();
            resultTable.Columns.Add("CurDate");
            resultTable.Columns.Add("Title");

            foreach (var employeeDay in employeeShifts.DailyInformation)
            {
                var dr = resultTable.NewRow();
                dr["CurDate"] = employeeDay.DatePersian.ToString();

                // Each day's title is chosen in order: first the first system-level error message,
                // then, for Emp_Type 3, the card title of a non-zero calendar day status, and
                // otherwise the card title of a non-zero work program value.
                if (employeeDay.SystemLevelErrors != null && employeeDay.SystemLevelErrors.Any())
                {
                    // Only the first error of a day is shown, even when it has several.
                    dr["Title"] = ErrorMessageResourcesHelper.GetMessageFromResource(employeeDay.SystemLevelErrors.First());
                    resultTable.Rows.Add(dr);
                }
                else if (((DtoEmployee)employeeShifts.Employee).Emp_Type == 3)
                {
                    if (employeeDay.CalendarDayStatusEnum != 0)
                    {
                        dr["Title"] = WorkFlowsDatabase.Instance.Cards.GetTitleByCardNo((Int16)employeeDay.CalendarDayStatusEnum);
                        resultTable.Rows.Add(dr);
                    }
                }
                else
                {
                    // A day with no work program value or a value of 0 gets no row.
                    if (employeeDay.WorkProgramEnum.HasValue)
                    {
                        if (employeeDay.WorkProgramEnum.Value != 0)
                        {
                            dr["Title"] = WorkFlowsDatabase.Instance.Cards.GetTitleByCardNo((Int16)employeeDay.WorkProgramEnum.Value);
                            resultTable.Rows.Add(dr);
                        }
                    }
                }
            }

            return resultTable;
        }
    }
}
