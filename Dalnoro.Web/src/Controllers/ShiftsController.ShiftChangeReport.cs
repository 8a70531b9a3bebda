/*
 * Shows, on postback only, the name and group title of the two employees in a shift-change request
 * as they stood on one Persian-calendar date. Each employee's group row for that day fills one of
 * two view-bag labels.
 */
using Autofac.Integration.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {

        private async Task showShiftChangeReportForEmployers(ChangeShiftViewModel model)
        {
            // Labels start empty so the view has values on first load or when an employee has no
            // group row that day.
            ViewBag.EmpNo1FullName = "";
            ViewBag.EmpNo2FullName = "";
            if (!ViewBag.IsPostBack)
                return;
            PersianDateTime prsDt;
            // A blank date falls back to today.
            if (string.IsNullOrWhiteSpace(model.DateFormatted)) prsDt = PersianDateTime.Now;
            else prsDt = PersianDateTime.Parse(model.DateFormatted, "\\/|-");
            // Start and end are the same instant, so the lookup covers just that single date.
            var dtoEmpGrps = await empGroups.EmpGrpsGetInIntervalAsync( new List<int> { model.EmpNo1 , model.EmpNo2 } , prsDt.ToDateTime(), prsDt.ToDateTime() , false);
            foreach (var representativeDto in dtoEmpGrps)
            {
                // If both numbers are equal, only the first label fills because of the else-if.
                // When an employee has several rows, the last one wins.
                if(representativeDto.Emp_No == model.EmpNo1)
                {
                    ViewBag.EmpNo1FullName = representativeDto.FirstName + " " + representativeDto.LastName + " ; " + representativeDto.GroupTitle;
                }else if(representativeDto.Emp_No == model.EmpNo2)
                {
                    ViewBag.EmpNo2FullName = representativeDto.FirstName + " " + representativeDto.LastName + " ; " + representativeDto.GroupTitle;
                }
            }
        }
    }
}
