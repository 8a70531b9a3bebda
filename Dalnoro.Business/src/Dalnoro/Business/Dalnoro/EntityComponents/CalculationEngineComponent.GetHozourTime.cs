/*
 * Runs the calculation engine over a filtered set of employees for a date range and returns one
 * result row per employee the engine yields. Employee numbers come from the employee component's
 * summary query. They are passed to a CalculationWorker with a fixed configuration. Each yielded
 * work record is copied into a DtoCalculationEmployeeHozour, and records with a null result keep
 * only their identifiers.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Common;
using Singletons;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        public List<DtoCalculationEmployeeHozour> GetHozourTime(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            List<int> empList = new List<int>();
            {
                using (var employeeComponent = GetEmployeeComponent())
                {
                    // This mutates the caller's predicate, so the removed "Type" = "1" condition
                    // stays removed after this method returns.
                    predicate.Remove(y => y.ParameterName == "Type" && y.ParameterValue == "1");
                    var query = employeeComponent.QuerySummaries(predicate).Select(row => row.Emp_No);
                    empList = query.ToList();
                    // An empty or null employee list returns an empty list before any
                    // configuration or worker is created, so the engine never runs with no
                    // employees.
                    if (CollectionHelper.IsCollectionNullOrEmpty(empList))
                        return new List<DtoCalculationEmployeeHozour>();
                }
            }

            List <DtoCalculationEmployeeHozour> outputCalculationEmployeeList = new List<DtoCalculationEmployeeHozour>();
            CalculationEngineConfiguration calculationEngineConfiguration = new CalculationEngineConfiguration(true, true, true, true, true, true, false
                                                                                                               , true, true, CalculationSaveProcessEumeration.StartSaveProcessBefore, true, true, true, true, true, true, false,
                                                                                                                 CalculationLoadTypeEumeration.LoadTemporarlyAndPermenetlyWorkStatus, false);
            // The worker is disposed only after the loop, so every record from RunCalculation must
            // be consumed inside this block.
            using (CalculationWorker agent = new CalculationWorker(GetTransactionToken(), BusinessContext, empList, startDatePersian, endDatePersian, calculationEngineConfiguration))
            {
                foreach (CalculationEmployeeWorkData calculationEmployeeData in agent.RunCalculation())
                {
                    DtoCalculationEmployeeHozour calculationEmployeeHozour = new DtoCalculationEmployeeHozour();
                    calculationEmployeeHozour.SetEmpNo(calculationEmployeeData.EmpNo);
                    calculationEmployeeHozour.SetStartDate(startDatePersian.LongDate);
                    // Records with a null result are still added, carrying only the employee
                    // number and start date, so that employee still gets an entry.
                    if (calculationEmployeeData.GetIsResultNull())
                        outputCalculationEmployeeList.Add(calculationEmployeeHozour);
                    else
                    {
                        CalculationMonthlyWorkParameter calculationMonthlyWorkParameter = calculationEmployeeData.GetMonthlyWorkParameter();
                        calculationEmployeeHozour.SetMonthHozourTime(calculationMonthlyWorkParameter.GetMonthHozourTime());
                        // The effective value is HozourTime plus EffectiveTime; for example, 100 +
                        // 20 gives 120.
                        calculationEmployeeHozour.SetMonthEffectiveTime(new PersianDateTime(calculationMonthlyWorkParameter.HozourTime + calculationMonthlyWorkParameter.EffectiveTime));
                        calculationEmployeeHozour.SetMonthExtraTime(calculationMonthlyWorkParameter.GetMonthExtraTime());

                        // This is the line-47 sum minus the month extra time; for example, 100 +
                        // 20 − 30 gives 90.
                        calculationEmployeeHozour.SetMonthEffectiveTimeWithOutExtra(new PersianDateTime(calculationMonthlyWorkParameter.HozourTime + calculationMonthlyWorkParameter.EffectiveTime - calculationMonthlyWorkParameter.GetMonthExtraTime()));

                        calculationEmployeeHozour.SetEstelajTime(calculationMonthlyWorkParameter.GetMonthEstelaj());
                        outputCalculationEmployeeList.Add(calculationEmployeeHozour);
                    }
                }
            }
            return outputCalculationEmployeeList;
        }
    }
}
