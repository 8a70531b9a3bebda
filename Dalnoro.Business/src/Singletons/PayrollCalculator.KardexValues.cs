/*
 * Loads per-employee kardex values and employee year specs for the payroll calculator, then
 * answers lookups against them by Karbar or employee, and builds and looks up shift timing info.
 * Both load methods walk each value in employeeIds as a date key, resolve it with GetDateInfo, and
 * take the employees whose Branch equals that date's YearMerhal. The loads fill instance
 * collections that the Get methods only read, so loading has to run before any lookup. Kardex
 * loading and kardex lookups act only when Configuration is a NewCalculationMorMamConfiguration;
 * under any other configuration the lookups return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Singletons
{
    internal sealed partial class PayrollCalculator
    {
        //Load data
        private void LoadMorMamKardex(NewMorMamComponent _morMamComponent)
        {
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                // Each value here is used as a date key, not an employee id: it is passed to
                // GetDateInfo, and the employees are found through EmployeeBranches.
                foreach (int planRDateMergal in employeeIds)
                {
                    NewCalculationDateInfo currentDateInfo = GetDateInfo(planRDateMergal);
                    // Only employees whose Branch equals this date's YearMerhal are fetched for
                    // this date. For example, if EmployeeBranches holds (Employee 5, Branch 2) and
                    // (Employee 8, Branch 3), and YearMerhal is 2, only employee 5 is loaded here.
                    var newEmployeeBranches = EmployeeBranches.Where(t => t.Branch == currentDateInfo.YearMerhal).Select(t => t.Employee).ToList();
                    // Dates that match no employee are skipped, so the component is not called
                    // with an empty list.
                    if (newEmployeeBranches.Any())
                    {
                        // The MorMam rows are fetched over the range from GetMorMamDateMergalFrom
                        // to GetMorMamDateMergalTo of the current date and wrapped one-to-one in
                        // kardex values.
                        List<NewCalculationKardexValue> currentKardexMorMam = null;
                        //New Mor Mam
                        currentKardexMorMam =
                            _morMamComponent.GetMorMamsForEmployees(newEmployeeBranches,
                            currentDateInfo.GetMorMamDateMergalFrom(),
                            currentDateInfo.GetMorMamDateMergalTo())
                            .Select(t => new NewCalculationKardexValue(t)).ToList();
                        //New Kardexes
                        foreach (var newCalculationKardexValue in currentKardexMorMam)
                        {
                            // The income type comes from an explicit conversion of the kardex
                            // value itself, and that type decides which map receives it.
                            IncTypeEnumeration incomingAmountType = (IncTypeEnumeration)newCalculationKardexValue;
                            // Each of the five handled types goes to its own map keyed by Karbar.
                            // Any other type matches no case, so the value is dropped and no
                            // lookup can return it.
                            switch (incomingAmountType)
                            {
                                case IncTypeEnumeration.ContinueExit:
                                    KardexValues.AddOrUpdate(newCalculationKardexValue.Karbar, newCalculationKardexValue);
                                    break;
                                case IncTypeEnumeration.PrsnCaBim:
                                    KardexValuesSecondary.AddOrUpdate(newCalculationKardexValue.Karbar, newCalculationKardexValue);
                                    break;
                                case IncTypeEnumeration.PrsnCaBimKsr:
                                    kardexType6Map.AddOrUpdate(newCalculationKardexValue.Karbar, newCalculationKardexValue);
                                    break;
                                case IncTypeEnumeration.DamStandard:
                                    kardexOverrides.AddOrUpdate(newCalculationKardexValue.Karbar, newCalculationKardexValue);
                                    break;
                                case IncTypeEnumeration.WithoutCalculateKW:
                                    KardexValuesTertiary.AddOrUpdate(newCalculationKardexValue.Karbar, newCalculationKardexValue);
                                    break;
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the ContinueExit value stored for this Karbar by LoadMorMamKardex. It returns
        /// null when none was stored or when the configuration is not the MorMam kind, so callers
        /// must handle null.
        /// </summary>
        private NewCalculationKardexValue GetKardexType4(long karbar)
        {
            NewCalculationKardexValue result = null;
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                var exsitsKardex = this.KardexValues.TryGetValue(karbar, out result);
            }
            return result;

        }
        /// <summary>
        /// Same lookup as GetKardexType4, but it reads the PrsnCaBim map.
        /// </summary>
        private NewCalculationKardexValue GetKardexType7(long karbar)
        {
            NewCalculationKardexValue result = null;
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                var exsitsKardex = this.KardexValuesSecondary.TryGetValue(karbar, out result);


            }
            return result;

        }
        /// <summary>
        /// Same lookup as GetKardexType4, but it reads the PrsnCaBimKsr map.
        /// </summary>
        private NewCalculationKardexValue GetKardexType6(long karbar)
        {
            NewCalculationKardexValue result = null;
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                var exsitsKardex = this.kardexType6Map.TryGetValue(karbar, out result);


            }
            return result;

        }
        /// <summary>
        /// Same lookup as GetKardexType4, but it reads the DamStandard map held in kardexOverrides.
        /// </summary>
        private NewCalculationKardexValue GetKardexType0(long karbar)
        {
            NewCalculationKardexValue result = null;
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                var exsitsKardex = this.kardexOverrides.TryGetValue(karbar, out result);


            }
            return result;

        }
        /// <summary>
        /// Same lookup as GetKardexType4, but it reads the WithoutCalculateKW map.
        /// </summary>
        private NewCalculationKardexValue GetKardexType1(long karbar)
        {
            NewCalculationKardexValue result = null;
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                var exsitsKardex = this.KardexValuesTertiary.TryGetValue(karbar, out result);


            }
            return result;

        }

        /// <summary>
        /// Year specs are appended once per date key for the employees whose Branch matches that
        /// key's YearMerhal, as LoadMorMamKardex selects them, so each employee gets the rows of
        /// its own date. The list is only added to here.
        /// </summary>
        private void LoadEmpYearSpecs(NewDalnoroEmployeeComponent _dalnoroEmployeeComponent)
        {
            if (this.Configuration is NewCalculationMorMamConfiguration)
            {
                // Unlike LoadMorMamKardex, a date with no matching employees is not skipped, so
                // BuildYearSpecReport may be called with an empty list.
                foreach (int planRDateMergal in employeeIds)
                {
                    // Both ends of the report range are the same DateMergal, so each date key asks
                    // for a single-date report.
                    NewCalculationDateInfo currentDateInfo = GetDateInfo(planRDateMergal);
                    //EmpYearSpecStandardReceivedData
                    this.EmpYearSpecs.AddRange(
                    _dalnoroEmployeeComponent.BuildYearSpecReport(EmployeeBranches
                        .Where(t => t.Branch == currentDateInfo.YearMerhal)
                        .Select(t => t.Employee).ToList(), currentDateInfo.DateMergal,
                         currentDateInfo.DateMergal)
                         .ToList());
                }
            }
        }

        /// <summary>
        /// Scans every loaded row and returns a new list, which is empty when the employee has
        /// none. The cost grows with the total number of rows on every call.
        /// </summary>
        private List<NewEmpYearSpecStandardFormat> GetEmpYearSpecs(long empl)
        {
            return this.EmpYearSpecs
                .Where(t => t.LinearInfo.Employee == empl)
                .ToList();
        }

        //Private Method
        private NewCalculationShiftDayRelatedInfo GetShiftDayInfo(short shift,
            DayTypeEnumeration dayType)
        {
            NewCalculationShiftDayRelatedInfo result = null;
            // The day type selects one of four maps keyed by shift. A day type not listed here, or
            // a shift missing from its map, leaves the result null.
            switch (dayType)
            {
                case DayTypeEnumeration.WorkTimeProgramNormal:
                    this.ShiftDayInfos.TryGetValue(shift, out result);
                    break;
                case DayTypeEnumeration.WorkTimeProgramAccident:
                    this.ShiftDayInfosB.TryGetValue(shift, out result);
                    break;
                case DayTypeEnumeration.ShiftWorkNormal:
                    this.ShiftDayInfosC.TryGetValue(shift, out result);
                    break;
                case DayTypeEnumeration.ShiftWorkAccident:
                    this.ShiftDayInfosD.TryGetValue(shift, out result);
                    break;

            }
            return result;
        }
        /// <summary>
        /// Builds one shift info for each cached shift row, in input order. A null or empty input
        /// gives an empty list, never null.
        /// </summary>
        private static List<NewCalculationShiftDayRelatedInfo> BuildShiftDayInfos(
          List<ShiftCache> currentShiftDayRelatedInfoData, List<HpShiftCache> hpShiftDayRelatedInfoData)
        {
            var result = new List<NewCalculationShiftDayRelatedInfo>();
            if (currentShiftDayRelatedInfoData != null)
            {

                if (currentShiftDayRelatedInfoData.Any())
                {
                    foreach (var item in currentShiftDayRelatedInfoData)
                    {
                        // Every time field is built from a cached integer by
                        // ConvertJhoorTimeIntToTimeSpan; the shift identity, type and two-day flag
                        // are copied as they are.
                        var shiftDayRelatedInfo = new NewCalculationShiftDayRelatedInfo
                        {
                            ShiftId = item.ShiftId,
                            ShiftCode = item.ShiftCode,
                            LateShiftIn = ConvertJhoorTimeIntToTimeSpan(item.Sih_i),
                            SoonShiftOut = ConvertJhoorTimeIntToTimeSpan(item.Eih_o),
                            LateToleranceMax = ConvertJhoorTimeIntToTimeSpan(item.Mlt_s),
                            SoonToleranceMax = ConvertJhoorTimeIntToTimeSpan(item.Mot_s),
                            ShiftInStartMax = ConvertJhoorTimeIntToTimeSpan(item.Mat_i),
                            ShiftInStartMin = ConvertJhoorTimeIntToTimeSpan(item.Mib_i),
                            ShiftInEndMin = ConvertJhoorTimeIntToTimeSpan(item.Mbo_i),
                            ShiftInEndMax = ConvertJhoorTimeIntToTimeSpan(item.Mao_i),
                            ShiftOutStartMax = ConvertJhoorTimeIntToTimeSpan(item.Mat_o),
                            ShiftOutStartMin = ConvertJhoorTimeIntToTimeSpan(item.Mib_o),
                            ShiftOutEndMin = ConvertJhoorTimeIntToTimeSpan(item.Mbo_o),
                            ShiftOutEndMax = ConvertJhoorTimeIntToTimeSpan(item.Mao_o),
                            ShiftStart = ConvertJhoorTimeIntToTimeSpan(item.Start),
                            ShiftEnd = ConvertJhoorTimeIntToTimeSpan(item.End),
                            ShiftType = item.ShiftType,
                            IsTwoDays = item.IsTwoDays,

                        };
                        // Only night shifts look up night ranges. Convert.ToBoolean decides the
                        // flag; for a numeric IsNightShift, any nonzero value counts as true.
                        if (Convert.ToBoolean(item.IsNightShift))
                        {
                            // The matching row must have the same ShiftId and the week-in-cycle
                            // number computed by CalculationUtilities. That number is computed
                            // inside the predicate, so it is evaluated for each candidate row.
                            var hpItem = hpShiftDayRelatedInfoData.FirstOrDefault(t =>
                                t.ShiftId == item.ShiftId
                                && t.NumberOfWeekInCycle == CalculationUtilities.NumberOfWeekInCycleCalculate());
                            // If no row matches, ShiftInNightRange and ShiftOutNightRange keep
                            // their default values, and the shift is still added.
                            if (hpItem != null)
                            {
                                shiftDayRelatedInfo.ShiftInNightRange =
                                    ConvertJhoorTimeIntToTimeSpan(hpItem.Nrs_i);
                                shiftDayRelatedInfo.ShiftOutNightRange =
                                    ConvertJhoorTimeIntToTimeSpan(hpItem.Nre_o);
                            }
                        }
                        result.Add(shiftDayRelatedInfo);

                    }
                }

            }


            return result;
        }
    }
}
