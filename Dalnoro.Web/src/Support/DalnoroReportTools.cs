using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Support
{
    /// <summary>
    /// Fills the report model's filter captions (the selected groups, employment types and employees,
    /// read from their JSON selections) that the report header prints, and keeps the titles in TempData
    /// for the report request that follows. OK when every asked title was found.
    /// </summary>
    public class DalnoroReportTools
    {
        public const string EmployeeRelatedInfoTempDataKey = "EmployeeRelatedInfoReportTempData";

        private readonly EmployeeService employeeService;
        private readonly TempDataDictionary tempData;
        private readonly GroupService groupService;
        private readonly EmpTypeService empTypeService;
        private readonly SectionService sectionService;

        public DalnoroReportTools(EmployeeService employeeService, TempDataDictionary tempData, GroupService groupService, EmpTypeService empTypeService, SectionService sectionService)
        {
            this.employeeService = employeeService;
            this.tempData = tempData;
            this.groupService = groupService;
            this.empTypeService = empTypeService;
            this.sectionService = sectionService;
        }

        /// <summary>
        /// Returns BadRequest for a null model, ServiceUnavailable for any exception (including
        /// malformed selection JSON) and OK otherwise. Selected ids with no matching title are
        /// dropped, and the result is still OK.
        /// </summary>
        public async Task<HttpStatusCode> SetConnectionAndAddEmployeeRelatedInfoReportToTempData(BaseReportModel baseReportModel)
        {
            if (baseReportModel == null)
                return HttpStatusCode.BadRequest;
            try
            {
                List<int> groupNos = ReadIds(baseReportModel.SelectedGrpNoesInJsonFormat);
                // With no ids selected, the caption property keeps whatever value the model
                // already carried.
                if (groupNos.Count > 0)
                    baseReportModel.SelectedGroupsFiltering = string.Join("، ", (await groupService.GetAllGroupsNumbersTitleAsync())
                        .Where(group => groupNos.Contains(group.Key)).Select(group => group.Value));

                List<int> empTypeNos = ReadIds(baseReportModel.SelectedEmpTypesInJsonFormat);
                if (empTypeNos.Count > 0)
                    baseReportModel.SelectedEmpTypesFiltering = string.Join("، ", empTypeService.GetAllEmpTypes()
                        .Where(empType => empTypeNos.Contains(empType.Key)).Select(empType => empType.Value));

                List<int> empNos = ReadIds(baseReportModel.SelectedEmployeesEmpNoInJsonFormat);
                if (empNos.Count > 0)
                    baseReportModel.SelectedEmployeesFiltering = string.Join("، ", employeeService.EmployeeGetListSummaryInformation(empNos)
                        .Select(employee => employee.EmpNoAndFullName));

                // Readers of this TempData entry index by position: 0 is groups, 1 is employment
                // types, 2 is employees. An entry can be null when nothing was selected for it.
                tempData[EmployeeRelatedInfoTempDataKey] = new[] { baseReportModel.SelectedGroupsFiltering, baseReportModel.SelectedEmpTypesFiltering, baseReportModel.SelectedEmployeesFiltering };
                return HttpStatusCode.OK;
            }
            catch (Exception)
            {
                // TempData is not written on this path, so a following report request finds no
                // captions from this call.
                return HttpStatusCode.ServiceUnavailable;
            }
        }

        /// <summary>
        /// Null or blank input gives an empty list, and so does the JSON literal null
        /// (DeserializeObject returns null for it). Malformed JSON throws, and the caller turns
        /// that into ServiceUnavailable.
        /// </summary>
        private static List<int> ReadIds(string idsInJsonFormat)
        {
            if (string.IsNullOrWhiteSpace(idsInJsonFormat))
                return new List<int>();
            return JsonConvert.DeserializeObject<List<int>>(idsInJsonFormat) ?? new List<int>();
        }
    }
}
