using System.Collections.Generic;
using System.Data;
using System.Linq;

using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using MD.PersianDateTime;

using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// کامپوننت موتور محاسبات
    /// </summary>
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// محاسبه کارکرد ساعتی کارکرد(حضور و غیاب) پرسنل بر اساس فیلتر ورودی
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="startDatePersian"></param>
        /// <param name="endDatePersian"></param>
        /// <param name="isView"></param>
        /// <param name="isSummaryReportOnly"></param>
        /// <returns></returns>
        public DtoCalculationHourlyResult[] HourlyKarkard(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool isView, bool isSummaryReportOnly, bool reduceFoodTime)
        {
            // Creating component
            using (UtilityComponent utilityComponent = new UtilityComponent(this.Database, this.SharedParameter))
            {
                // The access check runs before any validation or data access. The utility
                // component is disposed right away, because the check is its only job here.
                utilityComponent.CheckCalculationAccess();
            }

            #region Validation
            // The predicate must carry a date range before any employee query runs. Without one,
            // the closed-period check below has nothing to test.
            ValidationHelper.ValidateDateRangeNotNull(predicate);
            #endregion
            #region Validation
            // The period check runs after the date-range check, so it can rely on the range being
            // present in the predicate.
            ValidationHelper.ValidatePeriodIsClosed(predicate);
            #endregion

            // Creating Component
            using (EmployeeComponent employeeComponent = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                // Filter the Employee records
                var filteredRecords = employeeComponent.QuerySummaries(predicate);

                // Generate a list by his filter Pay Nos
                var payNoList = filteredRecords.Select(row => row.Emp_No).ToList();

                // is list Empty or null
                if (CollectionHelper.IsCollectionNullOrEmpty(payNoList))
                    return new DtoCalculationHourlyResult[0];

                /*---------------------------------------------*/

                // مشخصاتی که باید به فراخوانی داده شود
                CalculationHourlyEngineConfiguration calculationSettings = new CalculationHourlyEngineConfiguration(
                    // مقادیر مرتبط با محاسبات
                    1, true, true, true, (isView ? CalculationSaveProcessEumeration.OnView : CalculationSaveProcessEumeration.OnSave), true, true,
                    // مقادیر مرتبط با داده های ورودی
                    new CalculationHourlyEngineOverwriteableConfiguration()
                    {
                        FoodTimeOnlyUseCardType = reduceFoodTime,
                        ProjectMissionTimeOnlyUseCardType = reduceFoodTime,
                        ProjectOverTimeOnlyUseCardType = reduceFoodTime,
                    },
                    // مقادیر مرتبط با خروجی
                    false, false, CalculationLoadTypeEumeration.Custom, false);

                // The global view-only mode overrides whatever the constructor set above. It
                // forces the on-view save process and turns off saving of results, daily work and
                // monthly work, so this call can never persist anything in that mode.
                if (CalculationEngineSettings.IsViewOnlyMode)
                {
                    calculationSettings.SaveProcess = CalculationSaveProcessEumeration.OnView;
                    calculationSettings.SaveResult = false;
                    calculationSettings.SaveDailyWork = false;
                    calculationSettings.SaveMonthlyWork = false;
                }

                // The processor receives only the employee numbers that the predicate selected,
                // along with the given date range. Disposing it when the block ends releases what
                // it holds before the employee component is disposed.
                using (HourlyCalculationProcessor2 processor = new HourlyCalculationProcessor2(this.Database, this.SharedParameter, payNoList, startDatePersian, endDatePersian, calculationSettings))
                {
                    // The work data is built once and passed straight on. isSummaryReportOnly
                    // decides whether the caller gets full results or only summaries.
                    return BuildHourlyResults(processor.BuildEmployeeWorkData(), isSummaryReportOnly);
                }
            }
        }

        /// <summary>
        /// محاسبات کارکرد حضور و غیاب پرسنل بر اساس پرسنل و بازه زمانی داده شده
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="startDatePersian"></param>
        /// <param name="endDatePersian"></param>
        public void HourlyKarkardSaveOnly(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool isSummaryReportOnly, bool reduceFoodTime)
        {
            // Creating component
            using (UtilityComponent utilityComponent = new UtilityComponent(this.Database, this.SharedParameter))
            {
                // As in HourlyKarkard, access is checked before anything else is read or written.
                utilityComponent.CheckCalculationAccess();
            }

            #region Validation
            // The date range must be present before the closed-for-save check can run.
            ValidationHelper.ValidateDateRangeNotNull(predicate);
            #endregion
            #region Validation
            // Saving uses its own closed-period check, separate from the one used for viewing. A
            // period can be open for viewing but closed for saving.
            ValidationHelper.ValidatePeriodIsClosedForSave(predicate);
            #endregion

            // Creating component
            using (EmployeeComponent employeeComponent = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                // Filter the Employee records
                var filteredRecords = employeeComponent.QuerySummaries(predicate);

                // Generate a list by his filter Pay Nos
                var payNoList = filteredRecords.Select(row => row.Emp_No).ToList();

                // is list Empty or null
                if (CollectionHelper.IsCollectionNullOrEmpty(payNoList))
                    return;

                /*---------------------------------------------*/

                // مشخصاتی که باید به فراخوانی داده شود
                CalculationHourlyEngineConfiguration calculationSettings = new CalculationHourlyEngineConfiguration(
                    // مقادیر مرتبط با محاسبات
                    1, true, false, false, CalculationSaveProcessEumeration.SaveOnly, true, true,
                    // مقادیر مرتبط با داده های ورودی
                    new CalculationHourlyEngineOverwriteableConfiguration()
                    {
                        FoodTimeOnlyUseCardType = reduceFoodTime,
                        ProjectMissionTimeOnlyUseCardType = reduceFoodTime,
                        ProjectOverTimeOnlyUseCardType = reduceFoodTime,
                    },
                    // مقادیر مرتبط با خروجی
                    false, false, CalculationLoadTypeEumeration.MinLoad, false);

                // MinLoad is used here instead of Custom. Only what saving needs is loaded, since
                // nothing is returned.
                using (HourlyCalculationProcessor2 processor = new HourlyCalculationProcessor2(this.Database, this.SharedParameter, payNoList, startDatePersian, endDatePersian, calculationSettings))
                {
                    // The return value is discarded. This method exists only for the save side
                    // effects set by SaveOnly in the configuration above.
                    processor.BuildEmployeeWorkData();
                }
            }
        }

        /// <summary>
        /// متد دریافت کارت های روزانه
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="startDatePersian"></param>
        /// <param name="endDatePersian"></param>
        /// <param name="fieldsDailyWork"></param>
        /// <param name="dataFileCount"></param>
        /// <param name="isView"></param>
        /// <param name="reportMonthlyParams"></param>
        /// <param name="excludeEmptyDataFiles"></param>
        /// <returns></returns>
        public DataSet GetDailyWork(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<CardNumberEnumeration> fieldsDailyWork, int dataFileCount, bool isView, bool reportMonthlyParams, bool excludeEmptyDataFiles)
        {
            // Creating component
            using (UtilityComponent utilityComponent = new UtilityComponent(this.Database, this.SharedParameter))
            {
                // The access check comes first. Unlike the hourly methods, this one validates only
                // that the predicate is not null, not its date range or period.
                utilityComponent.CheckCalculationAccess();
            }

            // Creating dataset
            DataSet dailyworkDataSet = new DataSet("DailyWorkDataSet");

            #region Validation
            // Only null is rejected here. A predicate with no date range is passed on to the
            // employee query as it is.
            ValidationHelper.ValidateNotNull(predicate);
            #endregion

            if (fieldsDailyWork == null)
            {
                // A null field list falls back to the shared default fields. An empty list is not
                // replaced and is passed on as it is.
                fieldsDailyWork = PublicPurposesDefinitions.DefaultDailyWorkFields;
            }

            // Creating component
            using (EmployeeComponent employeeComponent = new EmployeeComponent(this.Database, this.SharedParameter))
            using (AccountComponent accountComponent = new AccountComponent(this.Database, this.SharedParameter))
            {
                // Filter the Employee records
                var filteredRecords = employeeComponent.QuerySummaries(predicate);

                // Generate a list by his filter Pay Nos
                var payNoList = filteredRecords.Select(row => row.Emp_No).ToList();

                // is list Empty or null
                if (CollectionHelper.IsCollectionNullOrEmpty(payNoList))
                    return null;

                /*---------------------------------------------*/
                CalculationSaveProcessEumeration onViewImportedCardType = (isView ? CalculationSaveProcessEumeration.OnView : CalculationSaveProcessEumeration.OnSave);

                // مشخصاتی که باید به فراخوانی داده شود
                CalculationEngineConfiguration calculationSettings = new CalculationEngineConfiguration
                    // مقادیر مرتبط با محاسبات
                    (1, 1, true, true, true, true, true, true, true, true, true, onViewImportedCardType,
                    // مقادیر مرتبط با داده های ورودی
                    true, true, true, true, true, true, null, true, CalculationLoadTypeEumeration.Custom, false);

                // Gathering result
                using (CalculationWorker calculationWorker = new CalculationWorker(this.Database, this.SharedParameter, payNoList, startDatePersian, endDatePersian, calculationSettings))
                {
                    // The dataset is created before this point. If no employee matches, the method
                    // returns null, not an empty dataset, and callers must handle that.
                    var result = calculationWorker.RunCalculation();

                    // اگر نمی خواهیم افرادی که دیتا خالی داشته اند نشان داده شوند، این خط اجرا می گردد
                    if (excludeEmptyDataFiles && result.All(_ => _.EmployeeAmount == 0))
                    {
                        // Rows are dropped only when every row has an EmployeeAmount of zero. A
                        // row stays if it has a data file, a work time or a log entry. When all
                        // three are null, the employee has nothing to show and is removed.
                        result = result.Where(x => x.DataFile != null || x.WorkTime != null || x.Log != null).ToList();
                    }

                    // Both card lookups use the current user's branch. Passing null as the field
                    // list returns the branch defaults, while passing fieldsDailyWork limits the
                    // table to the requested cards.
                    using (CardComponent cardComponent = new CardComponent(this.Database, this.SharedParameter))
                    {
                        // Creating
                        UserCache userCache = accountComponent.GetUserCache();

                        // متد جدید برای پیدا کردن مقدار پیش فرض کارت های یک کاربر
                        var branchCardUserDefault = cardComponent.GetBranchCards(userCache.BranchId, null);

                        // جدول کارت هایی که باید تنظیم شوند
                        var branchCardDatatable = cardComponent.GetBranchCards(userCache.BranchId, fieldsDailyWork);

                        // داده هایی که باید به نتیجه نهایی اضافه گردند
                        dailyworkDataSet.Tables.Add(BuildDailyWorkTable(result, branchCardDatatable, dataFileCount));

                        // Add monthly param data
                        if (reportMonthlyParams)
                        {
                            // The monthly parameter table uses the default cards, not the
                            // requested field list. It is always added after the daily work table,
                            // so it is the second table in the dataset.
                            dailyworkDataSet.Tables.Add(BuildCalculationDataTable(result, branchCardUserDefault));
                        }
                    }
                }
            }

            // When employees match, the dataset always holds the daily work table. It holds the
            // monthly table only if reportMonthlyParams is true.
            return dailyworkDataSet;
        }
    }

}
