/*
 * Builds one presence row per employee for a single day. It runs the calculation engine over a
 * window ending on that day, then fills period and overtime fields for each daily and hourly
 * work-data entry. Sickness-day entries instead get only leave fields, and every row is then
 * enriched with name, personnel number and section from the employee and section caches.
 * CheckHozourCount reuses the same rows and tallies them by their DisplayAs label.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Business.Shared.Dto;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using global::Dalnoro.SharedConcepts.Dto;
    using LinqKit;
    using MD.PersianDateTime;
    using Singletons;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns an empty list when the engine returns null or yields no work data. Otherwise it
        /// returns the daily employees first, then the hourly ones, in the engine's order.
        /// </summary>
        public List<DtoNewEmployeeHozour> CheckHozour(
            List<long> employeeNumbers,
            PersianDateTime datePersian)
        {
            // The input date is copied so that RemoveDays below cannot change the caller's
            // datePersian.
            PersianDateTime persin = new PersianDateTime(datePersian);
            // The engine window starts 0x5a days before the requested date and ends on the date
            // itself.
            PersianDateTime newStartDate = (PersianDateTime)(persin.RemoveDays(0x5a));
            PersianDateTime newEndDate = new PersianDateTime(persin);
            List<DtoNewEmployeeHozour> employeeHozours = new List<DtoNewEmployeeHozour>();
            // Only the start and end dates come from this method; the boolean arguments are passed
            // as fixed values.
            CalculationWorkDataHolder arg = this.DalnoroCalculationEngineCenter(employeeNumbers, newStartDate, newEndDate, true, CalculationLoadTypeEumeration.DataTable, false, false, false, false, false, false);
            if (arg != null)
            {
                if ((arg.EmployeesWorkingTime != null) && Enumerable.Any<NewCalculationEmployeeWorkData>(arg.EmployeesWorkingTime))
                {
                    NewCalculationEmployeeWorkData[] employeesWorkingTime = arg.EmployeesWorkingTime;
                    for (int i = 0; i < employeesWorkingTime.Length; i++)
                    {
                        NewCalculationEmployeeWorkData item = employeesWorkingTime[i];
                        DtoNewEmployeeHozour createdHozour = new DtoNewEmployeeHozour {
                            Emp_No = item.EmployeeNumber
                        };
                        // The row is added before it is filled, so sickness days also produce a
                        // row even though they skip the period fields below.
                        DtoNewEmployeeHozour employeeHozour = createdHozour;
                        employeeHozours.Add(employeeHozour);
                        if (item.IsSicknessDay)
                        {
                            if (item.SicknessInfo != null)
                            {
                                employeeHozour.Morakhasi_Tarh = item.SicknessInfo.Morakhasi_Tarh;
                            }
                            // On a sickness day only Morakhasi_Tarh, when SicknessInfo is present,
                            // and Morakhasi_Type are set; the period, overtime and Tatil_Kari
                            // fields keep their defaults.
                            employeeHozour.Morakhasi_Type = CollectErrorsAndFlags(item);
                            continue;
                        }
                        // The per-employee result is computed for the original datePersian, not
                        // for the whole engine window.
                        HozourDataResult hozourCalResult = GetSingleEmployeesHozourCalResult(item, datePersian);
                        // A null period in the result leaves the matching string field null
                        // because of the null-conditional call.
                        employeeHozour.Morakhasi_Period = hozourCalResult.Morakhasi_Period?.ToMilladyString();
                        employeeHozour.WorkingPeriod = hozourCalResult.WorkingPeriod?.ToMilladyString();
                        employeeHozour.AbsentPeriod = hozourCalResult.AbsentPeriod?.ToMilladyString();
                        // Overtime and Tatil_Kari are each reduced to one value by summing the
                        // Period of every detail entry.
                        employeeHozour.Ezafekari = GetSummationOfTimeSpans(hozourCalResult.EzafeKariDetails?.Select(u => u.Period));
                        employeeHozour.Tatil_Kari = GetSummationOfTimeSpans(hozourCalResult.TatilKariDetails?.Select(u => u.Period));
                    }
                }
                if ((arg.HourlyEmployeesWorkingTime != null) && Enumerable.Any<NewCalculationHourlyEmployeeWorkData>(arg.HourlyEmployeesWorkingTime))
                {
                    // The hourly loop repeats the daily loop's steps field for field, but it
                    // builds Morakhasi_Type with BuildErrorsAndFlags.
                    NewCalculationHourlyEmployeeWorkData[] hourlyEmployeesWorkingTime = arg.HourlyEmployeesWorkingTime;
                    for (int i = 0; i < hourlyEmployeesWorkingTime.Length; i++)
                    {
                        NewCalculationHourlyEmployeeWorkData item = hourlyEmployeesWorkingTime[i];
                        DtoNewEmployeeHozour createdHozour = new DtoNewEmployeeHozour {
                            Emp_No = item.EmployeeNumber
                        };
                        DtoNewEmployeeHozour employeeHozour = createdHozour;
                        employeeHozours.Add(employeeHozour);
                        if (item.IsSicknessDay)
                        {
                            if (item.SicknessInfo != null)
                            {
                                employeeHozour.Morakhasi_Tarh = item.SicknessInfo.Morakhasi_Tarh;
                            }
                            employeeHozour.Morakhasi_Type = BuildErrorsAndFlags(item);
                            continue;
                        }
                        HozourDataResult hozourCalResult = GetSingleEmployeesHozourCalResult(item, datePersian);
                        employeeHozour.Morakhasi_Period = hozourCalResult.Morakhasi_Period?.ToMilladyString();
                        employeeHozour.WorkingPeriod = hozourCalResult.WorkingPeriod?.ToMilladyString();
                        employeeHozour.AbsentPeriod = hozourCalResult.AbsentPeriod?.ToMilladyString();
                        employeeHozour.Ezafekari = GetSummationOfTimeSpans(hozourCalResult.EzafeKariDetails?.Select(u => u.Period));
                        employeeHozour.Tatil_Kari = GetSummationOfTimeSpans(hozourCalResult.TatilKariDetails?.Select(u => u.Period));
                    }
                }
            }
            NewDalnoroEmployeeComponent componentForQuery = base.ComponentsAccess.GetComponentForQuery<NewDalnoroEmployeeComponent>();
            NewDalnoroSectionComponent component = base.ComponentsAccess.GetComponentForQuery<NewDalnoroSectionComponent>();
            foreach (DtoNewEmployeeHozour hozour in employeeHozours)
            {
                // Only the first cache entry with a matching Emp_No is used. When none matches,
                // Name, Pprsnl_Numb and Sec_No are left unset.
                EmployeeCache cache = Enumerable.FirstOrDefault<EmployeeCache>(componentForQuery.ListEmployeeCaches(x => (x.Emp_No == hozour.Emp_No)));
                if (cache != null)
                {
                    hozour.Name = cache.Name;
                    hozour.Pprsnl_Numb = cache.Pprsnl_Numb;
                    hozour.Sec_No = cache.Sec_No;
                }
                // This lookup uses the employee's Sec_No set above. Rows with no matching section
                // keep Sec_Name unset.
                SectionCache cache2 = Enumerable.FirstOrDefault<SectionCache>(component.QuerySectionCache(x => (x.Sec_No == hozour.Sec_No)));
                if (cache2 != null)
                {
                    hozour.Sec_Name = cache2.Name;
                }
            }
            return employeeHozours;
        }

        /// <summary>
        /// Builds the full row list through CheckHozour and only counts its rows, so it costs as
        /// much as CheckHozour itself.
        /// </summary>
        public DtoEmployeePersentAbsentCount CheckHozourCount(List<long> employeeNumbers, PersianDateTime datePersian)
        {
            DtoEmployeePersentAbsentCount dtoEmployeePersentAbsentCount = new DtoEmployeePersentAbsentCount();
            var hozourAndMorakhasis = CheckHozour(employeeNumbers, datePersian);
            // With no rows, all three counts keep the defaults of the new DTO.
            if (hozourAndMorakhasis.IsCollectionNotNullOrEmpty())
            {
                // Each row is counted at most once, by an exact match of DisplayAs. Rows whose
                // label matches none of the three values are not counted, so the three totals can
                // add up to less than the row count.
                dtoEmployeePersentAbsentCount.AbsentCount = hozourAndMorakhasis.Count(x => x.DisplayAs ==  NewCalculationRowIsDayNow);
                dtoEmployeePersentAbsentCount.MorakhasiCount = hozourAndMorakhasis.Count(x => x.DisplayAs == "مرخصی");
                dtoEmployeePersentAbsentCount.HozourCount = hozourAndMorakhasis.Count(x => x.DisplayAs == "حضور");
            }
            return dtoEmployeePersentAbsentCount;
        }
    }
}
