/*
 * Checks an employee's leave requests against their remaining balance and against sick-leave caps.
 * LoadRemainKardex reads the employees and their remain records as of the current time.
 * IsAccessWithReamin builds on it: it adds up the minutes already used or requested and compares
 * the remaining balance with a monthly reserve. CheckEsteh stands alone: it counts the requested
 * days and the days already recorded under the Esteh_Hasht_Ghalb card, first against a yearly cap
 * and then against a monthly window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        #region private methods

        private List<RemainKardexExtendedInformation> LoadRemainKardex(List<int> jobId)
        {
           
                // All three components share one context created here, and it is disposed when the
                // method returns or throws.
                using (DalnoroEntities context = new DalnoroEntities())
                using (EmployeeComponent employeeComponent = new EmployeeComponent(context, this.CreateAuthenticated()))
                using (MorMamComponent morMamComponent = new MorMamComponent(context, this.CreateAuthenticated()))
            {
                ServicePredicateBuilder<ViewEmployee> predicate = PredicateBuilder.New<ViewEmployee>();
                predicate.And(row => row.Emp_No, OperatorEnum.Equal, jobId);
                var employees = employeeComponent.Find(predicate);
                // The current time is read once, and its Persian date is the reference point for
                // the remain calculation.
                var now = DateTime.Now;
                ServicePredicateBuilder<EmployeeSummaryInformation> predicateRoleInfo = PredicateBuilder.New<EmployeeSummaryInformation>();
                predicateRoleInfo.And(row => row.Emp_No, OperatorEnum.Equal, jobId);
                var roleInformations =
                    morMamComponent.GetRemain(predicateRoleInfo, new PersianDateTime(now));
                // Every remain record must match a loaded employee by number; the first one that
                // does not aborts the whole load with an exception naming that employee number.
                foreach (var roleInformation in roleInformations)
                {
                    var finded =
                        employees.FirstOrDefault(o => o.Emp_No == roleInformation.EmployeeActivityNumber);
                    if (finded == null)
                    {
                        throw new DalnoroException(OperationResultStatus.Successful, string.Format("خطا در محاسبه اطلاعات کارکرد: {0}",roleInformation.EmployeeActivityNumber));
                    }
                }
                return roleInformations;
            } 
        }
        
        /// <summary>
        /// Returns true when remain checking is switched off in branchConfig or the employee has no
        /// remain record; otherwise the result is the balance comparison at the end. sumDuration
        /// stays empty unless the summed interval exceeds 30.
        /// </summary>
        public bool IsAccessWithReamin(int empNo, DateTime startDate, DateTime? endDate, ref string limitday,out string sumDuration, int? timeDuration = null)
        {
            sumDuration = string.Empty;
            if (!branchConfig.EnableCheckRemain)
            {
                return true;
            }
            var jobId = new List<int>();
            jobId.Add(empNo);
            // Only the first remain record is used, even though the loader can return several.
            var singleRemain = LoadRemainKardex(jobId).FirstOrDefault();
            if (singleRemain == null)
            {
                return true;
            }

            // These lookups use the component's own ContextInstance, not the context that
            // LoadRemainKardex opened and disposed.
            var noPaidMorMam = GetMorMamWithRemain(empNo, this.ContextInstance);
            var paidMorMam = GetMorMamWithOrWithOutRemain(empNo, this.ContextInstance);
            var sumInterval = 0;
            // With a date range and no explicit duration, the booked interval between the two
            // dates is added. Example: paidMorMam 2, Add_Aft_Ezafe 480, noPaidMorMam 30 and mm 60
            // give 2*480+30+60 = 1050.
            if (timeDuration == null && endDate != null)
            {
                using (var morMamComponent = new MorMamComponent(this.ContextInstance, this.CreateAuthenticated()))
                {
                    var mm = morMamComponent.GetCardIntervalSummary(empNo, CardNumberEnumeration.Mor_Mam, new PersianDateTime(startDate), new PersianDateTime(endDate.Value));
                    sumInterval = paidMorMam * singleRemain.Add_Aft_Ezafe;
                    sumInterval = sumInterval + noPaidMorMam + mm;
                }
            }
            else
            {
                // Without a date range, a missing timeDuration counts as zero, so only the paid
                // and unpaid totals are summed, unscaled.
                int interval = 00;
                if (timeDuration != null)
                {
                    interval = (int)timeDuration;
                }
                sumInterval = paidMorMam + interval;
                sumInterval = sumInterval + noPaidMorMam;
            }

            if (sumInterval > 30)
            {
                // day[0] is shown as a day count, and day[1] and day[2] as the two parts after the
                // colon. The shorter format drops the day count when it is zero.
                var day = sumInterval.TakeDayFromMinute(singleRemain.Add_Aft_Ezafe);
                sumDuration = day[0] == 0 ? string.Format("مرخصی بررسی نشده: {0}:{1}", day[1],day[2]) : string.Format("مرخصی بررسی نشده: {0} روز {1}:{2}",day[0], day[1],day[2]);
            }
           
            // Reserve that must stay untouched. For example, MorRemainDays 1 and Add_Aft_Ezafe 480
            // give 1*480*2 = 960.
            var newRemainMinute = (paramFileMonthly.MorRemainDays * singleRemain.Add_Aft_Ezafe) * 2;
            // Access is granted when the balance left after sumInterval is at least the reserve.
            // For example, RequestRemain 2000 minus 1050 leaves 950, which is below 960, so the
            // result is false.
            return ((singleRemain.RequestRemain - sumInterval) < newRemainMinute) == false;
        }

        //بررسی مانده استعلاجی
        public OperationResultStatus CheckEsteh(int empNo, DateTime startDate,
            DateTime endDate, ref string remain, ref string msg)
        {
            // The caps come from the yearly parameters. An empty cap stops the check with a
            // message in msg before any card lookup.
            var morKhasch = paramFileYearly.MorKhaschDays;
            if (!String.Equals(morKhasch.ToString(), string.Empty))
            {
                morKhasch = paramFileYearly.MorKhaschMonthlyDays;
            }
            if (String.Equals(morKhasch.ToString(), string.Empty))
            {
                msg = "سقف مرخصی استعلاجی نا مشخص می باشد";
                return OperationResultStatus.Failed;
            }
            // Both ends are rebuilt from their Persian year, month and day, which drops the time
            // of day so the lookups cover whole days.
            var startPerDate = new PersianDateTime(startDate);
            var startDateTime =
                new PersianDateTime(startPerDate.Year, startPerDate.Month, startPerDate.Day).SysDateTime();

            var endPerDate = new PersianDateTime(endDate);
            DateTime endDateTime =
                new PersianDateTime(endPerDate.Year, endPerDate.Month, endPerDate.Day).SysDateTime();

            using (var morMamComponent = new MorMamComponent(this.ContextInstance, this.CreateAuthenticated()))
            {
                //ماده 33
                var sumIntervalEsteh = morMamComponent.GetEstehIntervalSummary(
                    empNo, (int) MorMamCardsEnumeration.Esteh_Hasht_Ghalb,
                    startDateTime, endDateTime);
                // Both ends are counted. A request from the 10th to the 12th gives a difference of
                // 2 days and a qty of 3.
                var diff = endPerDate.Subtract(startPerDate);
                var qty = diff.Days + 1;

                // Yearly limit: the days already recorded from start to end plus the requested
                // days must not exceed MorKhaschDays.
                if (paramFileYearly.MorKhaschDays >= sumIntervalEsteh + qty)
                {
                    #region ماده 34 و 35

                    PersianDateTime beginResult;
                    // The monthly window starts on MorKhaschReciveDayMonthly. With receive day 20,
                    // a start on 5/10 gives the window 4/20 to 5/19, and a start on 5/25 gives
                    // 5/20 to 6/19. From here on, endPerDate holds the window end, not the request
                    // end.
                    if (startPerDate.Day < branchConfig.MorKhaschReciveDayMonthly)
                    {
                        beginResult = new PersianDateTime(startPerDate.Year, startPerDate.Month,
                            branchConfig.MorKhaschReciveDayMonthly);
                        beginResult = beginResult.AddMonths(-1);
                        endPerDate = new PersianDateTime(startPerDate.Year, startPerDate.Month,
                            branchConfig.MorKhaschReciveDayMonthly);
                        endPerDate = endPerDate.AddDays(-1);
                    }
                    else
                    {
                        beginResult = new PersianDateTime(startPerDate.Year, startPerDate.Month,
                            branchConfig.MorKhaschReciveDayMonthly);
                        endPerDate = new PersianDateTime(startPerDate.Year, startPerDate.Month,
                            branchConfig.MorKhaschReciveDayMonthly);
                        endPerDate = endPerDate.AddMonths(1);
                        endPerDate = endPerDate.AddDays(-1);
                    }

                    var startResult = beginResult.SysDateTime();
                    var endResult = endPerDate.SysDateTime();
                    // The request ends inside the window, so only that window's recorded days plus
                    // qty are checked against the monthly cap.
                    if (endDate <= endResult)
                    {
                        var sumIntervalLimit = morMamComponent.GetEstehIntervalSummary(
                            empNo,
                            (int)MorMamCardsEnumeration.Esteh_Hasht_Ghalb, startResult.Date, endResult.Date);
                        if (paramFileYearly.MorKhaschMonthlyDays >= sumIntervalLimit + qty)
                        {
                            // The reported remainder subtracts the yearly-range sum plus qty from
                            // the monthly cap. For example, 10 - (3 + 2) gives 5 days.
                            remain = string.Format("مانده مرخصی استعلاجی برابر {0} روز می باشد.", paramFileYearly.MorKhaschMonthlyDays - (sumIntervalEsteh + qty));
                            return OperationResultStatus.Successful;
                        }
                        msg = "مدت در خواست استعلاجی بیشتر از سقف مجاز است";
                        return OperationResultStatus.Failed;
                    }

                    // Otherwise the request runs into the following window. The part in the
                    // current window is checked first, then the next window, which is the current
                    // one shifted by one month.
                    // Both ends count, as in qty: a start on the 17th with the window ending on
                    // the 19th gives 3 days in the current window.
                    TimeSpan ts = endResult.Subtract(startDateTime);
                    var diff2 = ts.Days + 1;
                    var sumIntervalOverlap =
                        morMamComponent.GetEstehIntervalSummary(empNo,
                            (int)MorMamCardsEnumeration.Esteh_Hasht_Ghalb,
                            startResult, endResult);
                    if (paramFileYearly.MorKhaschMonthlyDays >= sumIntervalOverlap + diff2)
                    {
                        // Days past the window end. With the window ending on the 19th and the
                        // request ending on the 22nd, this gives 3.
                        ts = endDate.Subtract(endResult);
                        var diff3 = ts.Days;
                        var sumIntervalOverlap2 =
                            morMamComponent.GetEstehIntervalSummary(empNo, (int)MorMamCardsEnumeration.Esteh_Hasht_Ghalb,
                                startResult.AddMonths(1), endResult.AddMonths(1));
                        // Both the part in the current window and the part in the next window must
                        // fit under the monthly cap; if either does not, the request fails.
                        if (paramFileYearly.MorKhaschMonthlyDays >= sumIntervalOverlap2 + diff3)
                        {
                            remain = string.Format("مانده مرخصی استعلاجی برابر {0} روز می باشد.", paramFileYearly.MorKhaschMonthlyDays - (sumIntervalEsteh + qty));
                            return OperationResultStatus.Successful;
                        }
                        msg = "مدت در خواست استعلاجی بیشتر از سقف مجاز است";
                        return OperationResultStatus.Failed;
                    }
                    msg = "مدت در خواست استعلاجی بیشتر از سقف مجاز است";
                    return OperationResultStatus.Failed;

                    #endregion

                }

                // Reached when the yearly limit is exceeded.
                msg = "مدت در خواست استعلاجی بیشتر از سقف مجاز است";
                return OperationResultStatus.Failed;
            }
        }

        #endregion
    }
}
