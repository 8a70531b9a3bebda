/*
 * Builds an hourly list of absence intervals for the employees a predicate matches, over a Persian
 * date range. It resolves the employee numbers, runs a calculation worker over them to get card
 * data per employee and per day, and walks each day's entries. Absence cards become rows with a
 * start time and, where a pair exists, an end time. The rows are then filtered by date, card
 * status and duration, and regrouped to follow the employee query order.
 */
using Dalnoro.Business;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.CustomRoutine;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {     
        /// <summary>
        /// محاسبه ساعتی لیست
        /// </summary>
        /// <param name="predicate">شرایط نمایش لیست حضور غیاب</param>
        /// <param name="startDatePersian">تاریخ شروع نمايش اطلاعات،نوع خروجی تاریخ شمسی</param>
        /// <param name="endDatePersian">تاریخ پایان نمايش اطلاعات،نوع خروجی تاریخ شمسی</param>
        public List<DtoCalculationHourlyList> HourlyCertificationList(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian,
            int? minDuration, int? maxDuration, List<CardNumberEnumeration> cards)
        {
            List<DtoCalculationHourlyList> result = new List<DtoCalculationHourlyList>();

            predicate.CheckArgumentNull("predicate");

            List<int> employees;
            using (EmployeeComponent employeeComponent = ComponentFactory.CreateEmployeeComponent(this))
            {
                // Only the employee numbers are kept; they feed the worker and are the join key
                // that orders the final result.
                employees = employeeComponent.QuerySummaries(predicate).Select(rw => rw.Emp_No).ToList();

                // With no matching employee the method returns early, so the calculation worker is
                // never created.
                if (!employees.Any())
                    return new List<DtoCalculationHourlyList>();

                // All arguments are positional, and only the save process and load type are named
                // values, so any change here must follow the constructor's parameter order
                // exactly.
                var ConfigurationModel = new CalculationEngineConfiguration(false, false, false, false, false, false, false, false, false,
                                                                            CalculationSaveProcessEumeration.OldDataRemoved, false, false, false, false, false, false, null, false, CalculationLoadTypeEumeration.FirstVersion, true);

                // The worker gets its own employee component from the factory plus the inverse of
                // IsSqlVersion, and it is disposed when this block ends.
                using (CalculationWorker calculationCore = new CalculationWorker(ComponentFactory.CreateEmployeeComponent(this), !Repository.IsSqlVersion, employees, startDatePersian, endDatePersian, ConfigurationModel))
                {
                    //BaseData of the matched records
                    List<CalculationEmployeeWorkData> calculationEmployeeWorkDatas = calculationCore.RunCalculation();

                    // Membership in this list is the absence test in every branch below except the
                    // combined-card case, which uses IsAbsence instead.
                    List<CardNumberEnumeration> listcardEmployeeAsAbsence = new List<CardNumberEnumeration>();

                    listcardEmployeeAsAbsence.Add(CardNumberEnumeration.DailyAbsent);
                    listcardEmployeeAsAbsence.Add(CardNumberEnumeration.AbsentWithoutAnyPermit);
                    listcardEmployeeAsAbsence.Add(CardNumberEnumeration.AbsentWithPermit);

                    // در اینجا با استفاده از رکورد پایه ساعت هر روز محاسبه میگردند
                    foreach (var calculationEmployeeWorkData in calculationEmployeeWorkDatas)
                    {
                        //در صورت داشتن کارت غیبت در تمام روز فقط لازم است یک رکورد حضور غیاب ساعتی وجود داشته باشد
                        if (DailyCalculationEngineAdapter.IsWorkOnDailyAbsence(calculationEmployeeWorkData))
                        {
                            // An employee absent for whole days yields a single row that carries
                            // both pair data and day data, and their per-day entries are not
                            // examined.
                            DtoCalculationHourlyList rslt = new DtoCalculationHourlyList();
                            DailyCalculationEngineAdapter.AdaptEmployeeHourlyPairData(rslt, calculationEmployeeWorkData);
                            DailyCalculationEngineAdapter.AdaptEmployeeHourlyDayData(rslt, calculationEmployeeWorkData);
                            result.Add(rslt);
                        }

                        //در صورت حضور فردي در تمام روزهاي يک بازۀ فيلتر تهيۀ گزارش حضور غياب ساعتي، 
                        else
                        {

                            foreach (var dayKeyIndex in calculationEmployeeWorkData.AttendanceFlagsInDays.Keys)
                            {
                                CalculationDayRelatedDataInInterval dayCalculationInterval = calculationEmployeeWorkData.AttendanceFlagsInDays[dayKeyIndex];
                                // Days flagged NoAbsenceForCurrentDay are skipped, so none of the
                                // leading, trailing or pair checks run for them.
                                if (!dayCalculationInterval.HasFlags(CalculationProcessFlags.NoAbsenceForCurrentDay))
                                {
                                    // First throws on an empty sequence, so every day that reaches
                                    // this point must hold at least one entry.
                                    var fisrtIndex = dayCalculationInterval.AttendanceFlags.Keys.First();
                                    // Leading entry: a row is added only when the first key
                                    // exceeds 12, the entry has an absence status and a begin
                                    // card, and that card's WorkingTime also exceeds 12.
                                    if (fisrtIndex > 12)
                                    {
                                        if (listcardEmployeeAsAbsence.Contains(dayCalculationInterval.AttendanceFlags[fisrtIndex].CardDailyStatus) && dayCalculationInterval.AttendanceFlags[fisrtIndex].BeginCard != null)
                                        {
                                            if (dayCalculationInterval.AttendanceFlags[fisrtIndex].BeginCard.WorkingTime > 12)
                                            {
                                                // The row spans the entry's begin card time to its
                                                // own end card time, and the begin card supplies the
                                                // remaining row data.
                                                result.Add(DailyCalculationEngineAdapter.AdaptEmployeeHourlyPairData(new DtoCalculationHourlyList(), calculationEmployeeWorkData.Emp_No, dayCalculationInterval.AttendanceFlags[fisrtIndex].BeginCard.WorkingTime, dayCalculationInterval.AttendanceFlags[fisrtIndex].EndCard.WorkingTime, dayCalculationInterval.AttendanceFlags[fisrtIndex].BeginCard));
                                            }
                                        }
                                    }

                                    var lastIndex = dayCalculationInterval.AttendanceFlags.Keys.Last();
                                    // Trailing entry: the last key and the end card's WorkingTime
                                    // must both be below 2328, and night-shift end cards are
                                    // excluded.
                                    if (lastIndex < 2328)
                                    {
                                        if (listcardEmployeeAsAbsence.Contains(dayCalculationInterval.AttendanceFlags[lastIndex].CardDailyStatus) && !dayCalculationInterval.AttendanceFlags[lastIndex].EndCard.IsNightShift)
                                        {
                                            if (dayCalculationInterval.AttendanceFlags[lastIndex].EndCard.WorkingTime < 2328)
                                            {
                                                // The end time is null here, so the row records only
                                                // a start taken from the end card.
                                                result.Add(DailyCalculationEngineAdapter.AdaptEmployeeHourlyPairData(new DtoCalculationHourlyList(), calculationEmployeeWorkData.Emp_No, dayCalculationInterval.AttendanceFlags[lastIndex].EndCard.WorkingTime, null, dayCalculationInterval.AttendanceFlags[lastIndex].EndCard));
                                            }
                                        }
                                    }


                                    // The pair walk needs at least two entries, because each step
                                    // reads position idx and idx + 1.
                                    if (dayCalculationInterval.AttendanceFlags.Count > 1)
                                    {
                                        // Stepping by 2 with the bound Count - 1 keeps idx + 1 in
                                        // range. With 4 entries idx takes 0 and 2, covering (0,1)
                                        // and (2,3). With 5 entries, entry 4 is never the first of
                                        // a pair.
                                        for (int idx = 0; idx < dayCalculationInterval.AttendanceFlags.Count - 1; idx += 2)
                                        {
                                            CalculationDataFileInfo beginCard;
                                            CalculationDataFileInfo endCard;
                                            // Positions are turned into keys through Keys[idx], so
                                            // the pairing follows the key order of
                                            // AttendanceFlags.
                                            if (listcardEmployeeAsAbsence.Contains(dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx]].CardDailyStatus))
                                            {
                                                if (dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx]].BeginCard.WorkingTime > 12)
                                                {
                                                    beginCard = dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx]].BeginCard;
                                                    // The interval ends at the next entry's BeginCard
                                                    // time, not at this entry's own EndCard.
                                                    endCard = dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard;

                                                    result.Add(DailyCalculationEngineAdapter.AdaptEmployeeHourlyPairData(new DtoCalculationHourlyList(), calculationEmployeeWorkData.Emp_No, beginCard.WorkingTime, endCard.WorkingTime, beginCard));
                                                }
                                            }

                                            // An absent second entry with an end card time above
                                            // 12 yields an open row starting at its begin card
                                            // time, unless that begin card is night shift.
                                            if (listcardEmployeeAsAbsence.Contains(dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].CardDailyStatus))
                                            {
                                                if (dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].EndCard.WorkingTime > 12)
                                                {
                                                    if (!dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard.IsNightShift)
                                                        result.Add(DailyCalculationEngineAdapter.AdaptEmployeeHourlyPairData(new DtoCalculationHourlyList(), calculationEmployeeWorkData.Emp_No, dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard.WorkingTime, null, dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].EndCard));
                                                }
                                            }
                                            else if (dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].CardDailyStatus.IsAbsence() == false && dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].CardDailyStatus.IsAbsence() == false &&
                                                        dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard != null &&
                                                        dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard.IsCombind &&
                                                        idx + 2 < dayCalculationInterval.AttendanceFlags.Count &&
                                                        dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 2]].EndCard != null &&
                                                        dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 2]].EndCard.IsCombind)
                                            {
                                                //ورود و یکی از سه کارت مانده، روزانه، خروج، یکی در میان ورود مانده و خروج تعیین میشوند
                                                result.Add(DailyCalculationEngineAdapter.AdaptEmployeeHourlyPairData(new DtoCalculationHourlyList(), calculationEmployeeWorkData.Emp_No, dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard.WorkingTime, dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 2]].EndCard.WorkingTime, dayCalculationInterval.AttendanceFlags[dayCalculationInterval.AttendanceFlags.Keys[idx + 1]].BeginCard));
                                                // Trace: at idx = 0 this branch consumes entries 1
                                                // and 2, idx becomes 1, and the loop's += 2 makes it
                                                // 3, so the next pair is (3,4) and entry 2 is not
                                                // reused.
                                                idx++; //, چون دو واحد هر بار اضافه می شود بایستی برای عبور از استفاده شده یک واحد اضافه شود
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }

            // Rows without a Calculation_Date are dropped before the caller's filters are applied.
            result = result.Where(r => r.Calculation_Date != null).ToList();

            // A null or empty cards list applies no status filter; otherwise only rows whose
            // CardDailyStatus is in the list remain.
            if (cards != null)
            {
                if (cards.Any())
                {
                    result.RemoveAll(r => !cards.Contains(r.CardDailyStatus));
                }
            }
            if (minDuration != null)
            {
                // The bounds are inclusive: with minDuration 30, a row whose TotalTime is 30
                // stays.
                result.RemoveAll(r => r.TotalTime < minDuration);
            }
            if (maxDuration != null)
            {
                // If maxDuration is below minDuration, every row is removed by one filter or the
                // other.
                result.RemoveAll(r => r.TotalTime > maxDuration);
            }

            // Join emits rows grouped by the order of employees, keeping each employee's rows in
            // collection order. Rows whose EmployeeCode is not in the list are dropped, and a
            // repeated employee number would repeat that employee's rows.
            return employees.Join(result, r => r, i => i.EmployeeCode, (m, rw) => rw).ToList();
        }
    }
}
