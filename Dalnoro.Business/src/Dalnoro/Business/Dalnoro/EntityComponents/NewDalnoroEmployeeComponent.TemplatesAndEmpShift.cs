/*
 * Saves employee templates and employee shifts, searches shifts for a list of employees, and
 * narrows template paging filters to the current user's employees. Saving templates chains the
 * leave, exit-duty and community-registration components in a fixed order; the short overload
 * reads its two flags from embedded data. Saving shifts splits the input by employee and then by
 * date, and picks one of two save paths by whether shifts already exist in that date's range.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using System.Data.Entity;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;
using Singletons;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns an empty list for null or empty input; otherwise the result comes from the
        /// community registration step, not from the input list.
        /// </summary>
        public List<NewEmployeeTemplate> SaveEmployeeTemplates(List<NewEmployeeTemplate> entitiesForSave, bool checkSecurity, bool excludeNotExisingEmployee)
        {
            if (entitiesForSave.IsCollectionNullOrEmpty())
                return new List<NewEmployeeTemplate>();

            var employeeNumbers = entitiesForSave.Select(x => x.EmployeeNumber).ToList();

            if (checkSecurity)
            {
                var employeeCaches = GetExistingEmployee(employeeNumbers);
            }
            // The calls run innermost first: SaveNewLeave gets this component; its result and this
            // go to SaveExitOfficialDuty; that result, the entities and the exclude flag go to
            // DoRegistrationCommunityEmployments.
            return new DiscussCommunityEmpComponent().DoRegistrationCommunityEmployments(new NewExitOfficialDutyComponent().SaveExitOfficialDuty(new NewLeaveComponent().SaveNewLeave(this), this), entitiesForSave, excludeNotExisingEmployee);
        }

        public List<NewEmployeeTemplate> SaveEmployeeTemplates(List<NewEmployeeTemplate> entitiesForSave)
        {
            // Each flag is true when its embedded integer is nonzero.
            return SaveEmployeeTemplates(entitiesForSave, EmbeddedDataReader.ReadInt32(42096) != 0, EmbeddedDataReader.ReadInt32(42100) != 0);
        }

        /// <summary>
        /// With a caller filter, only its Filter is rewritten and the same object is returned; with
        /// none, a first page of 20 rows sorted by employee number is built.
        /// </summary>
        PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> ApplyPagingFilter(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> filter)
        {
            if (filter != null)
            {
                filter.Filter = ApplyTemplateFilter(filter.Filter);
                return filter;
            }

            var defaultPagingData = new PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration>(0, 20, EmployeeTemplateSortEnumeration.EmployeeNumber, false,
                new EmployeeTemplateFilter().FilterEmpty<EmployeeTemplateFilter>());
            // The empty filter built above is replaced by the shared holder's template filter,
            // narrowed to the user's employees.
            defaultPagingData.Filter = ApplyTemplateFilter(EmployeeTemplateFilterHolder.TemplateFilter);
            return defaultPagingData;
        }
        EmployeeTemplateFilter ApplyTemplateFilter(EmployeeTemplateFilter filter)
        {
            var result = filter ?? new EmployeeTemplateFilter();

            var currentUserEmployees = GetCacheCurrentUserEmployeesLite();
            // Requested {1,2,3} and user {2,3,4} give {2,3}; no overlap gives an empty list, while
            // a null or empty request gives all of the user's employees.
            result.EmployeeNumbers = result.EmployeeNumbers.IsCollectionNotNullOrEmpty() ? result.EmployeeNumbers.Intersect(currentUserEmployees).ToList() : currentUserEmployees;
            return result;
        }

        /// <summary>
        /// Returns the same list it was given, so null or empty input comes back unchanged.
        /// </summary>
        public List<NewEmpShiftStandardFormat> SaveEmpShift(List<NewEmpShiftStandardFormat> allEmpShiftEntries)
        {
            if (allEmpShiftEntries.IsCollectionNullOrEmpty())
                return allEmpShiftEntries;

            var allKeys = allEmpShiftEntries.Select(m => m.EmployeeId).Distinct().ToList();

            foreach (var empKey in allKeys)
            {
                var empKeyLocal = empKey;
                var allRowForCurrentEmployee = allEmpShiftEntries.Where(m => m.EmployeeId == empKeyLocal).ToList();
                var allDtesForCurrentEmployee = allRowForCurrentEmployee.Select(m => m.Date).Distinct().ToList();
                foreach (var dte in allDtesForCurrentEmployee)
                {
                    var dteLocal = dte;
                    var startDate = PersianDateTimeHelper.GetStart(dteLocal);
                    var endDate = PersianDateTimeHelper.GetEnd(dteLocal);

                    var empNumbers = new List<long>();
                    // The employee id is passed as the single employee number for the range lookup
                    // below.
                    empNumbers.Add(empKeyLocal);

                    // For one employee with rows on two dates, this check runs twice, and each
                    // date's rows go through exactly one of the two save calls.
                    if (GetShiftsInRange(empNumbers, startDate, endDate).Count != 0)// حالت ویرایش
                    {
                        var currentEmpShit = allRowForCurrentEmployee.Where(m => m.Date == dteLocal).ToList();
                        SaveEmployeeShifts(currentEmpShit);
                    }
                    else
                    {
                        var currentEmpShit = allRowForCurrentEmployee.Where(m => m.Date == dteLocal).ToList();
                        SaveShifts(currentEmpShit);
                    }
                }
            }
            return allEmpShiftEntries;
        }

        public List<NewEmpShiftStandardFormat> PublicSearchForCurrentUserEmpShift(List<long> employeeNumbers, PersianDateTime startDate,
            PersianDateTime endDate)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
                return new List<NewEmpShiftStandardFormat>();

            // Existing employees are looked up first; the returned rows come only from
            // GetStandardFormatsForEmployees over the given range.
            var employeeValidationResult = GetExistingEmployee(employeeNumbers);
            return GetStandardFormatsForEmployees(employeeNumbers, startDate, endDate);
        }
    }
}
