/*
 * Copies one spec's value from a chosen month of one year into a chosen month of another year (or
 * the same year) for the employees matched by a search. Both months are checked first. The spec
 * title is then looked up for its default value. Next, the source and target year rows for those
 * employees are loaded with two filters that differ only in year. Each source row either creates a
 * new target row or updates the existing one, and the month columns are reached by reflection. All
 * inserts, updates and their change-log entries are written in one transaction scope.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using ServiceShared.ServiceLayerShared;


#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        public void CopyEmpYearSpecToNewMonth(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int specCode,
                                      int oldYear, int oldMonth, int newYear, int newMonth)
        {
            // Values outside 1..12 are rejected for both the source and the target month.
            if (oldMonth < 1 || oldMonth > 12)
            {
                throw new InputParameterValidationException(OperationResultStatus.Failed, 
                    String.Format("فیلد ماه باید عددی بین 1 تا 12 باشد. مقدار وارد شده {0} است.", oldMonth));
            }

            if (newMonth < 1 || newMonth > 12)
            {
                throw new InputParameterValidationException(OperationResultStatus.Failed, 
                    String.Format("فیلد ماه باید عددی بین 1 تا 12 باشد. مقدار وارد شده {0} است.", newMonth));
            }

            // Only the employee codes are kept; they restrict both year-spec queries below to the
            // employees selected by searchInfo.
            var employees = GetEmployeeInfo(searchInfo, true).ToList().Select(emp => emp.Code).ToList();

            // The matching title supplies DefaultValue, which fills the untouched months of any
            // newly created target row. If no title has this code, nothing is read or written and
            // an exception is thrown instead.
            var fromSpecTitle= GetPeriodSpecTitleNextDtos(ObjectTypes.NewMonthSpecTitle).Cast<NewMonthSpecTitle>()
                .FirstOrDefault(title => title.Code == specCode);
            if (fromSpecTitle == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Failed_OrganizationLocked);
            }
            // The property is picked by name, "M" plus the month number. The range check above
            // guarantees that M1..M12 exist, so GetProperty cannot return null here.
            PropertyInfo fromSpecTitlePropertyInfo = typeof (NewEmpYearSpec).GetProperty("M" + oldMonth);
            
            // For example, newMonth = 7 selects property M7 as the destination column.
            PropertyInfo toSpecTitlePropertyInfo = typeof(NewEmpYearSpec).GetProperty("M" + newMonth);
              
            // The source filter limits rows to this one spec code and to oldYear alone, because
            // FromYear and ToYear are both set to it.
            PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> pagingData = new PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration>();

            EmpYearSpecFilter empYearSpecFilter = new EmpYearSpecFilter(); 
            
            List<int> specCodes = new List<int>();
            specCodes.Add(specCode);
            empYearSpecFilter.OnlyNecessarySpecCodesList = specCodes;
            empYearSpecFilter.FromYear = oldYear;
            empYearSpecFilter.ToYear = oldYear;

            empYearSpecFilter.SelectedEmployeeCodes = employees;


            pagingData.Filter = empYearSpecFilter;

            // The target filter is identical except that it covers newYear, so it finds rows that
            // already exist in the destination year.
            PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> pagingData2 = new PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration>();

            EmpYearSpecFilter empYearSpecFilter2 = new EmpYearSpecFilter();

            specCodes = new List<int>();
            specCodes.Add(specCode);
            empYearSpecFilter2.OnlyNecessarySpecCodesList = specCodes;
            empYearSpecFilter2.FromYear = newYear;
            empYearSpecFilter2.ToYear = newYear;

            empYearSpecFilter2.SelectedEmployeeCodes = employees;
            

            pagingData2.Filter = empYearSpecFilter2;

            List<NewEmpYearSpec> fromEmpYearSpecs = QueryEmpYearSpecs(pagingData);
            List<NewEmpYearSpec> toEmpYearSpecs = QueryEmpYearSpecs(pagingData2);

            List<NewEmpYearSpec> empYearSpecsForInsert = new List<NewEmpYearSpec>();
            List<NewEmpYearSpec> empYearSpecsForUpdate = new List<NewEmpYearSpec>();


            // Only employees that have a source row are processed. Employees with a target row but
            // no source row are left unchanged.
            foreach (var employeeCode in fromEmpYearSpecs)
            {
                // This local copy is what the lambda below captures, so the lookup matches the
                // current source row.
                var employeeCode1 = employeeCode;
                // A target row is matched on EmployeeCode alone; the query already fixed the spec
                // code and year.
                NewEmpYearSpec personalSpecs = toEmpYearSpecs.FirstOrDefault(emp => emp.EmployeeCode == employeeCode1.EmployeeCode);
                if (personalSpecs == null)
                {
                    NewEmpYearSpec newEmpYearSpec = new NewEmpYearSpec();
                    newEmpYearSpec.EmployeeCode = employeeCode.EmployeeCode;
                    newEmpYearSpec.Year = (short) newYear;
                    // A new row starts with the title's default in all twelve months, so only the
                    // destination month differs from the default afterwards.
                    newEmpYearSpec.M1 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M2 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M3 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M4 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M5 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M6 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M7 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M8 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M9 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M10 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M11 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.M12 = fromSpecTitle.DefaultValue;
                    newEmpYearSpec.SpecCode = specCode;

                    // Example: with oldMonth 3 and newMonth 7, the new row gets the source row's
                    // M3 value in M7 and the default in the other eleven months.
                    toSpecTitlePropertyInfo.SetValue(newEmpYearSpec, fromSpecTitlePropertyInfo.GetValue(employeeCode, null));
                    empYearSpecsForInsert.Add(newEmpYearSpec);
                    
                }
                else
                {

                    // For an existing row, only the destination month is overwritten; its other
                    // eleven months keep their stored values.
                    toSpecTitlePropertyInfo.SetValue(personalSpecs, fromSpecTitlePropertyInfo.GetValue(employeeCode, null));

                    empYearSpecsForUpdate.Add(personalSpecs);
                }
            }

            var empYearSpecDataRepository = changeDataRepositorySelector.Select<IEmpYearSpecRepository>(this);

            var logChangeDataRepository = changeDataRepositorySelector.Select<ILogChangeDataRepository>(this);
            // The inserts, updates and both log writes form one unit. If any call throws before
            // Complete, disposing the scope rolls them all back.
            using (TransactionScope scope = TransactionScopeFactory.CreateNewTransactionScope())
            {
                empYearSpecDataRepository.Insert(empYearSpecsForInsert); 
                // Each batch is logged with its change type and the employee taken from the
                // session, right after that batch is written.
                logChangeDataRepository.InsertNewLog(empYearSpecsForInsert, ChangeTypesForLog.Insert, GetEmployeeFromSession());

                empYearSpecDataRepository.Update(empYearSpecsForUpdate);
                logChangeDataRepository.InsertNewLog(empYearSpecsForUpdate, ChangeTypesForLog.Update, GetEmployeeFromSession());
                scope.Complete();
            }
        }

        /// <summary>
        /// Returns the year-spec rows that match the paging filter. It serves both the source and
        /// the target lookups above.
        /// </summary>
        internal List<NewEmpYearSpec> QueryEmpYearSpecs(PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> pagingData)
        {
            return
                changeDataRepositorySelector.Select<IEmpYearSpecRepository>(this).GetAllFilteredEmpyearSpecForLogging(
                    pagingData);
        }


    }
}
