/*
 * Prepares each employee's hourly work data before the calculation engine runs. For every employee
 * without a recorded error, it fills factors, then classifies the bundles, then runs a pass over
 * the last non-placeholder bundle, in that order. The classification numbers the in-range bundles,
 * flags out-of-range ones as placeholders, and counts valid days into week and holiday counters.
 * It also stores the in-range and shift-requested bundle order numbers as queues. The final pass
 * reads those placeholder flags to decide which data files of the last bundle are marked as used
 * for the current work.
 */
namespace Singletons;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using System;

using System.Linq;
using System.Collections.Generic;

using Dalnoro.Data;
using Dalnoro.ExternalResources.TahesinProgram;



using MD.PersianDateTime;
using Dalnoro.Common;

/// <summary>
/// Holds the engine configuration and mutates the given employee work data in place, bundle by
/// bundle.
/// </summary>
internal sealed class HourlyCalculationPreprocessor
{

    #region Private Data Members

    /// <summary>
    /// <para>The configuration used by the data gathering process</para>
    /// </summary>
    private readonly NewCalculationHourlyEngineConfiguration TheEngineConfiguration;

    #endregion


    #region Constructor And Initialization

    /// <summary>
    /// <para>A Parameterized Constructor of <see cref="HourlyCalculationPreprocessor"/> class</para>
    /// </summary>
    /// <param name="casEngineConfiguration">A <see cref="NewCalculationHourlyEngineConfiguration"/> Calculation Engine Configuration</param>
    public HourlyCalculationPreprocessor(NewCalculationHourlyEngineConfiguration casEngineConfiguration)
    {
        // The reference is stored as given, with no null check.
        TheEngineConfiguration = casEngineConfiguration;
    }

    #endregion

    #region Data Preprocessing

    /// <summary>
    /// <para>In This Phase Preprocessing Is Done For The Given Calculation Data.</para>
    /// </summary>
    public NewCalculationHourlyEmployeeWorkData[] PreprocessEmployeeWorkData(NewCalculationHourlyEmployeeWorkData[] casDataSet)
    {
        //Interval Calculation
        foreach (NewCalculationHourlyEmployeeWorkData casCurrentEmployeeWorkData in casDataSet)
        {
            // Employees already carrying an error are left untouched and pass through unchanged.
            if (!casCurrentEmployeeWorkData.employeeHasError())
            {
                // An exception for one employee is caught here, so the remaining employees in the
                // array are still processed.
                try
                {
                    ProcessSingleEmployeeData(casCurrentEmployeeWorkData);
                }
                catch (Exception exc)
                {
                    // The employee number goes into the log context so the failing record can be
                    // found; the error code then marks the employee as failed.
                    Logger.ExceptionLog(exc, "Error On Calculation Data Preprocess", "Employee Number" + casCurrentEmployeeWorkData.getEmployeeNumber().ToString());
                    casCurrentEmployeeWorkData.setEmployeeProcessError(CalculationProcessErrors.UNKNOWN_ERROR);
                }
            }
        }

        // The same array instance is returned, with its elements changed in place.
        return casDataSet;
    }


    /// <summary>
    /// The order is required: WeekChangePostProcess reads the UNUSED_DATE_PLACEHOLDER flags that
    /// calculationDataPreprocess sets.
    /// </summary>
    private static void ProcessSingleEmployeeData(NewCalculationHourlyEmployeeWorkData casEmployeeWorkData)
    {
        fillEmployeeFactors(casEmployeeWorkData);
        calculationDataPreprocess(casEmployeeWorkData);
        WeekChangePostProcess(casEmployeeWorkData);
    }

    /// <summary>
    /// <para>Preprocesses the single employee calculation data. Preprocesses instance data and minutagedata.</para>
    /// </summary>
    private static void calculationDataPreprocess(NewCalculationHourlyEmployeeWorkData casEmployeeWorkData)
    {
        // Bundles are visited by raw index 0..count-1. The start/end date info is the reference
        // every bundle date is compared against.
        int employeeWorkDataBundleCount = casEmployeeWorkData.getTheBundleCount();
        NewCalculationHourlyDateInfo lpTempDateTimeStruct = casEmployeeWorkData.getTheStartEndDateInfo();
        // The first list collects every in-range bundle index. The second keeps only those also
        // found in the employee's shift list.
        List<int> lpAllValidBundleDayOrderNumberContainer = new List<int>();
        List<int> lpValidBundleDayOrderNumberContainer = new List<int>();
        bool lbIsWeekChanged = false;

        // This is a separate counter that advances only for in-range bundles, giving them
        // consecutive numbers. For example, if only raw bundles 2 and 3 are in range, they get
        // bundle order numbers 0 and 1.
        byte lbBundleOrderNumber = 0;

        for (int liCurrBundleOrderNumber = 0; liCurrBundleOrderNumber < employeeWorkDataBundleCount; liCurrBundleOrderNumber += 1)
        {
            NewCalculationHourlyDayRelatedDataInInterval lpCurrDayRelatedData = casEmployeeWorkData.getCalculationDataByBundleOrderNumber(liCurrBundleOrderNumber);

            // The raw index is recorded on every bundle, in range or not.
            lpCurrDayRelatedData.setCurrentOrderNumber(liCurrBundleOrderNumber);

            //Any Day Which Is After The Start Date Is Considered Valid Day
            if (lpCurrDayRelatedData.getCurrentDate().getDayDifferenceFromDateTimeStruct(lpTempDateTimeStruct) >= 0)
            {
                //If Day Is Exactly In Client Range Then Its One Of Allowed Days
                if (lpCurrDayRelatedData.getCurrentDate().getDayDifferenceFromDateTimeStruct(lpTempDateTimeStruct) <= 0)
                {
                    // Passing both checks means the day difference is exactly zero, so only that
                    // case reaches this branch.
                    lpAllValidBundleDayOrderNumberContainer.Add(liCurrBundleOrderNumber);

                    lpCurrDayRelatedData.setBundleOrderNumber(lbBundleOrderNumber);

                    lbBundleOrderNumber += 1;

                    //Client Wanted Days
                    if (casEmployeeWorkData.getShiftsWhichShouldBeCalculated().Contains(liCurrBundleOrderNumber))
                    {
                        // The index is kept only when the employee's shift list contains it.
                        lpValidBundleDayOrderNumberContainer.Add(liCurrBundleOrderNumber);
                    }
                    //Client Didnt Wanted Days For Example Next Weeks Of a Scheduled Begin Date.
                    else
                    {
                        // In-range days that are not requested get the TO_BE_USED factor set to
                        // true.
                        lpCurrDayRelatedData.factorIsSet(CalculationFactorsToBeUsed.TO_BE_USED, true);
                    }

                    if (lpCurrDayRelatedData.IsCalculationFlagSet(CalculationProcessFlags.VALID_CALCULATION_DAY))
                    {
                        // Once any in-range valid day is seen, the week-changed flag stays true
                        // for the rest of the loop.
                        lbIsWeekChanged = true;

                        NewCalculationHourlyDateInfo eachLoopDate = lpTempDateTimeStruct;

                        // The day offset is measured from the start/end date info itself, then
                        // stepped one more day so the first working day is skipped.
                        int daysToAdd = eachLoopDate.getAnyDifferenceByDayTypeFromStruct(lpTempDateTimeStruct);

                        eachLoopDate.addDay(daysToAdd + 1);//Skips First Working Day, Because By Default All Week Days Value Is Set To 0;

                        byte lpPreviousWeekHolidayStatus;

                        // An OFFICIAL holiday increments the holiday week-day counter, and an
                        // OFFICIAL non-holiday increments the week-day counter. Any other client
                        // type increments the holiday-day counter whether or not the day is a
                        // holiday. The byte cast wraps, so 255 plus one gives 0.
                        if (lpCurrDayRelatedData.getClientType() == DayStatusCalenEnumeration.OFFICIAL)
                        {
                            if (lpCurrDayRelatedData.getIsHoliday())
                            {
                                lpPreviousWeekHolidayStatus = eachLoopDate.getWeekDayInfoStructForHoliday();
                                eachLoopDate.setWeekDayInfoStructForHoliday((byte)(lpPreviousWeekHolidayStatus + 1));
                            }
                            else
                            {
                                lpPreviousWeekHolidayStatus = eachLoopDate.getWeekDayInfoStruct();
                                eachLoopDate.setWeekDayInfoStruct((byte)(lpPreviousWeekHolidayStatus + 1));
                            }
                        }
                        else
                        {
                            if (lpCurrDayRelatedData.getIsHoliday())
                            {
                                lpPreviousWeekHolidayStatus = eachLoopDate.getHolidayDayInfoStruct();
                                eachLoopDate.setHolidayDayInfoStruct((byte)(lpPreviousWeekHolidayStatus + 1));
                            }
                            else
                            {
                                lpPreviousWeekHolidayStatus = eachLoopDate.getHolidayDayInfoStruct();
                                eachLoopDate.setHolidayDayInfoStruct((byte)(lpPreviousWeekHolidayStatus + 1));
                            }
                        }

                        // The date is then advanced by weekday: Friday adds 5 days, Sunday adds 6,
                        // and any other day adds 7.
                        switch (lpCurrDayRelatedData.getChangeableData().getTheCurrentDate().getEnWeekDay())
                        {
                            case (DayOfWeek.Friday):
                                eachLoopDate.addDay(5);
                                break;
                            case (DayOfWeek.Sunday):
                                eachLoopDate.addDay(6);
                                break;
                            default:
                                eachLoopDate.addDay(7);
                                break;
                        }
                    }

                    //Calculation Is None Of The Days After The First Day Is Used
                    if (!lpCurrDayRelatedData.IsCalculationFlagSet(CalculationProcessFlags.VALID_CALCULATION_DAY))
                    {
                        // Days without VALID_CALCULATION_DAY are never marked as jumps.
                        continue;
                    }

                    // A missing data-file list, or one with an odd number of entries, also skips
                    // the jump mark. For example, 4 files lead to PASSED_DAY_AS_JUMP, while 3
                    // files do not.
                    if (lpCurrDayRelatedData.getTheDataFilesInformation() == null)
                    {
                        continue;
                    }
                    else if (ConvertNullableToDefiniteType(lpCurrDayRelatedData.getTheDataFilesInformation().Length) % 2 == 1)
                    {
                        continue;
                    }
                    //Shifts Marked As Jump
                    lpCurrDayRelatedData.setCalculationFlag(CalculationProcessFlags.PASSED_DAY_AS_JUMP);
                }
                else
                {
                    // This covers a day with a positive difference, beyond the reference; it is
                    // flagged as an unused placeholder.
                    lpCurrDayRelatedData.setCalculationFlag(CalculationProcessFlags.UNUSED_DATE_PLACEHOLDER);
                }
            }
            else
            {
                // This covers a negative difference, before the reference; it gets the same
                // placeholder flag.
                lpCurrDayRelatedData.setCalculationFlag(CalculationProcessFlags.UNUSED_DATE_PLACEHOLDER);
            }
        }

        // These results are written only after the whole loop, so they reflect every bundle.
        casEmployeeWorkData.setHasWeekChanged(lbIsWeekChanged);
        casEmployeeWorkData.setTheValidBundleOrderNumberContainer(NewCalculationOptimizationHelperMethodContainer.convertListToQueue(lpAllValidBundleDayOrderNumberContainer));
        // The list of all in-range indexes goes to the valid bundle container, while the
        // shift-filtered list is passed to the WeekDayInfoStructForHoliday setter.
        casEmployeeWorkData.setTheWeekDayInfoStructForHoliday(NewCalculationOptimizationHelperMethodContainer.convertListToQueue(lpValidBundleDayOrderNumberContainer));
    }


    /// <summary>
    /// Works only on the last bundle that is not a placeholder. It uses the day before the
    /// start/end date info to fix the week's first day.
    /// </summary>
    private static void WeekChangePostProcess(NewCalculationHourlyEmployeeWorkData casEmployeeWorkData)
    {
        //Week Holiday ReCalculation
        NewCalculationHourlyDateInfo lpTempDateTimeStruct = casEmployeeWorkData.getTheStartEndDateInfo();

        // Stepping back one day makes the threshold the weekday of the preceding day.
        lpTempDateTimeStruct.addDay(-1);

        // This weekday number is compared below against each file's day order within its week.
        int liFirstDayOfWeek = lpTempDateTimeStruct.getEnWeekDay();

        int casValidBundleCount = casEmployeeWorkData.getValidBundlesCount();

        // Only the last valid bundle is examined; it is the last bundle that is not a placeholder.
        int liLastValidBundleOrderNumber = casEmployeeWorkData.getTheBundleCount() - 1;
        // The scan runs backwards past trailing placeholders and ends at -1 if every bundle is a
        // placeholder.
        while (liLastValidBundleOrderNumber >= 0 && casEmployeeWorkData.getCalculationDataByBundleOrderNumber(liLastValidBundleOrderNumber).IsCalculationFlagSet(CalculationProcessFlags.UNUSED_DATE_PLACEHOLDER))
        {
            liLastValidBundleOrderNumber -= 1;
        }

        // The method does nothing when there are no valid bundles or no non-placeholder bundle
        // exists.
        if (casValidBundleCount <= 0 || liLastValidBundleOrderNumber < 0)
        {
            return;
        }

        NewCalculationHourlyDayRelatedDataInInterval lpCurrDayRelatedData = casEmployeeWorkData.getCalculationDataByBundleOrderNumber(liLastValidBundleOrderNumber);

        if (!lpCurrDayRelatedData.IsCalculationFlagSet(CalculationProcessFlags.UNUSED_DATE_PLACEHOLDER))
        {
            if (lpCurrDayRelatedData.getTheDataFilesInformation() != null)
            {
                if (lpCurrDayRelatedData.getTheDataFilesInformation().Any())
                {
                    foreach (NewCalculationDataFileInfo file in lpCurrDayRelatedData.getTheDataFilesInformation())
                    {
                        // Only files whose day order is at or after the threshold are marked as
                        // used. For example, with a threshold of 3, files with day orders 2 and 4
                        // result in only the second one being marked.
                        if (file.getTheDayOrderNumberInCurrentWeek() >= liFirstDayOfWeek)
                        {
                            file.setDataIsUsedForCurentWork(true);
                        }
                    }
                }
            }
        }
    }
    #endregion

}
