/*
 * Creates new data-file records for employees matched by a predicate on one Persian date, and
 * searches data files for a set of employee numbers over a date range. Each new record copies a
 * selected clock record and carries a new status code. PutStatus first checks the duration and the
 * status pair, including against the current user's active card numbers. It then narrows the
 * predicate, runs the calculation engine for the matched employees on that single day, and picks
 * qualifying records from each error-free result. It saves them in one batch through PutRange.
 * Components resolved from the container are disposed when their using blocks end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// Class DataFileComponent.
    /// </summary>
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// ثبت وضعیت.
        /// </summary>
        /// <param name="predicate">پردیکیت ردیف های مورد نظر</param>
        /// <param name="datePersian">تاریخ شمسی رکورد</param>
        /// <param name="startTime">ساعت شروع به بازه زمانی</param>
        /// <param name="endTime">ساعت پایان بازه زمانی</param>
        /// <param name="currentStatus">وضعیت فعلی</param>
        /// <param name="newStatus">وضعیت جدید</param>
        /// <param name="duration">بازه زمانی</param>
        public int PutStatus(ServicePredicateBuilder<ViewEmployee> predicate, PersianDateTime datePersian, int startTime, int endTime
            , CardNumberEnumeration currentStatus, CardNumberEnumeration newStatus, int duration)
        {
            // Duration must be at least 1 and a defined IntervalDurationEnumeration value, because
            // it is copied into every record created below.
            if (duration < 1 || !duration.IsEnumDefined<IntervalDurationEnumeration>())
            {
                throw new ServiceFaultException(OperationResultStatus.InvalidParameter).Log(Log);
            }

            using (var card = ContainerManager.Resolve<CardComponent>())
            using (var employee = ContainerManager.Resolve<EmployeeComponent>())
            using (var calculationEngine = ContainerManager.Resolve<CalculationEngineComponent>())
            {
                // Any new status other than CardTypeDef23 must match a named CardNumberEnumeration
                // member, so an integer cast to the enum with no named member throws
                // InvalidParameter.
                if (newStatus != CardNumberEnumeration.CardTypeDef23)
                {
                    if (Enum.GetValues(typeof(CardNumberEnumeration)).Cast<CardNumberEnumeration>().All(c => c != newStatus))
                    {
                        throw new ServiceFaultException(OperationResultStatus.InvalidParameter).Log(Log);
                    }
                }

                // Both the current and the new status must appear in the current user's active
                // card number list, otherwise InvalidParameter is thrown.
                var allowedStatus = card.GetCurrentUserActiveCardNumberList();

                if (allowedStatus.All(c => c != currentStatus) || allowedStatus.All(c => c != newStatus))
                {
                    throw new ServiceFaultException(OperationResultStatus.InvalidParameter).Log(Log);
                }

                // Exactly one of the two statuses must be CardTypeDef23. For example, current
                // CardTypeDef1 with new CardTypeDef24 throws here, and so does CardTypeDef23 for
                // both.
                if ((currentStatus == CardNumberEnumeration.CardTypeDef23 && newStatus == CardNumberEnumeration.CardTypeDef23) || (currentStatus != CardNumberEnumeration.CardTypeDef23 && newStatus != CardNumberEnumeration.CardTypeDef23))
                {
                    throw new ServiceFaultException(OperationResultStatus.InvalidParameter).Log(Log);
                }

                // Equal start and end times are accepted, because the record filter below includes
                // both ends of the interval.
                if (startTime > endTime)
                {
                    throw new ServiceFaultException(OperationResultStatus.InvalidParameterTimeInterval).Log(Log);
                }

                // These clauses are added to the caller's builder before it is used for the
                // employee query.
                predicate.AddCommonPolicy();
                predicate.ExtendEmployeeSearchClause();
                predicate.ExtendDalnoroViewEmployeeDateSearchClause();

                var employeeNumbers =
                    employee.GetViewEmployees(predicate)
                        .Select(row => row.Emp_No)
                        .ToList();

                // With no matching employees the engine is never run and zero records are
                // reported.
                if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
                {
                    return 0;
                }

                // The constructor takes positional flags, so reordering or changing an argument
                // turns a different calculation option on or off.
                var configuration = new CalculationEngineConfiguration(true, true, true, true, true,
                    true, true, true, true, true, true, CalculationSaveProcessEumeration.Background, true, true, true,
                    true, true, true, null, true, CalculationLoadTypeEumeration.Load, false);

                // Start and end are both datePersian, so each employee is calculated for that one
                // day only.
                var calculationEmployeeWorkData = calculationEngine.CalculateForEmployees(employeeNumbers, datePersian, datePersian, true, configuration);
                var dataFiles = new List<DataFile>();

                // Results with errors, or with a null OtherDataInIntervalDays, add no records.
                foreach (var item in calculationEmployeeWorkData)
                {
                    if (!item.HasError)
                    {
                        if (item.OtherDataInIntervalDays != null)
                        {
                            foreach (var dayNumber in item.OtherDataInIntervalDays)
                            {
                                var day = item.GetOtherDataInInterval(dayNumber);
                                var temoraryStatus = day.DayStatus;

                                if (temoraryStatus == DayStatusEmployeeWorkProgramEnumeration.Daily && day.DataFileInfoCount >= 2) // اگر شناور باشد و بیش از یک رکورد وجود داشته باشد
                                {
                                    var calculationDataFileInfos = new List<CalculationDataFileInfo>();
                                    // Only records whose Date equals the requested date and whose
                                    // Time lies between startTime and endTime inclusive pass the
                                    // condition. Records from other dates in the day's list are
                                    // dropped.
                                    var dateimaX = datePersian.Date;

                                    Func<CalculationDataFileInfo, bool> condition = c => c.Date == dateimaX && c.Time >= startTime && c.Time <= endTime;

                                    // When the new status is CardTypeDef23, every record of the
                                    // requested day within the time interval is copied, not just
                                    // one.
                                    if (newStatus == CardNumberEnumeration.CardTypeDef23)
                                    {
                                        calculationDataFileInfos =
                                            day.DataFileInfos.Where(condition).ToList();
                                    }
                                    else
                                    {
                                        CalculationDataFileInfo temporary = null;

                                        // For any new status other than CardTypeDef23, at most one
                                        // record is taken per day. It is the last match when the
                                        // current status is CardTypeDef1 or the new status is
                                        // CardTypeDef24, and the first match otherwise. For
                                        // example, matches at times 480 and 1020 give 1020 in the
                                        // first case and 480 in the second.
                                        if (currentStatus == CardNumberEnumeration.CardTypeDef1 || newStatus == CardNumberEnumeration.CardTypeDef24)
                                        {
                                            temporary = day.DataFileInfos.LastOrDefault(condition);
                                        }
                                        else
                                        {
                                            temporary = day.DataFileInfos.FirstOrDefault(condition);
                                        }

                                        // The chosen record is kept only when its StatusType is
                                        // InFloat, so a missing match or a record of another type
                                        // adds nothing for that day.
                                        if (temporary != null && temporary.StatusType == CalculationInOutTypeEumeration.InFloat)
                                        {
                                            calculationDataFileInfos.Add(temporary);
                                        }
                                    }

                                    if (!CollectionHelper.IsCollectionNullOrEmpty(calculationDataFileInfos))
                                    {
                                        foreach (var calculationDataFileInfo in calculationDataFileInfos)
                                        {
                                            // Date, Time, direction and the receipt flag come from
                                            // the source record. WorkCardDetectorCode holds the
                                            // new status cast to short, and AppID comes from the
                                            // current operation scope.
                                            var dataFile1 = new DataFile
                                            {
                                                PersonnelCode = item.EmployeeNumber,
                                                Date = calculationDataFileInfo.Date,
                                                Time = calculationDataFileInfo.Time,
                                                Duration = duration,
                                                Direction = calculationDataFileInfo.StatusType,
                                                AppID = (int)OperationScope.Application.Value,
                                                HasReceipt = calculationDataFileInfo.HasReceipt,
                                                WorkCardDetectorCode = (short)newStatus
                                            };

                                            dataFiles.Add(dataFile1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // These attribute names go to PutRange as its exclusion list.
                var attributesToExclude = new List<string>();

                attributesToExclude.Add("Direction");
                attributesToExclude.Add("DeviceNumber");
                attributesToExclude.Add("PrevDay");
                attributesToExclude.Add("BranchCode");

                // The return value is the number of items PutRange yields. An empty dataFiles list
                // is still passed to PutRange.
                return PutRange(dataFiles, false, false, false, false, false, false, false, false, attributesToExclude).ToList().Count;
            }
        }

        /// <summary>
        /// جست و جوی فایل های اطلاعاتی بین دو تاریخ بر اساس مجموع شماره پرسنلی
        /// </summary>
        /// <param name="employeeNumbers">شماره شماره پرسنلی ها</param>
        /// <param name="startDatePersian">تاریخ شمسی گزارش، از تاریخ</param>
        /// <param name="endDatePersian">تاریخ شمسی گزارش، تا تاریخ</param>
        /// <returns>فایل های اطلاعاتی پرسنل طبق معیار های ورودی</returns>
        public List<DataFile> SearchForEmployeeNumbersBetweenDates(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // The employee component is disposed only after the date-range lookup below has
            // returned.
            using (var employee = ContainerManager.Resolve<EmployeeComponent>())
            {
                var dummy = employee.GetEmployees(employeeNumbers);

                return GetDataFilesByDateRange(employeeNumbers, startDatePersian, endDatePersian);
            }
        }
    }
}
