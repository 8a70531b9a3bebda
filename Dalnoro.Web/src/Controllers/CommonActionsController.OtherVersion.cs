using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Routing;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Report.Base;
using System.Data;
using Newtonsoft.Json;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using System.Resources;
using Dalnoro.ServiceProxy;
using Stimulsoft.Report;
using System.Xml.Serialization;
using System.IO;
using System.Web;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: members of another version or waiting on a value no part holds.
    // GetNextPreviousEmpNo reads EmployeeService.GetSummaryEmployeeInformationAsync and
    // SetSessionEmployeeListForNextAndPreviousPersonnelDayReport, EmployeeNextAndPreviousModel's FilterType,
    // SortId and SelectedEmployees, EnumerableExtentions and two resource strings, none of which stand here.
    // CorporationPhoto reads ParamFilesEnum.CorporationLogo
    // and DefaultReportLogoInBytes, a built-in image no part holds.
    public partial class CommonActionsController
    {
        [AuthorizeUser,AjaxOnly, HttpPost]
        public async Task<JsonResult> GetNextPreviousEmpNo(int id, int sort, EmployeeNextAndPreviousFilterType filterType = EmployeeNextAndPreviousFilterType.AllEmployee)
        {
            try
            {

                var empno = id;
                var info = await _employeeService.GetSummaryEmployeeInformationAsync(empno);
                var isHourly = info.IsHourly();

                var employeeNextAndPreviousModel = new EmployeeNextAndPreviousModel()
                {
                    FilterType = filterType,
                    SortId = sort
                };

                // The service fills SelectedEmployees on the model it is given, so the list is
                // read from this same instance below; a false result is treated as an expired
                // selection session.
                bool resultOfEmployeeSessionUpdate = await _employeeService.SetSessionEmployeeListForNextAndPreviousPersonnelDayReport(employeeNextAndPreviousModel);

                if (!resultOfEmployeeSessionUpdate)
                    throw new DalnoroException(Properties.Resources.ErrorMessageSelectingPersonnelsSessionExpired);


                var employees = employeeNextAndPreviousModel.SelectedEmployees.Select(x => x.Emp_No);
                // For the AllEmployee filter the sequence is passed with true, for any other
                // filter with false; what this flag does is decided inside
                // ConvertToShuffleIfNeeded.
                employees=EnumerableExtentions.ConvertToShuffleIfNeeded(employees, filterType == EmployeeNextAndPreviousFilterType.AllEmployee);

                // Hourly employees under a narrower filter get the list materialised and passed
                // through again with false, so the next/previous step works on a fixed array.
                if (isHourly && filterType != EmployeeNextAndPreviousFilterType.AllEmployee)
                    employees = employees.ToArray().ConvertToShuffleIfNeeded(false);

                // The current employee number is the anchor and sort picks the direction; a null
                // result means no neighbour was found, which is reported as "no record found"
                // rather than returning the same employee.
                var nextprevEmployeeNumber = employees.GetNextOrPreviousElement(sort, empno);
                if (nextprevEmployeeNumber == null)
                    throw new DalnoroException(Properties.Resources.ErrorMessageSelectingPersonnelsNoRecordFound);


                return Json(nextprevEmployeeNumber.Value);
            }
            catch (Exception exception)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }

        }
        /// <summary>
        /// Reads the logo without user authentication and falls back to the default report logo
        /// when no logo bytes are stored, so the image request always returns a picture.
        /// </summary>
        public async Task<FileContentResult> CorporationPhoto()
        {
            var corpParamValues = _paramFileService.ParamFileGetLogoWithOutUserAuthentication((short)ParamFilesEnum.CorporationLogo);

           
            if (corpParamValues?.Logo == null)
                return File(DefaultReportLogoInBytes, "image/Jpeg");

            return File(corpParamValues.Logo, "image/Jpeg");
        }

    }
}
