namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::Dalnoro.Data;
    using global::ServiceShared;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.Data.SqlClient;
    using System.Data;
    using global::Dalnoro.Business.Dalnoro.HelperAndUtilities;
    using System.Transactions;
    using MD.PersianDateTime;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using System.Data.Entity;
    using LinqKit;


    public partial class OversComponent : BaseComponent
    {
        #region Public methods

        /// <summary>
        /// این متد اضافه کاری هایی را که با شرایط جستجوی دریافتی مطابقت دارند حذف می کند
        /// </summary>
        /// <param name="predicate"></param>
        public int DeleteOversByPredicate(ServicePredicateBuilder<Over> predicate,
            OverDataTypeEnumeration overDataType)
        {
            // Only records within the scope of QueryScopedOvers are deleted.
            var oversQuery = QueryScopedOvers(predicate);
            // The ids are read into a list first, so the query runs once before any row is
            // deleted.
            var oversId = oversQuery.Select(row => row.Id).ToList();
            // The two false flags match those used by DeleteOverById.
            return DeleteOvers(oversId, overDataType, false, false);
        }

        /// <summary>
        /// در صورت در یافت لیست از شناسه ها برای حذف اضافه کاری های انها استفاده می شود
        /// </summary>
        /// <param name="ids"></param>
        public void DeleteOverById(List<int> ids, OverDataTypeEnumeration overDataType)
        {
            // Uses the same delete path and flags as the predicate-based delete.
            var affectedRowCount = DeleteOvers(ids, overDataType, false, false);
        }

        /// <summary>
        /// داده ها به فرم گروهی ذخیره می شوند
        /// </summary>
        /// <param name="oversForSave"></param>
        public List<OverSaveResult> BulkSaveOversAsGroupForEachEmployee(List<Over> oversForSave)
        {
            // Every record in the list is saved as Gov overtime, whatever type it already carries.
            return BuildOverSaveResults(oversForSave, OverDataTypeEnumeration.Gov, false);
        }

        /// <summary>
        /// ذخیره اضافه کاری خارج از محدوده ی در قالب گروهی برای هر کارمند
        /// </summary>
        /// <param name="oversForSave"></param>
        public List<OverSaveResult> BulkSaveOutOfWorkAsGroupForEachEmployee(List<Over> oversForSave)
        {
            // Every record in the list is saved as out-of-work, whatever type it already carries.
            return BuildOverSaveResults(oversForSave, OverDataTypeEnumeration.OutOfWork, false);
        }

        /// <summary>
        /// این متد اضافه کاری هایی که با توجه به محدودیت زماب و تاریخ بر روی کارمند مشخص شده ذخیره می شوند
        /// </summary>
        /// <param name="employeeNumber"></param>
        /// <param name="overTime"></param>
        /// <param name="prevTime"></param>
        /// <param name="bainTime"></param>
        /// <param name="afterTime"></param>
        public List<OverSaveResult> SaveOversWithPredicateAsGroupForEmployeeNumber(int employeeNumber, PersianDateTime startDatePersian
            , PersianDateTime endDatePersian, int? overTime, int? prevTime, int? bainTime, int? afterTime)
        {

            // Equal start and end dates are refused before any employee lookup, so a zero-length
            // range never reaches the save.
            if (startDatePersian.AreEqual(endDatePersian))
                throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.InvalidInput_StartDateAndEndDateMustEqual);

            // The employee component shares this component's Database and SharedParameter and is
            // disposed before the save runs, so the status checks and the save use the same
            // context.
            using (EmployeeComponent componet = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                    var employeeSummary = componet.GetEmployeeSummaries(row => row.Emp_No == employeeNumber).FirstOrDefault();
                // When no summary matches the employee number, the request is refused as access
                // denied rather than reported as not found.
                if (employeeSummary == null)
                    {
                        throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.AccessDenied_YouAreNotAllowToAddDataForInputEmployee);
                    }

                    // Overtime is only saved for employees that are neither active nor exited.
                    // Both checks must pass before the predicate is built.
                    if (employeeSummary.IsActive())
                        {
                            throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.InvalidInput_YouAreNotAllowToAddDataForActiveEmployees);
                        }

                    // Exited employees are refused here, while the out-of-work save for one
                    // employee requires an exited employee. Keep the two rules distinct.
                    if (employeeSummary.IsExit())
                        {
                            throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.InvalidInput_YouAreNotAllowToAddDataForExitedEmployees);
                        }}

            // The predicate is rebuilt on the employee number alone, so the single-employee save
            // goes through the same SaveOvers path as the group saves.
            var predicate = new ServicePredicateBuilder<EmployeeSummaryInformation>();
            predicate.AddCriteria(new Criteria<EmployeeSummaryInformation>().And(emp => emp.Emp_No, OperatorEnum.Equal, employeeNumber));

            // Out-of-work time is passed as 0 because this is a Gov save. The final true marks the
            // call as a single-employee save.
            return SaveOvers(predicate, OverDataTypeEnumeration.Gov, startDatePersian, endDatePersian, overTime, prevTime, bainTime, afterTime, 0, true);
        }


        /// <summary>
        /// این متد اضافه کاری هایی که با توجه به محدودیت زماب و تاریخ تعیین شده در قالب 
        /// 
        /// </summary>
        /// <param name="predicat"></param>
        /// <param name="startDatePersian"></param>
        /// <param name="endDatePersian"></param>
        /// <param name="overTime"></param>
        /// <param name="prevTime"></param>
        /// <param name="bainTime"></param>
        /// <param name="afterTime"></param>
        public List<OverSaveResult> SaveOversWithPredicateAsGroupForEachEmployee(ServicePredicateBuilder<EmployeeSummaryInformation> predicat, PersianDateTime startDatePersian
            , PersianDateTime endDatePersian, int? overTime, int? prevTime, int? bainTime, int? afterTime)
        {
            // Same Gov path as the single-employee save, but without the status checks. The final
            // false marks it as a group save.
            return SaveOvers(predicat, OverDataTypeEnumeration.Gov
                , startDatePersian, endDatePersian, overTime, prevTime, bainTime, afterTime, 0, false);
        }

        /// <summary>
        /// این متد خروج از محدوده ای که براساس پردیکت های دریافتی و تایم دریافتی برای کارمندان ذخیره می شود
        /// </summary>
        /// <param name="predicat"></param>
        /// <param name="startDatePersian"></param>
        /// <param name="endDatePersian"></param>
        /// <param name="outOfWorkTime"></param>
        public List<OverSaveResult> SaveOutOfWorkWithPredicateAsGroupForEachEmployee(ServicePredicateBuilder<EmployeeSummaryInformation> predicat, PersianDateTime startDatePersian
            , PersianDateTime endDatePersian, int outOfWorkTime)
        {
            // For out-of-work records the four overtime parts are null and outOfWorkTime carries
            // the amount.
            return SaveOvers(predicat, OverDataTypeEnumeration.OutOfWork
                , startDatePersian, endDatePersian, null, null, null, null, outOfWorkTime, false);
        }


        public List<OverSaveResult> SaveOutOfWorkWithPredicateAsGroupForEmployeeNumber(int employeeNumber, PersianDateTime startDatePersian
    , PersianDateTime endDatePersian, int outOfWorkTime)
        {
            // Same date rule as the overtime save for one employee: equal start and end dates are
            // refused.
            if (startDatePersian.AreEqual(endDatePersian))
                throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.InvalidInput_StartDateAndEndDateMustEqual);

            using (EmployeeComponent componet = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                // A missing summary is treated as access denied, as in the overtime save.
                var employeeSummary = componet.GetEmployeeSummaries(row => row.Emp_No == employeeNumber).FirstOrDefault();
                if (employeeSummary == null)
                {
                    throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.AccessDenied_YouAreNotAllowToAddDataForInputEmployee);
                }

                if (employeeSummary.IsActive())
                {
                    throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.InvalidInput_YouAreNotAllowToAddDataForActiveEmployees);
                }

                // Unlike the overtime save, out-of-work time for one employee is only accepted
                // once the employee has exited and is not active.
                if (!employeeSummary.IsExit())
                {
                    throw DalnoroComponentExceptionFactory.Create(OperationResultStatus.InvalidInput_YouAreNotAllowToAddDataForNotExitedEmployees);
                }
            }

            // The criteria match only this employee number, so the save touches one employee even
            // though it uses the group path.
            var predicate = new ServicePredicateBuilder<EmployeeSummaryInformation>();
            predicate.AddCriteria(new Criteria<EmployeeSummaryInformation>().And(emp => emp.Emp_No, OperatorEnum.Equal, employeeNumber));


            
            // Overtime parts are null for out-of-work records. The final true marks the call as a
            // single-employee save.
            return SaveOvers(predicate, OverDataTypeEnumeration.OutOfWork,startDatePersian,endDatePersian ,
                  null,null,null,null,outOfWorkTime , true);
        }

        /// <summary>
        /// این متد لیستی از اضافه کاری ها را با توجه به پیدیکت دریافت شده بر می گرداند
        /// </summary>
        /// <param name="predicate"></param>
        public List<Over> PublicSearchForCurrentUserOver(ServicePredicateBuilder<Over> predicate)
        {
            // ToList runs the query immediately, so the caller receives loaded entities rather
            // than a deferred query.
            return GetOvers(predicate).ToList();
        }

        /// <summary>
        /// این متد تعداد درج ها را با توجه به پیدیکت دریافت شده بر می گرداند
        /// </summary>
        /// <param name="predicate"></param>
        public int PublicSearchForCurrentUserOverCount(ServicePredicateBuilder<Over> predicate)
        {
            // A null predicate is rejected before the count query is built.
            Guard.ArgumentNotNull(predicate, "predicate");
            // Count is computed on the same query as the search, so the count and the search
            // results agree for a given predicate.
            return GetOvers(predicate).Count();
        }

        /// <summary>
        /// متد محاسبه خلاصه اطلاعات اضافه کاری براساس
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="startSatePersian"></param>
        /// <param name="endDatePersian"></param>
        /// <param name="groupingField"></param>

        public List<global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto.SumOfOversWithFiledGroupingResult> CalculateOverSummaryInfoForForCurrentUserAuthorizedEmployees(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startSatePersian
            , PersianDateTime endDatePersian, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // Employees are selected by the predicate first, then their overs in the date range
            // are summed per grouping field.
            var resultEmployeeNumbers = SelectEmployeeNumbers(predicate);
            return GetOverSumsGrouped(resultEmployeeNumbers, startSatePersian, endDatePersian, groupingField);
        }

        public List<KeyValuePair<int, int>> PublicSearchForCurrentUserOverCountOverlappedWithIntervalSeparatedByEmployee(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian
            , PersianDateTime endDatePersian)
        {
            // Employees are selected by the predicate first, then overs overlapping the interval
            // are counted for each of them.
            var resultEmployeeNumbers = SelectEmployeeNumbers(predicate);
            return CountOversPerEmployee(resultEmployeeNumbers, startDatePersian, endDatePersian);
        }
        #endregion

        private const string PercentFormat = "{0}%{1}";

    }


}
