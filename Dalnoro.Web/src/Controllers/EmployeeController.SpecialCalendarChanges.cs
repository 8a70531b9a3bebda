/*
 * Controller actions for an employee shift calendar. One action builds two calendar view models,
 * filters the second against the first's entries whose IsAorB is true, and hands both to the view.
 * Another converts edited Persian-calendar days into Gregorian-dated shift records and sends them
 * to employeeClient. A third copies one employee's shifts to a single target or to all employees
 * from a slash-separated start date and returns the resulting summaries as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Dalnoro.Web.Assets.ClientsServices;


namespace Dalnoro.Web.Controllers
{

    public partial class EmployeeController : BaseController
    {
        public async Task<ActionResult> SpecialEmployeesCalendar(int EmployeeNumber, int Month)
        {
            SpecialEmployeesCalendarViewModel CalendarModel = new SpecialEmployeesCalendarViewModel();
            // The same model instance is read afterwards through its SpecialEmployees list, so
            // this call must finish before the filtering below.
            await SaveSpecialEmployeesCalendar(CalendarModel, EmployeeNumber, PersianDateTime.Now.Year, 0, false);
            Month = PersianDateTime.Now.Year;
            Month = (PersianDateTime.Now.Month == 1) ? Month - 1 : Month + 1;
            SpecialEmployeesCalendarViewModel nextMonthModel = new SpecialEmployeesCalendarViewModel();
            await SaveSpecialEmployeesCalendar(nextMonthModel, EmployeeNumber, Month, 0, true);
            // In month 1, the second list keeps its IsAorB entries that are absent from the first
            // list. Otherwise it becomes the first list's IsAorB entries whose EmployeeNumber also
            // appears in the second list.
            if (PersianDateTime.Now.Month == 1)
            {
                nextMonthModel.SpecialEmployees = nextMonthModel.SpecialEmployees.Where(x => x.IsAorB == true)
                                                .Except(CalendarModel.SpecialEmployees.Where(x => x.IsAorB == true)).ToList();
            }
            else
            {
                nextMonthModel.SpecialEmployees = CalendarModel.SpecialEmployees.Where(x => x.IsAorB == true)
                                                       .Where(x => nextMonthModel.SpecialEmployees.Any(y => y.EmployeeNumber == x.EmployeeNumber)).ToList();
            }

            // The filtered second model reaches the view only through ViewBag, while the first
            // model is the strongly typed view model.
            ViewBag.AlternetiveModel = nextMonthModel;
            return View(CalendarModel);
        }

        public async Task<ActionResult> ApplyChangesInSpecialEmployeesCalendar(SpecialEmployeesCalendarViewModel Calendar)
        {
            // Every changed day gets the same Emp_No and the year from CalendarYear. The Persian
            // year/month/day is turned into a DateTime, so an invalid day throws here, outside the
            // try below.
            List<DtoEmpShiftStandardFormat> StandardDays = Calendar.SpecialEmployeesChangedDaysStatus.Select(
                x => new DtoEmpShiftStandardFormat()
                {
                    DayAssignedValue = x.DayAssignedValue,
                    Emp_No = Calendar.EmployeeNumber,
                    Date = new PersianDateTime(Calendar.CalendarYear.YearNumber, x.Month, x.Day).ToDateTime()
                })
                .ToList();
            // A failure from the client call is returned as a logged exception result instead of
            // propagating.
            try
            {
                await employeeClient.ApplyChangedEmpShiftsAsync(StandardDays, Calendar.EmployeeNumber);
                return BuildResultAndLogNormalAction(StandardDays);
            }
            catch (Exception Failure)
            {
                return BuildResultAndLogExceptionAction(Failure);
            }
        }

        public async Task<ActionResult> GetShiftCopiesFromAnother(int SourceEmployeeNumber, int TargetEmployeeNumber, string StartDateText)
        {

            // A TargetEmployeeNumber of 0 means copy to everyone, and the target is then sent as
            // null.
            bool CopyForAll = TargetEmployeeNumber == 0;
            // StartDateText must read year/month/day; fewer than three parts throws an index error
            // and non-numeric parts throw a format error.
            DtoEmpShiftCopyFilter Filter = new DtoEmpShiftCopyFilter
            {
                DateForStartCopy = new PersianDateTime
                (
                    Convert.ToInt32(StartDateText.Split('/')[0]),
                    Convert.ToInt32(StartDateText.Split('/')[1]),
                    Convert.ToInt32(StartDateText.Split('/')[2])
                ),
                SourceEmployeeNumber = SourceEmployeeNumber,
                CopyForAllWithoutCalendar = CopyForAll
            };

            List<DtoEmployeeSummaryInformation> Summaries = await employeeClient.EmpShiftCopyForAnotherAsync(Filter,
                                                 CopyForAll ? (int?)null : TargetEmployeeNumber);

            return Json(Summaries);
        }
    }
}
