/*
 * Adds a new employee and searches, counts and pages through existing employees. Adding an
 * employee first checks the employee count and looks up the section, this month's parameter file
 * and the branch config for the section's master branch. It then fills in and checks the entity
 * and runs one SQL batch of inserts inside a transaction scope. After that commit it creates data
 * files and records an activity notification. Some search overloads pass the predicate through
 * ModifyPredicateForSearchEmployee before querying, while the plain list overloads query with the
 * predicate as given.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Transactions;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Business.Shared;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
    using global::Dalnoro.Framework.BusinessBase.Shared;
    using global::Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using MD.PersianDateTime;
    using global::ServiceShared;
    using global::ServiceShared.HelperAndUtilities;

    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Joins three values with commas; for example, string.Format(CompositeKeyFormat, 5, 12, 3)
        /// gives "5,12,3".
        /// </summary>
        private const string CompositeKeyFormat = "{0},{1},{2}";

        private bool disposed;

        /// <summary>
        /// افزودن کارمند
        /// </summary>
        public Employee AddEmployeeWithDalnoroRelatedInformation(Employee entity)
        {
            // A null entity is rejected before any other component is created or any lookup runs.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Uknown);
            }

            // The count check comes first, so a failure here stops the method before the section
            // and parameter lookups and before any database write.
            this.ValidateEmployeeCount();

            // Both helper components share this component's Database and SharedParameter, and both
            // are disposed when the method leaves these blocks, including when it throws.
            using (SectionComponent sectionComponent = new SectionComponent(this.Database, this.SharedParameter))
            {
                using (AccountComponent accountComponent = new AccountComponent(this.Database, this.SharedParameter))
                {
                    // The section is found by the employee's Fix_BranchEmp_No. If no section is
                    // found, the error message is built from that same number.
                    SectionCache sectionCache = sectionComponent.FindCachedSection(entity.Fix_BranchEmp_No);

                    if (sectionCache == null)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.UnknownSection, string.Format(Resources.EntityComponentsMessage.AddEmployee, entity.Fix_BranchEmp_No));
                    }

                    SectionCache CurrentSection = sectionCache;
                    PersianDateTime now = PersianDateTime.Now;

                    using (var paramFileComponent = new ParamFileComponent(this.Database, this.SharedParameter))
                    {
                        List<int> fileNumbers = new List<int>();
                        // The search method takes a list of branch codes, so the master branch is
                        // wrapped in a one-element list. Now is passed as both range bounds, and
                        // only the first row returned is used.
                        fileNumbers.Add(CurrentSection.Fix_Branch_Master);

                        ParamFileMonthly paramFileMonthly = paramFileComponent.SearchByBranchCodesForPersianMonth(fileNumbers, now, now).FirstOrDefault();

                        if (paramFileMonthly == null)
                        {
                            throw new InputParameterValidationException(OperationResultStatus.UnknownMasterBranch);
                        }

                        ParamFileMonthly currentParamFileMonthly = paramFileMonthly;

                        // The branch config is looked up for the same master branch as the monthly
                        // parameters. A missing config is reported as UnknownSection, not as a
                        // master-branch error.
                        var branchConfigCache = paramFileComponent.FindCachedBranchConfigByCode(CurrentSection.Fix_Branch_Master);
                        if (branchConfigCache == null)
                        {
                            throw new InputParameterValidationException(OperationResultStatus.UnknownSection);
                        }

                        BranchConfigCache branchConfigCacheObject = branchConfigCache;

                        // PopulateMonthlyFields runs before ValidateMonthlyParameters, so the
                        // validation checks the entity after it has been filled from the same
                        // monthly row and branch config.
                        this.PopulateMonthlyFields(entity, currentParamFileMonthly, branchConfigCacheObject);

                        this.ValidateMonthlyParameters(entity, currentParamFileMonthly);

                        this.ValidateEmployeeDeletion(entity);

                        entity.Fix_Access_No = accountComponent.GetUserCache().Acc_No;
                        Employee result;

                        // The scope covers only the single SQL batch. The data-file insert and the
                        // activity notification run after Complete, outside this transaction.
                        using (TransactionScope transactionScope = this.CreateTransactionScope())
                        {
                            EmpBranch empBranch = new EmpBranch();
                            empBranch.Fix_EmpBranch_EmpNo = entity.Emp_No;
                            // currentEmpBranch points to the same object as empBranch, so values
                            // set through either name land in one EmpBranch record.
                            EmpBranch currentEmpBranch = empBranch;

                            PersianDateTime currentDate = PersianDateTime.Now;
                            // FromDate takes only the date part of the Persian now, while
                            // RegisterDate on the next line keeps the full timestamp converted to
                            // DateTime.
                            currentEmpBranch.Fix_EmpBranch_FromDate = currentDate.Date;
                            empBranch.Fix_EmpBranch_RegisterDate = (DateTime)PersianDateTime.Now;
                            empBranch.Fix_EmpBranch_RefBranch = CurrentSection.Fix_Branch_Master;

                            // The employee insert, the employee-branch insert and the history row
                            // are concatenated into one SQL string. They go to the database in a
                            // single ExecuteSqlCommand call.
                            StringBuilder queryBuilder = new StringBuilder();
                            queryBuilder.Append(DataHistoryMessage.AddEmployee(entity));
                            queryBuilder.Append(DataHistoryMessage.AddEmpBranch(currentEmpBranch));

                            var logEmployeeBusinessObject = new LogEmployeeBusinessObject(this.Database, this.SharedParameter);
                            // The history row takes the employee number, an empty string, today as
                            // a short-date integer and the current time as an integer.
                            queryBuilder.Append(logEmployeeBusinessObject.InsertDataHistory(entity.Emp_No, string.Empty, PersianDateTime.Now.ToShortDateInt(), PersianDateTime.Now.ToTimeInt()));

                            string dataHistoryMessageString = queryBuilder.ToString();

                            this.Database.Database.ExecuteSqlCommand(dataHistoryMessageString);

                            // Without Complete, disposing the scope rolls back the batch and the
                            // employee is never stored.
                            transactionScope.Complete();
                            result = entity;
                        }

                        try
                        {
                            // The employee is already committed here, so a data-file failure goes
                            // to ExceptionHandler and the method carries on. The insert result is
                            // not read.
                            using (var dataFileComponent = new DataFileComponent(this.Database, this.SharedParameter))
                            {
                                List<int> empNumbers = new List<int>();
                                empNumbers.Add(entity.Emp_No);
                                DataFileInsertFromUnknownResult insertResult = dataFileComponent.InsertDataFilesFromUnknown(empNumbers);
                            }
                        }
                        catch (Exception exception)
                        {
                            ExceptionHandler(exception);
                        }

                        try
                        {
                            this.RecordEmployeeCreated(result);
                        }
                        catch (Exception ex)
                        {
                            // This catch cancels the pending activity-notification changes and
                            // throws. The SQL batch committed above is not rolled back on this
                            // path.
                            ActivityNotificationView.CancelChanges();

                            // The error message is built from the text "Employee", the error text
                            // from DataHistoryRecordSave and the employee number.
                            throw new InputParameterValidationException(
                                OperationResultStatus.DestinationBranchActivityNotificationError,
                                string.Format(Resources.EntityComponentsMessage.DescOperationFailed, "Employee", DataHistoryRecordSave.GetErrorStringMessage(ex), entity.Emp_No));
                        }

                        return result;
                    }
                }
            }
        }

        public List<int> HasAccessToEmployee(List<int> employeeNumbers)
        {
            // Returns the numbers of the given employees that GetCachedEmployee returns. Any
            // requested number it does not return is left out of the result.
            return this.GetCachedEmployee(employeeNumbers).Select(a => a.Emp_No).ToList();
        }

        public List<int> PublicSearchForCurrentUserEmployeeNumberForActive(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            // A null predicate returns null rather than an empty list.
            if (predicate != null)
            {
                ServicePredicateBuilder<ViewEmployee> currentPredicate = predicate;

                // The modification is applied to the same builder instance that the caller passed
                // in.
                this.ModifyPredicateForSearchEmployee(currentPredicate);

                IQueryable<ViewEmployee> queryable = this.QueryViewEmployees2(currentPredicate);

                return queryable.Select(row => row.Emp_No).ToList();
            }

            return null;
        }

        public List<int> PublicSearchForCurrentUserEmployeeNumberForActive(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            // Unlike the ViewEmployee overload, a null predicate is not rejected here. It skips
            // the modification and is passed on to QuerySummaries unchanged.
            if (predicate != null)
            {
                this.ModifyPredicateForSearchEmployee(predicate);
            }

            IQueryable<EmployeeSummaryInformation> queryable = this.QuerySummaries(predicate);

            return queryable.Select(row => row.Emp_No).ToList();
        }

        public int PublicSearchForCurrentUserEmployeeCountForActive(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            // The count overloads call ModifyPredicateForSearchEmployee without a null check.
            this.ModifyPredicateForSearchEmployee(predicate);
            return this.QueryViewEmployees2(predicate).Count();
        }

        public int PublicSearchForCurrentUserEmployeeCountForActive(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            this.ModifyPredicateForSearchEmployee(predicate);
            return this.QuerySummaries(predicate).Count();
        }

        public List<Employee> PublicSearchForEmployee(ServicePredicateBuilder<Employee> predicate)
        {
            // This method and the list methods below query with the predicate exactly as given,
            // without ModifyPredicateForSearchEmployee.
            return this.QueryEmployees2(predicate).ToList();
        }

        public List<ViewEmployee> PublicSearchForCurrentUserEmployeeForActive(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            return this.QueryViewEmployees2(predicate).ToList();
        }

        public List<EmployeeSummaryInformation> PublicSearchForCurrentUserEmployeeSummaryInformationForActive(
            ServicePredicateBuilder<ViewEmployee> predicate)
        {
            return this.CreateEmployeeSummaryInformationQuerableForSearch(predicate);
        }

        /// <summary>
        /// جستجوی اطلاعات شیفت و فرمت استاندارد کارمندان با داپر
        /// </summary>
        /// <param name="empNo">شماره پرسنل</param>
        /// <param name="startDate">تاریخ شروع فرمت استاندارد برای بازه جستجو</param>
        /// <param name="endDate">تاریخ پایان فرمت استاندارد برای بازه جستجو</param>
        /// <returns>رکوردهای یافت شده</returns>
        public List<EmpShiftStandardFormat> PublicSearchEmployeeShiftStandardFormatWithDapper(List<int> empNo, PersianDateTime startDate, PersianDateTime endDate)
        {
            return this.GetStandardFormatShifts(empNo, startDate, endDate);
        }

        public List<EmployeeSummaryInformation> PublicSearchForCurrentUserEmployeeSummaryInformationForActive(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            return this.QuerySummaries(predicate).ToList();
        }

        /// <summary>
        /// دریافت کارمند بعدی و قبلی
        /// </summary>
        /// <param name="currentEmployeeNumber">شماره پرسنلی کارمند جاری</param>
        /// <param name="sortField">مقدار فیلد مورد نظر جهت مرتب سازی لیست</param>
        /// <param name="filterType">نوع فیلتر مورد نظر</param>
        /// <returns>کارمند بعدی/قبلی</returns>
        public EmployeeNextAndPrevious GetNextAndPreviousForActive(int currentEmployeeNumber, EmployeeSortEnumeration sortField, EmployeeNextAndPreviousFilterType filterType)
        {
            // The sort field is passed on by its enum member name.
            string sortFieldString = sortField.ToString();
            List<int> empNumberWithExternalSortOrder;
            // CurrentEmployees keeps cached employees whose IsActive is true, and IsNotActive
            // keeps those whose IsActive is false. Any other filter type returns null without a
            // lookup.
            switch (filterType)
            {
                case EmployeeNextAndPreviousFilterType.CurrentEmployees:
                    empNumberWithExternalSortOrder =
                        this.FindActiveCachedEmployees(m => m.IsActive).Select(m => m.Emp_No).ToList();
                    break;
                case EmployeeNextAndPreviousFilterType.IsNotActive:
                    empNumberWithExternalSortOrder =
                        this.FindActiveCachedEmployees(m => !m.IsActive).Select(m => m.Emp_No).ToList();
                    break;
                default:
                    return null;
            }

            // A fresh EmployeeComponent on the same Database and SharedParameter is handed to
            // GetEmployeeNextAndPrevious, and this method does not dispose it.
            return this.GetEmployeeNextAndPrevious(new EmployeeComponent(this.Database, this.SharedParameter), empNumberWithExternalSortOrder, currentEmployeeNumber, sortFieldString);
        }

        public bool CheckPersNumberExistent(Int64 checkValue)
        {
            // A new SharedEmployeeComponent is created for each check and disposed after the cache
            // lookup.
            using (var empSharedComponent = new SharedEmployeeComponent())
            {
                return empSharedComponent.CacheContainsPersonnelNo(checkValue);
            }
        }
    }
}
