/*
 * Builds ServicePredicateBuilder search objects for grid selections of employees, shifts, reasons,
 * groups and employee types. Each method starts from MdsGridViewHelper.CreateGridViewCriteria,
 * sets PaginationData from the query string, then ANDs extra conditions onto Criteria. These are
 * an In condition over keys deserialized from a JSON array and, for employee queries, NotEqual
 * conditions on Emp_Type driven by the hourly-contract flags. Criteria is reassigned after every
 * And, so conditions stack up in the order the code adds them.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web
{
    public static class ServicePredicateBuilderHelper
    {
        /// <summary>
        /// Adds the Emp_No key filter first and returns early when the JSON is blank, so in that
        /// case the Emp_Type conditions from the two flags are never added; the summary variant
        /// below orders these steps the other way.
        /// </summary>
        public static ServicePredicateBuilder<DtoEmployee> GetPredicateOfSelectedEmployees(
            string selectedEmployeesFiltering,
            string selectedEmployeesEmpNoInJsonFormat,
            bool containsHourlyContract,
            bool onlyHourlyContract)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(selectedEmployeesFiltering);
            // Pagination is read from the current request's query string rather than from the
            // parameters, so the same page settings apply whatever filter string is passed.
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();

            if (string.IsNullOrWhiteSpace(selectedEmployeesEmpNoInJsonFormat))
                return searchInfo;

            // Expects a JSON array of integers such as "[12,40]"; an empty array "[]" gives a
            // count of zero, adds no condition and leaves the grid filter alone.
            var selectedKeys = JsonConvert.DeserializeObject<List<int>>(selectedEmployeesEmpNoInJsonFormat);
            if (selectedKeys.Count > 0)
            {
                searchInfo.Criteria = searchInfo.Criteria.And(q => q.Emp_No, OperatorEnum.In, selectedKeys);
            }

            // Either flag excludes MonthlyManPower employees; for example containsHourlyContract
            // true with onlyHourlyContract false adds just this one NotEqual condition.
            if (containsHourlyContract == true || onlyHourlyContract == true)
            {
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Emp_Type, OperatorEnum.NotEqual, (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.MonthlyManPower);
            }

            // With onlyHourlyContract true the previous block has already run because of its OR
            // test, so both MonthlyManPower and HourlyManPower are excluded by two NotEqual
            // conditions.
            if (onlyHourlyContract == true)
            {
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Emp_Type, OperatorEnum.NotEqual, 
                        (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.HourlyManPower);
            }
            
            return searchInfo;
        }
        /// <summary>
        /// Same conditions as the employee method, but the Emp_Type exclusions are added before the
        /// JSON check, so the flags apply even when no keys are selected.
        /// </summary>
        public static ServicePredicateBuilder<DtoEmployeeSummaryInformation> GetSummaryInformationPredicateOfSelectedEmployees(
            string selectedEmployeesFiltering,
            string selectedEmployeesEmpNoInJsonFormat,
            bool containsHourlyContract,
            bool onlyHourlyContract)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(selectedEmployeesFiltering);
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();

           
            if (containsHourlyContract == true || onlyHourlyContract == true)
            {
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Emp_Type, OperatorEnum.NotEqual, (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.MonthlyManPower);
            }

            if (onlyHourlyContract == true)
            {
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Emp_Type, OperatorEnum.NotEqual,
                        (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.HourlyManPower);
            }

            if (string.IsNullOrWhiteSpace(selectedEmployeesEmpNoInJsonFormat))
                return searchInfo;

            // Key list is optional here; a blank or empty list leaves only the grid filter and any
            // Emp_Type exclusions.
            var selectedKeys = JsonConvert.DeserializeObject<List<int>>(selectedEmployeesEmpNoInJsonFormat);
            if (selectedKeys.Count > 0)
            {
                searchInfo.Criteria = searchInfo.Criteria.And(q => q.Emp_No, OperatorEnum.In, selectedKeys);
            }
          
            return searchInfo;
        }
        /// <summary>
        /// Takes no grid filter string, so the base criteria come from an empty filter and only the
        /// section and Emp_Type conditions narrow the result.
        /// </summary>
        public static ServicePredicateBuilder<DtoEmployee> GetPredicateOEmployeesFromSelectedSections(
            string selectedSectionNumbersInJsonFormat,
            bool containsHourlyContract,
            bool onlyHourlyContract)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(string.Empty);
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();


            if (string.IsNullOrWhiteSpace(selectedSectionNumbersInJsonFormat) == false)
            {
                // Deserializes to int[] and has no count check, so "[]" still adds a Sec_No In
                // condition with an empty set, unlike the list-based methods that skip empty
                // lists.
                var selectedKeys = JsonConvert.DeserializeObject<int[]>(selectedSectionNumbersInJsonFormat);
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Sec_No, OperatorEnum.In, selectedKeys);
            }
            // The flag handling matches the employee methods and runs whether or not sections were
            // given.
            if (containsHourlyContract == true || onlyHourlyContract == true)
            {
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Emp_Type, OperatorEnum.NotEqual, (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.MonthlyManPower);
            }
            if (onlyHourlyContract == true)
            {
                searchInfo.Criteria = searchInfo.Criteria
                    .And(q => q.Emp_Type, OperatorEnum.NotEqual, (int)Dalnoro.SharedConcepts.EmployeeTypeEnum.HourlyManPower);
            }

            return searchInfo;
        }
        /// <summary>
        /// Follows the common pattern: the grid filter, then pagination, then an optional In
        /// condition on Shift_No when the JSON array has at least one element.
        /// </summary>
        public static ServicePredicateBuilder<DtoShift> GetPredicateOfSelectedShifts(
            string selectedFiltering,
            string selectedIdsInJsonFormat)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoShift>(selectedFiltering);
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();

            if (string.IsNullOrWhiteSpace(selectedIdsInJsonFormat))
                return searchInfo;

            var selectedKeys = JsonConvert.DeserializeObject<List<int>>(selectedIdsInJsonFormat);
            if (selectedKeys.Count > 0)
            {
                searchInfo.Criteria = searchInfo.Criteria.And(q => q.Shift_No, OperatorEnum.In, selectedKeys);
            }

            return searchInfo;
        }
        /// <summary>
        /// Same pattern, matching the selected keys against ReasonCode.
        /// </summary>
        public static ServicePredicateBuilder<DtoEzReason> GetPredicateOfSelectedEzReasons(
            string selectedFiltering,
            string selectedIdsInJsonFormat)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoEzReason>(selectedFiltering);
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();

            if (string.IsNullOrWhiteSpace(selectedIdsInJsonFormat))
                return searchInfo;

            var selectedKeys = JsonConvert.DeserializeObject<List<int>>(selectedIdsInJsonFormat);
            if (selectedKeys.Count > 0)
            {
                searchInfo.Criteria = searchInfo.Criteria.And(q => q.ReasonCode, OperatorEnum.In, selectedKeys);
            }
            return searchInfo;
        }
        /// <summary>
        /// Same pattern, but the keys are read as short values before being matched against Grp_No.
        /// </summary>
        public static ServicePredicateBuilder<DtoGroup> GetPredicateOfSelectedGroups(
            string selectedFiltering,
            string selectedIdsInJsonFormat)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoGroup>(selectedFiltering);
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();

            if (string.IsNullOrWhiteSpace(selectedIdsInJsonFormat))
                return searchInfo;

            var selectedKeys = JsonConvert.DeserializeObject<List<short>>(selectedIdsInJsonFormat);
            if (selectedKeys.Count > 0)
            {
                searchInfo.Criteria = searchInfo.Criteria.And(q => q.Grp_No, OperatorEnum.In, selectedKeys);
            }

            return searchInfo;
        }
        /// <summary>
        /// Same pattern, matching the selected keys against EmpType_No; a blank string or "[]"
        /// returns the unfiltered grid criteria.
        /// </summary>
        public static ServicePredicateBuilder<DtoEmpType> GetPredicateOfSelectedEmpTypes(
            string selectedFiltering,
            string selectedIdsInJsonFormat)
        {
            var searchInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoEmpType>(selectedFiltering);
            searchInfo.PaginationData = MdsGridViewHelper.GetPaginationDataFromQueryString();

            if (string.IsNullOrWhiteSpace(selectedIdsInJsonFormat))
                return searchInfo;

            var selectedKeys = JsonConvert.DeserializeObject<List<int>>(selectedIdsInJsonFormat);
            if (selectedKeys.Count > 0)
            {
                searchInfo.Criteria = searchInfo.Criteria.And(q => q.EmpType_No, OperatorEnum.In, selectedKeys);
            }
            return searchInfo;
        }
    }
}
