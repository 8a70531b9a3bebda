/*
 * Builds a one-day presence report for a list of employees. CheckHozour turns the given date into
 * a current/future range and runs the work calculation for those employees. Each regular and
 * hourly result becomes a DtoEmployeeHozour row that carries either error details or the presence
 * figures from HozourDataCalculator. Every row is then filled in with employee, section and card
 * details. CheckHozourCount reuses CheckHozour and counts only the rows without exceptions.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        #region Check Hozour

        public List<DtoEmployeeHozour> CheckHozour(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            PersianDateTime currentDate;
            PersianDateTime futureDate;
            // A local copy is passed by ref so the helper can reassign it without changing
            // datePersian, which is the value later given to HozourDataCalculator.
            PersianDateTime datePersianTmp = datePersian;

            DateTimeHelper.GetCurrentAndFutureDateValue(ref datePersianTmp, out currentDate, out futureDate);

            List<DtoEmployeeHozour> returns = new List<DtoEmployeeHozour>();


            // Regular and hourly employees come back in separate collections, EmployeeWorks and
            // HourlyEmployeeWorks, which are mapped by the two loops below.
            var workBundle = CalculateEmployeesWork(employeeNumbers, currentDate, futureDate,
                                                        false, CalculationLoadTypeEumeration.Custom,
                                                         false, false, false, false, false, false);

            var tmpResold = workBundle.EmployeeWorks;

            if (tmpResold.IsCollectionNotNullOrEmpty())
            {
                foreach (var tmpC in tmpResold)
                {
                    var data = new DtoEmployeeHozour();
                    data.Emp_No = tmpC.EmployeeNumber;

                    // The row is added before any error check, so an employee whose calculation
                    // failed still appears in the result, with HasException set from
                    // BuildEmployeeErrorsAndFlags.
                    returns.Add(data);

                    if (tmpC.HasError)
                    {
                        if (tmpC.Exception != null)
                            data.ErrorMessage = tmpC.Exception.BraralinErrorMessage();

                        data.HasException = BuildEmployeeErrorsAndFlags(tmpC);
                        // Error rows skip the presence fields, leaving Present, Absent and the
                        // data files at their defaults.
                        continue;
                    }

                    HozourDataResult hozourData = HozourDataCalculator.Calculate(tmpC, datePersian);
                    data.ErrorMessage = hozourData.ErrorMessage;
                    data.Present = hozourData.Present;
                    data.Absent = hozourData.Absent;
                    data.EntryDataFile = ToCalculationDataFileFromHozour(hozourData.EntryDataFile);
                    data.ExitDataFile = ToCalculationDataFileFromHozour(hozourData.ExitDataFile);
                    data.HozourStatus = hozourData.HozourStatus;
                }
            }



            var tmpResnew = workBundle.HourlyEmployeeWorks;

            if (tmpResnew.IsCollectionNotNullOrEmpty())
            {
                foreach (var tmpC in tmpResnew)
                {
                    var data = new DtoEmployeeHozour();
                    data.Emp_No = tmpC.EmployeeNumber;

                    returns.Add(data);

                    if (tmpC.HasError)
                    {
                        if (tmpC.Exception != null)
                            data.ErrorMessage = tmpC.Exception.BraralinErrorMessage();

                        // Hourly errors follow the same pattern as regular ones but are flagged
                        // through BuildHourlyErrorsAndFlags.
                        data.HasException = BuildHourlyErrorsAndFlags(tmpC);
                        continue;
                    }

                    HozourDataResult hozourData = HozourDataCalculator.Calculate(tmpC, datePersian);
                    data.ErrorMessage = hozourData.ErrorMessage;
                    data.Present = hozourData.Present;
                    data.Absent = hozourData.Absent;
                    data.EntryDataFile = ToCalculationDataFileFromHozour(hozourData.EntryDataFile);
                    data.ExitDataFile = ToCalculationDataFileFromHozour(hozourData.ExitDataFile);
                    data.HozourStatus = hozourData.HozourStatus;
                }
            }

            using (var empComp = new EmployeeComponent(Database, SharedParameter))
            using (var secComp = new SectionComponent(Database, SharedParameter))
            using (var cardComp = new CardComponent(Database, SharedParameter))
            {
                foreach (var r in returns)
                {
                    // Enrichment runs per row over both regular and hourly results. If no cached
                    // employee matches, Sec_No and MorMamType keep their defaults, and the section
                    // lookup below uses that default Sec_No.
                    EmployeeCache employeeCache = empComp.ToCacheList(row => row.Emp_No == r.Emp_No).FirstOrDefault();

                    if (employeeCache != null)
                    {
                        r.Morable = employeeCache.Morable;
                        r.MorMamType = employeeCache.MorMamType;
                        r.Sec_No = employeeCache.Sec_No;
                    }

                    SectionCache secCache = secComp.FindCachedSectionsWhere(row => row.Sec_No == r.Sec_No).FirstOrDefault();

                    if (secCache != null)
                    {
                        r.Section_Name = secCache.Section_Name;
                    }

                    // MorMamType is matched against Card_No only when it is positive, and the
                    // matching card's ID is stored in r.Card_No. A zero or negative value leaves
                    // Card_No unset.
                    if (r.MorMamType > 0)
                    {

                        var card = cardComp.QueryCards(x => x.Card_No == r.MorMamType, StringListHolder.Items).FirstOrDefault();


                        if (card != null)
                        {
                            r.Card_No = card.ID;
                        }
                    }
                }
            }

            return returns;
        }

        public DtoEmployeePersentAbsentCount CheckHozourCount(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            DtoEmployeePersentAbsentCount returns = new DtoEmployeePersentAbsentCount();

            var tmp = CheckHozour(employeeNumbers, datePersian);
            // A null or empty result from CheckHozour leaves all three counts at their defaults.
            if (tmp.IsCollectionNotNullOrEmpty())
            {
                // Rows with exceptions are left out of every count. The present and absent counts
                // are taken separately, so a row flagged neither way adds to the total only. For
                // example, 5 rows with 1 exception, 3 present and 1 absent give a total of 4, with
                // 3 present and 1 absent.
                returns.TotalEmpCount = tmp.Count(row => row.HasException == false);
                returns.PresentCount = tmp.Count(row => row.HasException == false && row.Present);
                returns.AbsentCount = tmp.Count(row => row.HasException == false && row.Absent);
            }

            return returns;
        }
        #endregion
    }
}
