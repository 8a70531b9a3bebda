/*
 * Saves, reads and summarizes employees' yearly spec rows. SaveEmpYearSpec splits the incoming
 * rows into inserts and updates by matching Id against stored rows. It checks each row's SpecCode
 * against the month spec titles and writes both groups with change logs in one transaction.
 * GetActiveEmpYearSpecForEmployee returns one employee's rows for a single year, limited to spec
 * codes whose titles are flagged IsSummaryApprovedComponent. The summary search first finds the
 * current user's employees, then loads one spec code's rows for that year and copies each match
 * onto that employee's summary.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        public List<NewEmpYearSpec> SaveEmpYearSpec(List<NewEmpYearSpec> yearSpecsForSave)
        {
            // A null list throws before any repository is created. An empty list gives empty
            // insert and update groups and is returned as passed.
            if (yearSpecsForSave == null)
            {
                throw Exceptions.OperationException(OperationResultStatus.NullArgumentException);
            }

            var empYearSpecRepository = NewUnitOfWork.GetEmpYearSpecRepository(this);
            var logChangeDataRepository = NewUnitOfWork.GetLogChangeDataRepository(this);

            // Duplicate employee numbers collapse, so rows for employees 5, 5 and 7 give the list
            // [5, 7].
            var empNumbers = yearSpecsForSave.Select(c => c.Emp_No).Distinct().ToList();

            var employeeCache = this.GetEmployeeCache(empNumbers);

            // The titles are loaded once with a PagingData that sets no filter, so each row's
            // SpecCode lookup below runs in memory.
            var monthSpecTitles =
                new NewMonthSpecTitleComponent(NewUnitOfWork, this, ServiceProvider).Search(new PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration>());

            // Stored rows are fetched for the whole batch and matched to incoming rows by Id in
            // the loop.
            var originalYearSpecsInDataBase = empYearSpecRepository.GetNewEmpYearSpecByEmployeeNumber(yearSpecsForSave);

            var customProperties = GetEditablePropertyForCorrectInformationOrChange().ToArray();

            var exceptionForCopyYearSpec = new List<string>();

            // Id, Emp_No and Year are left out when values are copied between the incoming and
            // stored rows, so those three fields are not copied.
            exceptionForCopyYearSpec.Add("Id");
            exceptionForCopyYearSpec.Add("Emp_No");
            exceptionForCopyYearSpec.Add("Year");
            var exceptionList = exceptionForCopyYearSpec;

            var yearSpecForCorrectioin = new List<NewEmpYearSpec>();
            var yearSpecForchange = new List<NewEmpYearSpec>();

            foreach (var yearSpecInDTO in yearSpecsForSave)
            {
                // A row whose Id matches no fetched row takes the insert path. A match takes the
                // update path.
                var yearSpecInDatabase = originalYearSpecsInDataBase.FirstOrDefault(c => c.Id == yearSpecInDTO.Id);
                var monthSpecTitle = monthSpecTitles.FirstOrDefault(c => c.SpecCode == yearSpecInDTO.SpecCode);
                // An unknown SpecCode throws inside the loop, before the transaction starts, so
                // nothing from the batch is written.
                if (monthSpecTitle == null)
                {
                    throw Exceptions.DalnoroEntityNotFoundException(OperationResultStatus.EntityNotFound, this.GetCurrentLanguageId(),
                        yearSpecInDTO.SpecCode, DalnoroExceptionSourceNameConst.MonthSpeceCode);
                }

                if (yearSpecInDatabase == null) // Do Insert
                {
                    // On the insert path the incoming object itself is validated and prepared.
                    // Those changes are visible in the list returned at the end.
                    ValidateAndCopySpecProperties(yearSpecInDTO, monthSpecTitle, customProperties);
                    PrepareSpec(yearSpecInDTO);
                    yearSpecForCorrectioin.Add(yearSpecInDTO);
                }
                else // Do Update
                {
                    // Overwrite new Values [ entity in dataBase ] to [ entity for Save ] 
                    DalnoroReflectionHelper.OverWriteValuesWithExceptionList(yearSpecInDTO, yearSpecInDatabase, exceptionList);
                    // On the update path the stored entity, not the incoming row, is validated,
                    // finalized and queued for saving.
                    ValidateAndCopySpecProperties(yearSpecInDatabase, monthSpecTitle, customProperties);
                    FinalizeSpec(yearSpecInDatabase);
                    yearSpecForchange.Add(yearSpecInDatabase);
                }
            }

            // Both groups and their log entries are written inside one TransactionScope. If any
            // call throws before Complete, the scope is disposed without completing and the work
            // is rolled back.
            using (var transactionScope = new TransactionScope())
            {

                empYearSpecRepository.UpdateMultiEmpYearSpecList(yearSpecForCorrectioin);
                logChangeDataRepository.InsertNewLog(yearSpecForCorrectioin,
                    ChangeTypesForLog.Insert, this);

                empYearSpecRepository.UpdateMultiEmpYearSpecList(yearSpecForchange);

                logChangeDataRepository.InsertNewLog(yearSpecForchange,
                    ChangeTypesForLog.Insert, this);

                transactionScope.Complete();
            }

            // The input list is returned. Insert rows carry the changes made above, while update
            // rows are the incoming objects rather than the stored entities that were saved.
            return yearSpecsForSave;

        }

        public List<NewEmpYearSpec> GetActiveEmpYearSpecForEmployee(long employeeNumber, int year)
        {
           // Only titles flagged IsSummaryApprovedComponent are loaded, and their spec codes bound
           // the search below.
           var monthTitleSpec= new NewMonthSpecTitleComponent(NewUnitOfWork, this, ServiceProvider).Search(new PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration>
            {
                Filter = new MonthSpecTitleFilter
                {
                    IsSummaryApprovedComponent = (true)
                }
            });
            var specCodeList = monthTitleSpec.Select(c => c.SpecCode).ToList();

            // Setting Year_From and Year_To to the same value limits the search to that one year
            // for the single employee.
            var empYearSpecList = new NewEmpYearSpecComponent(NewUnitOfWork, this, ServiceProvider).Search(new PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration>
            {
                Filter = new EmpYearSpecFilter
                {
                    Emp_No_List = new List<long> { employeeNumber },
                    Year_From = year,
                    Year_To = year,
                    SpecCode_List = specCodeList,
                }
            });

            return empYearSpecList;

        }

        public List<NewEmpYearSpec> SearchInCurrentUserEmpYearSpec(PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> searchInfo)
        {
            return QueryEmpYearSpecs(EnsurePagingData(searchInfo));
        }

        public List<NewEmpYearSpecSummary> SearchInCurrentUserEmpYearSpecForSpecCodeAndYear(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int specCode, int year)
        {
            var empList = SearchInCurrentUserEmployee(searchInfo, false);

            // With no employees the spec query is skipped and an empty list comes back.
            if (!empList.Any())
            {
                return new List<NewEmpYearSpecSummary>();
            }

            // Each employee summary becomes one result row, and spec values are filled in below.
            var result = Mapper.Mapper.ConvertList<NewDalnoroEmployeeSummary, NewEmpYearSpecSummary>(empList);

            var empNumbers = result.Select(c => c.Emp_No).ToList();

            var searchEmpYear = new PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration>
            {
                Filter = new EmpYearSpecFilter
                {
                    SpecCode_List = new List<int> { specCode },
                    Emp_No_List = empNumbers,
                    Year_From = year,
                    Year_To = year
                }
            };
            // Only rows for this one spec code, these employees and this year are requested.
            var empYearSpec = Search(searchEmpYear);

            result.ForEach(sum =>
            {
                // An employee without a matching row keeps only the mapped employee fields.
                var spec = empYearSpec.FirstOrDefault(c => c.Emp_No == sum.Emp_No && c.SpecCode == specCode);
                if (spec != null)
                {
                    sum.YearSpecId = spec.Id;
                    sum.SumDuration = spec.FinalDurationYear;
                    // SumValue keeps FinalValueYear's sign for backward rows and flips it
                    // otherwise. For example, a FinalValueYear of 12 gives 12 for a backward row
                    // and -12 for any other, while FinalValueYear is still copied as 12 below.
                    sum.SumValue = spec.IsBackwordRow ? spec.FinalValueYear : -spec.FinalValueYear;
                    sum.Auto_Remaining_Begin_YearMonth = spec.Auto_Remaining_Begin_YearMonth;
                    sum.Close_Date_YearMonth = spec.Close_Date_YearMonth;
                    sum.Duration_Year = spec.Duration_Year;
                    sum.Duration_Year_Permitted = spec.Duration_Year_Permitted;
                    sum.Duration_Year_Prop = spec.Duration_Year_Prop;
                    sum.DurationWorkTime_Year = spec.DurationWorkTime_Year;
                    sum.DurationWorkTime_Year_Permitted = spec.DurationWorkTime_Year_Permitted;
                    sum.DurationWorkTime_Year_Prop = spec.DurationWorkTime_Year_Prop;
                    sum.Fleet_Length_Km_StartOfYear = spec.Fleet_Length_Km_StartOfYear;
                    // Id is replaced with the spec row's Id, the same value as YearSpecId, instead
                    // of the value mapped from the employee summary.
                    sum.Id = spec.Id;
                    sum.DurationRefah_Year = spec.DurationRefah_Year;
                    sum.EmpStateName = spec.EmpStateName;
                    sum.FinalDurationYear = spec.FinalDurationYear;
                    sum.FinalValueYear = spec.FinalValueYear;
                    sum.IsBackwordRow = spec.IsBackwordRow;
                    sum.IsManualRow = spec.IsManualRow;
                    sum.IsSummaryApprovedComponent = spec.IsSummaryApprovedComponent;
                    sum.ManualValue_Month = spec.ManualValue_Month;
                    sum.MaxNegativeOrPositive_Value_Manually = spec.MaxNegativeOrPositive_Value_Manually;
                    sum.MaxNegative_Value = spec.MaxNegative_Value;
                    sum.MaxNegative_Value_Manually = spec.MaxNegative_Value_Manually;
                    sum.MaxPositive_Value = spec.MaxPositive_Value;
                    sum.MaxPositive_Value_Manually = spec.MaxPositive_Value_Manually;
                    sum.MonthSpecTitle = spec.MonthSpecTitle;
                    sum.Value_Month = spec.Value_Month;
                    sum.WaitingEmpState = spec.WaitingEmpState;
                    sum.InsertNew = spec.InsertNew;
                    sum.UpdateRow = spec.UpdateRow;
                    sum.DataBaseUpdateDateTime = spec.DataBaseUpdateDateTime;
                }
            });

            return result;
        }
    }
}
