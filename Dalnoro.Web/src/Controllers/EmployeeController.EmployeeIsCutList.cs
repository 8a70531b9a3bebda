/*
 * Prepares the employee cut page: the current Persian month's parameter file sets the productivity
 * and national-code flags in ViewBag, then one employee is loaded and mapped onto the passed
 * model. A positive requested employee number filters the query and also fetches that number's cut
 * history. If nothing matches, the query is rerun unfiltered and the first employee under the
 * chosen sort is shown, with an error message. The user's end date survives the remapping and
 * defaults to today's short date when blank.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region Employee IsCut

        /// <summary>
        /// Results go into the passed model and ViewBag rather than a return value, so callers must
        /// await this before rendering.
        /// </summary>
        private async Task GetEmployeeIsCutList(EmployeeIsCutModel employeeIsCut)
        {
            var now = PersianDateTime.Now;
            var param = CachedParams.GetParamFile(now.Year, now.Month);

            // Hospital builds show productivity only when the configured type is not Common; every
            // other build always shows it.
            if (StaticAssets.IsSoftwareHospitalVersion) ViewBag.HasProductivity = !(param.HospitalProductivity == (int)HospitalProductivityEnumeration.Common);
            else ViewBag.HasProductivity = true;

            ViewBag.ProductivityType = (HospitalProductivityEnumeration)param.HospitalProductivity;

            ViewBag.NationCodeView = param.NationCodeView;

            #region Get List

            // An integer outside the enum, such as 99, becomes EmployeeNo, so the list is ordered
            // by Emp_No alone.
            var employeeSort = Enum.IsDefined(typeof(EmployeeSortEnumeration), employeeIsCut.SortingType) ? (EmployeeSortEnumeration)employeeIsCut.SortingType : EmployeeSortEnumeration.EmployeeNo;
            // SearchCriteria
            var searchCriteria = Criteria<DtoEmployee>.True();
            // Stays null unless a positive employee number is requested, and that null is what is
            // later mapped onto History.
            List<DtoEmployeeIsCutHistory> history = null;

            // Zero or a negative number adds no filter, so the first employee in sort order is
            // returned.
            if(employeeIsCut.EmployeeIsCut.Emp_No > 0)
            {
                searchCriteria.And(m => m.Emp_No, OperatorEnum.Equal, employeeIsCut.EmployeeIsCut.Emp_No);
                history = await employeeClient.EmployeeGetListHistoryIsCutAsync(employeeIsCut.EmployeeIsCut.Emp_No);
            }

            //sort
            SortCondition<DtoEmployee> sortExpression;
            switch (employeeSort)
            {
                // Both name sorts share one ordering, family then name, with Emp_No as the last
                // tie-breaker to keep equal names in a fixed order.
                case EmployeeSortEnumeration.LastName:
                case EmployeeSortEnumeration.FirstName:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name).ThenBy(q => q.Emp_No);
                    break;
                case EmployeeSortEnumeration.Unit:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Grade_No).ThenBy(q => q.Emp_No);
                    break;
                case EmployeeSortEnumeration.PersonnelCode:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Pers_No).ThenBy(q => q.Emp_No);
                    break;
                case EmployeeSortEnumeration.SecurityNo:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Sec_No).ThenBy(q => q.Emp_No);
                    break;
                case EmployeeSortEnumeration.ContractDate:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_Date).ThenBy(q => q.Emp_No);
                    break;
                case EmployeeSortEnumeration.EmploymentType:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_Type).ThenBy(q => q.Emp_No);
                    break;
                default:
                    sortExpression = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No);
                    break;
            }

            // Service predicate builder
            var predicateBuilder = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = searchCriteria,
                IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoEmployee, object>>>(),
                SortCondition = sortExpression,
                PaginationData = new PaginationData
                {
                    PageNumber = 1,
                    ItemsPerPage = 1
                }
            };

            // get List
            var employees = await employeeClient.EmployeeGetListForIsCutAsync(predicateBuilder);

            // Paging is page 1 with one item per page, so at most one employee is returned.
            var personnel = employees.FirstOrDefault();
            if(personnel == null)
            {
                // The requested number matched nobody, so the saved page setting is cleared and
                // the number is reported before falling back.
                userProfileService.ClearUserSetting(WebUserProfileSettingCodesEnumeration.EmployeeIsCut);
                TempData["ErrorMessage"] = string.Format(Dalnoro.Web.Properties.Resources.EmployeeNotFoundValidationErrorMessage, employeeIsCut.EmployeeIsCut.Emp_No);

                // get List
                predicateBuilder.Criteria = Criteria<DtoEmployee>.True();
                // Same sort and paging as before, now without a filter, giving the first employee
                // of the whole list.
                employees = await employeeClient.EmployeeGetListForIsCutAsync(predicateBuilder);
                personnel = employees.FirstOrDefault();
                // Only an empty employee list reaches here; the flag is set and the rest of the
                // model is left as passed in.
                if(personnel == null)
                    employeeIsCut.ThereIsNoPersonnel = true;
                else
                {
                    // The end date is read before mapping replaces EmployeeIsCut, which would
                    // otherwise discard what the user entered.
                    var endDate = employeeIsCut.EmployeeIsCut.EndDateFormatted;
                    employeeIsCut.EmployeeIsCut = mapper.Map<DtoEmployeeIsCut, EmployeeIsCutModel>(personnel);
                    employeeIsCut.EmployeeIsCut.EndDateFormatted = endDate;
                    if (string.IsNullOrWhiteSpace(endDate)) employeeIsCut.EmployeeIsCut.EndDateFormatted = now.ToShortDateString();
                    employeeIsCut.EmployeeIsCut.History = mapper.Map<List<DtoEmployeeIsCutHistory>, List<EmployeeLogIsCutViewModel>>(history);
                }
                
            }
            else
            {
                // Same mapping as the fallback path, applied to the employee that matched the
                // request.
                var endDate = employeeIsCut.EmployeeIsCut.EndDateFormatted;
                employeeIsCut.EmployeeIsCut = mapper.Map<DtoEmployeeIsCut, EmployeeIsCutModel>(personnel);
                employeeIsCut.EmployeeIsCut.EndDateFormatted = endDate;
                if (string.IsNullOrWhiteSpace(endDate)) employeeIsCut.EmployeeIsCut.EndDateFormatted = now.ToShortDateString();
                employeeIsCut.EmployeeIsCut.History = mapper.Map<List<DtoEmployeeIsCutHistory>, List<EmployeeLogIsCutViewModel>>(history);
            }

            #endregion
        }

        #endregion

    }
}
