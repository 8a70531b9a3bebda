/*
 * Builds a monthly time sheet spreadsheet of employees and returns it as a download. The request's
 * filters become an employee criteria with a fixed sort order, and the period bounds come from the
 * requested or current Persian month plus the configured start day. These, with localized column
 * titles, go to shifts.GetTimeSheetExcel. A non-empty result is sent as an xlsx file; otherwise a
 * JSON message is returned.
 */
#region

using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System.ComponentModel.Design;
using System.Web.UI.HtmlControls;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {

        public async Task<ActionResult> GetTimeSheetExcel(MonthLyShiftForExecl monthLyShiftForExecl)
        {
            ServicePredicateBuilder<DtoEmployee> criteria = null;
            Criteria<DtoEmployee> criteriaToShow = Criteria<DtoEmployee>.True();
            // Every query starts from this base condition, so only employees whose Is_Uniq equals
            // NotUniq are considered.
            criteriaToShow = criteriaToShow.And(q => q.Is_Uniq, OperatorEnum.Equal, (short)IsUniqueEnumeration.NotUniq);

            // An employee number of zero or less means no employee filter was asked for.
            if (monthLyShiftForExecl.Emp_No > 0)
                criteriaToShow.And(q => q.Emp_No, OperatorEnum.Equal, monthLyShiftForExecl.Emp_No);


            if (!monthLyShiftForExecl.NameFamily.IsNullOrEmpty())
                criteriaToShow.And(q => q.NameFamily, OperatorEnum.Equal, monthLyShiftForExecl.NameFamily);

            if (!monthLyShiftForExecl.Sec_NOs.IsCollectionNullOrEmpty())
                criteriaToShow.And(q => q.Sec_No, OperatorEnum.Equal, monthLyShiftForExecl.Sec_NOs);

         


            // Rows are ordered by Emp_No, then Emp_Type.
            criteria = new ServicePredicateBuilder<DtoEmployee> { Criteria = criteriaToShow, SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No).ThenBy(q => q.Emp_Type) };



            var date = PersianDateTime.Now;
            // The parameter file is always read for the current Persian month, even when another
            // month is requested; only its Start_Day is used below.
            var paramFile = CachedParams.GetParamFile(date.Year, date.Month);
            // The requested month is used only when Year and Month are positive and Month is at
            // most 12; for example Month 13 or Year 0 falls back to the current Persian year and
            // month.
            var startAndEndDateOfMounth = monthLyShiftForExecl.Year > 0 && monthLyShiftForExecl.Month > 0 && monthLyShiftForExecl.Month <= 12 ?

                DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, monthLyShiftForExecl.Year, monthLyShiftForExecl.Month)
                :
                DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, date.Year, date.Month);

            // Element 0 holds the period start and element 1 the period end.
            var fromDate = startAndEndDateOfMounth[0].ToDateTime();
            var toDate = startAndEndDateOfMounth[1].ToDateTime();

            var dataConfiguartion = new DtoDataOrganizerConfiguration()
            {
                LoadMorMam = true,
                LoadEmployeeOtherInfo = false
            };

            // Column headings come from Resources and CachedParams, so the sheet follows the
            // site's language and configured labels.
            DtoCalculationSummaryStatusExcelInfo calculationSummaryStatusExcelInfo = new DtoCalculationSummaryStatusExcelInfo()
            {
                EmpTypeColumnTitle = Resources.Emp_Type,
                EmployeeNumberColumnTitle = CachedParams.EmpNoTitle,
                PersNumberColumnTitle = CachedParams.PersNoTitle,
                ErrorCodeFormat = Resources.ErrorMessageAnErrorWithCodeOccurred,
                FamilyColumnTitle = Resources.Family,
                NameColumnTitle = Resources.Name,
                NationalIdColumnTitle = Resources.NationalId,
                PeldaviaPercentColumnTitle = Resources.PeldaviaPrsnt,
                SectionColumnTitle = Resources.Sec_No,
                PositionColumnTitle = Resources.Pos_No,
                ShowShiftNo = monthLyShiftForExecl.ShowShiftNo
            };

            var doanloadExcelSheetResult = await shifts.GetTimeSheetExcel(criteria, fromDate, toDate, dataConfiguartion, calculationSummaryStatusExcelInfo);


            // A null or empty byte result yields a JSON message instead of a file, so callers must
            // handle both response types.
            if (doanloadExcelSheetResult != null && doanloadExcelSheetResult.IsCollectionNotNullOrEmpty())
            {
                var fileName = $"MonthlyTimeShift.xlsx";
                Response.AddHeader("Content-Disposition", $"attachment; filename={fileName}.XLS");
                return File(doanloadExcelSheetResult, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
            }
            else
            {
                var msg = new DtoMessage() { MessageBody = "error in getting excel file"};
                return Json(msg);
            }   
        }
    }
}
