/*
 * Decides whether an employee's overtime request fits the employee's own limit and, if the branch
 * enables it, the section's limit, recording the outcome on the passed AccessToApprove. It first
 * loads the employee's section once. It then walks day by day from the request start to the end of
 * the period that contains that start. For each day it takes that day's period range, totals the
 * overs already recorded through OversComponent plus open requests, adds the new request's
 * duration and compares the sum with the limits. CanApprove and CanApproveSection are only ever
 * set to false here, and each day appends usage lines to Message.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        private AccessToApprove CalculateRequestOvers(DtoMobileRequest dtoMobileRequest, AccessToApprove result)
        {
            // Only a fractional duration strictly between 0 and 1 is rejected here. For example,
            // 0.5 returns at once with a message, while 0, negative values and anything of 1 or
            // more go on to the loop.
            if (dtoMobileRequest.ReqDuration > 0 && dtoMobileRequest.ReqDuration < 1)
            {
                result.CanApprove = false;
                result.Message = string.Concat(result.Message, "مدت درخواست نامجاز می باشد", Environment.NewLine);
                return result;
            }

            var fromTime = dtoMobileRequest.ReqFromTime;
            // A request with no end time is treated as ending at its start, which makes the day
            // multiplier below equal 1.
            var toTime = dtoMobileRequest.ReqToTime ?? fromTime;
            // Index 0 of the returned range is the period start and index 1 is its end, per the
            // branch's PeriodType. Index 1 bounds the daily loop.
            var dailyRange = DateNTime.Divide(branchConfig.PeriodType, fromTime);

            // These are reset so they stay 0 when section limits are off and the section branch
            // below never runs.
            result.SectionMaxDuration = 0;
            result.SectionRequestedDuration = 0;

            Section empSection;
            using (var entities = DalnoroEntities.Instance())
            using (var sectionCmp = SectionComponent.Instance(entities, this.PersianId))
            using (var empCmp = EmployeeComponent.Instance(entities, this.PersianId))
            {
                // Precondition: EmpNo must match a cached employee whose section exists. Both
                // FirstOrDefault results are dereferenced without a null check.
                var currentEmployee = empCmp.ToCacheList(x => x.Emp_No == dtoMobileRequest.EmpNo)
                    .FirstOrDefault();
                empSection = sectionCmp.FindSectionsWhere(x => x.Sec_No == currentEmployee.Sec_No, new List<string>())
                    .FirstOrDefault();
            }

            // Capacity is later multiplied by 60, so a value of 40 gives a section maximum of
            // 2400.
            var sectionCapacity = empSection.Sec_CaptetRange;
            var sectionNo = empSection.Sec_No;

            var curdate = fromTime;
            // Each pass handles one day, so days inside the same period repeat the same period
            // queries.
            while (curdate < dailyRange[1])
            {
                int dailyReqDuration;
                var curdateRange = DateNTime.Divide(branchConfig.PeriodType, curdate);
                int monthlyOverRequested;
                SumOfOversWithFiledGroupingResult employeeOvers;
                int openRequested;

                // Only order type 7299 scales the per-day amount by a count of days. Other types
                // use ReqDuration as it is.
                if (dtoMobileRequest.ReqOrderType == 7299)
                {
                    if (paramFileMonthly.IsActive)
                    {
                        // Both hour fields are checked as times only when the monthly parameter
                        // file is active. The first invalid one returns with its own message.
                        if (!DateNTime.IsValidTime(Convert.ToString(dtoMobileRequest.ReqToHour)))
                        {
                            result.CanApprove = false;
                            result.Message = string.Concat(result.Message, "ساعت پایان درخواست نامجاز می باشد",
                                Environment.NewLine);
                            return result;
                        }

                        if (!DateNTime.IsValidTime(Convert.ToString(dtoMobileRequest.ReqFromHour)))
                        {
                            result.CanApprove = false;
                            result.Message = string.Concat(result.Message, "ساعت شروع درخواست نامجاز می باشد",
                                Environment.NewLine);
                            return result;
                        }

                        // The two hour values are added, not subtracted. Each is rounded to a
                        // whole number on its own, so from "2" and to "1" give 3.
                        dailyReqDuration = Convert.ToInt32(Convert.ToDecimal(dtoMobileRequest.ReqFromHour)) +
                                           Convert.ToInt32(Convert.ToDecimal(dtoMobileRequest.ReqToHour));
                    }
                    else
                    {
                        dailyReqDuration = Convert.ToInt32(dtoMobileRequest.ReqDuration);
                    }

                    // The multiplier counts days from the request start to whichever comes first,
                    // the request end or the period end, inclusive. For example, from day 1 to day
                    // 3 with 2 per day gives Days=2, so 2*(2+1)=6. TimeSpan.Days drops any partial
                    // day.
                    if (curdateRange[1] >= toTime)
                    {
                        var duration = toTime.Subtract(dtoMobileRequest.ReqFromTime);
                        dailyReqDuration = dailyReqDuration * (duration.Days + 1);
                    }
                    else
                    {
                        var duration = curdateRange[1].Subtract(fromTime);
                        dailyReqDuration = dailyReqDuration * (duration.Days + 1);
                    }
                }
                else
                {
                    dailyReqDuration = Convert.ToInt32(dtoMobileRequest.ReqDuration);
                }

                try
                {
                    // A reversed period range throws here. Like any other failure in this block,
                    // it is swallowed by the catch below.
                    if (curdateRange[0].Date > curdateRange[1].Date)
                    {
                        throw new BusinessException(OperationResultStatus.InvalidDate);
                    }

                    using (var entities = DalnoroEntities.Instance())
                    using (var oversCmp = OversComponent.Instance(entities, this.PersianId))
                    {
                        var predicate = new ServicePredicateBuilder<EmployeeSummaryInformation>
                        {
                            Criteria = new Criteria<EmployeeSummaryInformation>().And(c => c.Emp_No,
                                OperatorEnum.Equal, dtoMobileRequest.EmpNo)
                        };
                        employeeOvers = oversCmp.SumOfOversWithFiledGrouping(predicate,
                                DateNTime.PersianDateFromDateTIme(curdateRange[0]),
                                DateNTime.PersianDateFromDateTIme(curdateRange[1]),
                                GeoupingFieldForOverSumEnumeration.EMP)
                            .FirstOrDefault();
                    }
                }
                catch
                {
                    // On failure an empty result replaces the query result, so the check goes on
                    // rather than aborting.
                    employeeOvers = new SumOfOversWithFiledGroupingResult();
                }

                if (paramFileMonthly.IsActive)
                {
                    // With the monthly parameter file active, usage is before-work plus after-work
                    // time. Otherwise it is the total duration. A missing row counts as 0.
                    monthlyOverRequested = employeeOvers == null
                        ? 0
                        : Convert.ToInt32(employeeOvers.SumBeforeWork) + Convert.ToInt32(employeeOvers.SumAfterWork);
                }
                else
                {
                    monthlyOverRequested = employeeOvers == null ? 0 : Convert.ToInt32(employeeOvers.SumOfDuration);
                }

                // Adds requests for the same period that are not yet in the recorded overs totals.
                openRequested = SumOfRequestedOvers(dtoMobileRequest.EmpNo, curdateRange[0], curdateRange[1]);
                // This is overwritten on every pass, so the value from the last day processed is
                // the one returned.
                result.RequestedDuration = monthlyOverRequested + openRequested;
                // The line uses result.PeriodStartDate as supplied by the caller, not the period
                // of the current day.
                result.Message = string.Concat(result.Message,
                    FormatUsageLine("دوره جاری", DateNTime.ConvertToPersianDate(result.PeriodStartDate), "ماهیانه"),
                    Environment.NewLine);

                // Only a strict overrun rejects. With a max of 3000, recorded 2500, open 300 and
                // new 200, the total is exactly 3000 and still passes.
                if (result.MaxDuration < monthlyOverRequested + dailyReqDuration + openRequested)
                {
                    result.CanApprove = false;
                }

                int departmentOverRequested;
                SumOfOversWithFiledGroupingResult sectionOvers;
                if (branchConfig.HasSectionLimit)
                {
                    try
                    {
                        if (curdateRange[0].Date > curdateRange[1].Date)
                        {
                            throw new BusinessException(OperationResultStatus.InvalidDate);
                        }

                        using (var entities = DalnoroEntities.Instance())
                        using (var oversCmp = OversComponent.Instance(entities, this.PersianId))
                        {
                            var predicate = new ServicePredicateBuilder<EmployeeSummaryInformation>
                            {
                                Criteria = new Criteria<EmployeeSummaryInformation>().And(c => c.Sec_No,
                                    OperatorEnum.Equal, sectionNo)
                            };
                            sectionOvers = oversCmp.SumOfOversWithFiledGrouping(predicate,
                                    DateNTime.PersianDateFromDateTIme(curdateRange[0]),
                                    DateNTime.PersianDateFromDateTIme(curdateRange[1]),
                                    GeoupingFieldForOverSumEnumeration.SEC)
                                .FirstOrDefault();
                        }
                    }
                    catch
                    {
                        sectionOvers = new SumOfOversWithFiledGroupingResult();
                    }

                    if (paramFileMonthly.IsActive)
                    {
                        departmentOverRequested = sectionOvers == null
                            ? 0
                            : Convert.ToInt32(sectionOvers.SumBeforeWork) + Convert.ToInt32(sectionOvers.SumAfterWork);
                    }
                    else
                    {
                        departmentOverRequested = sectionOvers == null ? 0 : Convert.ToInt32(sectionOvers.SumOfDuration);
                    }

                    // openRequested is reused, and from here on it holds the section's open
                    // requests instead of the employee's.
                    openRequested = SumOfSectionRequestedOvers(sectionNo, curdateRange[0], curdateRange[1]);
                    result.SectionRequestedDuration = departmentOverRequested + openRequested;
                    result.SectionMaxDuration = sectionCapacity * 60;
                    result.Message = string.Concat(result.Message,
                        FormatUsageLine("دوره جاری", DateNTime.ConvertToPersianDate(result.SectionPeriodStartDate),
                            "ماهیانه بخش "),
                        Environment.NewLine);

                    // Same strict comparison as the employee limit, applied to section totals
                    // against capacity in minutes.
                    if (result.SectionMaxDuration < departmentOverRequested + dailyReqDuration + openRequested)
                    {
                        result.CanApproveSection = false;
                    }
                }

                // Advances one day through the Persian calendar type, keeping the time of day.
                var curpcdl = new PersianDateTime(curdate);
                curpcdl = curpcdl.AddDays(1);
                curdate = curpcdl.ToDateTime();
            }

            // Returns the same instance the caller passed in, changed in place.
            return result;
        }
    }
}
