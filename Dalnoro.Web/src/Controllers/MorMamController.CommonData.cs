/*
 * Fills the controller's ViewBag with the employee name and section title for the employee number
 * in a daily submission model. A caller that needs these values must run it before returning the
 * view, since ViewBag reaches the view only for the current request.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using log4net;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Data.Entity.Infrastructure;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        #region Info
        public async Task VeiwMorMamCommonData(DailyMorMamSubmissionManagementModel submissionModel)
        {
            // When Emp_No is zero or negative, no lookup runs and FullName and SectionTitle stay
            // unset, so the view must handle their absence.
            if (submissionModel.MorMamModel.Emp_No > 0)
            {

                // The result is dereferenced without a check, so an unknown Emp_No depends on how
                // GetEmployeeByEmpNo reports a missing employee.
                var employee = employeeService.GetEmployeeByEmpNo(submissionModel.MorMamModel.Emp_No);

                ViewBag.FullName = employee.NameFamily;
                ViewBag.SectionTitle = employee.SectionTitle;

                employee = null;
            }

        }



        #endregion
    }
}
