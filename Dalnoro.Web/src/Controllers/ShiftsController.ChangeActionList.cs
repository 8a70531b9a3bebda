/*
 * Builds display labels for the two employees in a shift change, each as first name, last name and
 * group title on one date, and runs the lookup only when the request is not a postback.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        public async Task ChangeActionListAsync(ChangeShiftViewModel model)
        {
            // These empty defaults stay when the request is a postback or no row comes back for an
            // employee.
            ViewBag.EmpNo1FullName = "";
            ViewBag.EmpNo2FullName = "";

            if (!ViewBag.IsPostBack)
            {
                PersianDateTime MonthDate;
                if (string.IsNullOrWhiteSpace(model.DateFormatted))
                    MonthDate = PersianDateTime.Now;
                else
                    MonthDate = PersianDateTime.Parse(model.DateFormatted, "\\/|-");

                // Start and end are the same instant, so the query covers only the one date in
                // MonthDate.
                var shifts = await this.empGroups.EmpGrpsGetInIntervalAsync(
                        new List<int> { model.EmpNo1, model.EmpNo2 },
                        MonthDate.ToDateTime(),
                        MonthDate.ToDateTime(),
                        false);

                foreach (var shift in shifts)
                {                 
                    // When several rows share an employee number, the last one wins; if EmpNo1
                    // equals EmpNo2, the else-if leaves EmpNo2FullName empty.
                    if (shift.Emp_No == model.EmpNo1)
                        ViewBag.EmpNo1FullName = $"{shift.FirstName} {shift.LastName} ; {shift.GroupTitle}";
                    else if (shift.Emp_No == model.EmpNo2)
                        ViewBag.EmpNo2FullName = $"{shift.FirstName} {shift.LastName} ; {shift.GroupTitle}";
                }
            }
        }
    }
}
