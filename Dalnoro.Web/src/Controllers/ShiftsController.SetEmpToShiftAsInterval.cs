/*
 * Looks up two employees' names and group titles for one date on postback and exposes them through
 * ViewBag for the view.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        public async Task SetEmpToShiftAsInterval(ChangeShiftViewModel model)
        {
            // Both names start empty, so the view always gets a value, even on first load or when
            // no group row matches.
            ViewBag.EmpNo1FullName = "";
            ViewBag.EmpNo2FullName = "";

            if (ViewBag.IsPostBack)
            {
                // A blank date falls back to the current Persian date.
                PersianDateTime dateTimeFrom = string.IsNullOrWhiteSpace(model.DateFormatted) ? PersianDateTime.Now : PersianDateTime.Parse(model.DateFormatted, "\\/|-");

                // The interval's start and end are the same date, so only that day is queried.
                List<DtoEmployeeGroup> dtoEmployeeGroups = await empGroups.EmpGrpsGetInIntervalAsync(new List<int> { model.EmpNo1, model.EmpNo2 }, dateTimeFrom.ToDateTime(), dateTimeFrom.ToDateTime(), true);

                foreach (DtoEmployeeGroup empGrp in dtoEmployeeGroups)
                {
                    // If EmpNo1 equals EmpNo2, only EmpNo1FullName is filled because of the
                    // else-if. When several rows match one employee, the last one wins.
                    if (empGrp.Emp_No == model.EmpNo1)
                        ViewBag.EmpNo1FullName = empGrp.FirstName + " " + empGrp.LastName + " ; " + empGrp.GroupTitle;
                    else if (empGrp.Emp_No == model.EmpNo2)
                        ViewBag.EmpNo2FullName = empGrp.FirstName + " " + empGrp.LastName + " ; " + empGrp.GroupTitle;
                }
            }
        }
    }
}
