/*
 * Runs a per-employee, per-date calculation over an array of CalculationEmployeeWorkData, updating
 * each entry in place and returning the same array. CalculateEmployees skips or guards each
 * employee, and CalculateEmployee walks that employee's dates. For each date, AssignDayIndex
 * prepares the working state, then the day is completed directly, after ProcessDataFile, or after
 * ProcessDataFile plus a per-item loop built on ApplyIntervalItem. The helpers read and write
 * through the object returned by SingletonHolder00629 and the day data returned by
 * InstanceHolder1214, so the order CalculateEmployee calls them in matters. The static card-number
 * sets are filled once by the static constructor and shared by every instance.
 */
using System;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.ExternalResouces.CommonConstants.Charting;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;



namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Per-instance setting, stored as given by the constructor; the static card-number sets
        /// below are the only other state and are shared across instances.
        /// </summary>
        readonly CalculationEngineConfiguration configuration;
        /// <summary>
        /// Set once by the static constructor before first use of the type; the static properties
        /// below read and write these fields directly.
        /// </summary>
        static CardNumberEnumeration[] hourlyMissionCardNumbers;
        static CardNumberEnumeration[] hourlyVacationCardNumbers;
        static CardNumberEnumeration[] movajahDelayCardNumbers;
        static CardNumberEnumeration hourlyEstehghaghi;
        static CardNumberEnumeration[] dailyMissionCardNumbers;
        static CardNumberEnumeration[] dailyVacationCardNumbers;
        static CardNumberEnumeration[] dailyVacationAllBhCardNumbers;
        static CardNumberEnumeration dailyEstehghaghi;

        /// <summary>
        /// Runs once per application domain before any member is used; two of the eight values come
        /// from casting an EmbeddedDataReader integer to CardNumberEnumeration rather than from a
        /// holder call.
        /// </summary>
        static DailyWorkCalculator2()
        {
            WickHolder.Execute(SingletonHolder06114.Execute());
            InstanceHolder02527.Execute(SelfHolder046.Execute());
            SharedInstanceHolder129.Execute(ThirdCardSource.Execute());
            SingletonHolder0313.Execute((CardNumberEnumeration)EmbeddedDataReader.ReadInt32(108044));
            InstanceHolder092.Execute(SingletonHolder1011.Execute());
            SingletonHolder5.Execute(StaticHolder55.Execute());
            InstanceHolder373.Execute(InstanceHolder14918.Execute());
            SharedHolder08.Execute((CardNumberEnumeration)EmbeddedDataReader.ReadInt32(108048));
        }

        public DailyWorkCalculator2(CalculationEngineConfiguration configuration)
        {
            // No null check is made here.
            this.configuration = configuration;
        }

        /// <summary>
        /// Hourly Mission Card Numbers
        /// </summary>
        static CardNumberEnumeration[] HourlyMissionCardNumbers
        {
            get { return hourlyMissionCardNumbers; }
            set { hourlyMissionCardNumbers = value; }
        }

        /// <summary>
        /// Hourly Vacation CardNumbers
        /// </summary>
        static CardNumberEnumeration[] HourlyVacationCardNumbers
        {
            get { return hourlyVacationCardNumbers; }
            set { hourlyVacationCardNumbers = value; }
        }

        /// <summary>
        /// Movajah Delay Card Numbers
        /// </summary>
        static CardNumberEnumeration[] MovajahDelayCardNumbers
        {
            get { return movajahDelayCardNumbers; }
            set { movajahDelayCardNumbers = value; }
        }

        /// <summary>
        /// Hourly Estehghaghi
        /// </summary>
        static CardNumberEnumeration HourlyEstehghaghi
        {
            get { return hourlyEstehghaghi; }
            set { hourlyEstehghaghi = value; }
        }

        /// <summary>
        /// Daily Mission Card Numbers
        /// </summary>
        static CardNumberEnumeration[] DailyMissionCardNumbers
        {
            get { return dailyMissionCardNumbers; }
            set { dailyMissionCardNumbers = value; }
        }

        /// <summary>
        /// Same plain wrapper over the static field as the neighbouring properties; a set here
        /// changes the value for every instance.
        /// </summary>
        static CardNumberEnumeration[] DailyVacationCardNumbers
        {
            get { return dailyVacationCardNumbers; }
            set { dailyVacationCardNumbers = value; }
        }

        /// <summary>
        /// Daily Vacation All BH Card Numbers
        /// </summary>
        static CardNumberEnumeration[] DailyVacationAllBhCardNumbers
        {
            get { return dailyVacationAllBhCardNumbers; }
            set { dailyVacationAllBhCardNumbers = value; }
        }

        /// <summary>
        /// DailyEstehghaghi
        /// </summary>
        static CardNumberEnumeration DailyEstehghaghi
        {
            get { return dailyEstehghaghi; }
            set { dailyEstehghaghi = value; }
        }

        /// <summary>
        /// Calculate one or more employee for given date interval
        /// </summary>
        /// <param name="employees">employees to calculate</param>
        /// <returns>calculated employee info</returns>
        public CalculationEmployeeWorkData[] CalculateEmployees(CalculationEmployeeWorkData[] employees)
        {
            // Only a second name for the same array, so every change made through it is visible in
            // the returned employees array.
            CalculationEmployeeWorkData[] employeesToCalculate = employees;

            // Start index and step are read from EmbeddedDataReader, and the length is re-read on
            // each pass rather than cached.
            for (int i = EmbeddedDataReader.ReadInt32(101036); i < EmployeeWorkDataArrayLengthHelper.GetLength(employeesToCalculate); i += EmbeddedDataReader.ReadInt32(101044))
            {
                var currentEmployeeToCalculate = employeesToCalculate[i];

                // Employees for which this check returns true are left exactly as passed in.
                if (InstanceHolder1178.Invoke(currentEmployeeToCalculate))
                {
                    continue;
                }

                // The null test comes first so GetLength is never called on a null date array; a
                // null or empty array gets the same marker that ResetProcessErrors applies and is
                // not calculated.
                if (InstanceHolder05310.Invoke(currentEmployeeToCalculate) == null || IntArrayOps.GetLength(InstanceHolder05310.Invoke(currentEmployeeToCalculate)) == 0)
                {
                    SubscriptionPlan.Invoke(currentEmployeeToCalculate, MarkerHolder03.Execute());

                    continue;
                }

                // Any exception thrown while calculating one employee is caught here, so the loop
                // goes on with the next employee; whatever that employee's data held when the
                // exception was thrown is kept.
                try
                {
                    //calculate employee data for given date interval
                    CalculateEmployee(currentEmployeeToCalculate);
                }
                catch (Exception ex)
                {
                    // The number is read only for the log message built on the next line.
                    int employeeNumber = SingletonHolder1256.Invoke(currentEmployeeToCalculate);
                    StaticHolder0302.Execute(ex, "Error On Calculation", InstanceHolder06922.Execute("Employee number is: ", SingletonHolder1505.Execute(ref employeeNumber)));
                    // Records a process error on the employee so callers can tell a failed
                    // calculation from a finished one.
                    InstanceHolder03330.Invoke(currentEmployeeToCalculate, (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(101040));
                }
            }

            // Returns the input array itself, not a copy; results are found in its elements.
            return employees;
        }

        /// <summary>
        /// Calculate given employee
        /// </summary>        
        /// <param name="currentEmployeeToCalculate">employee to calculate</param>
        void CalculateEmployee(CalculationEmployeeWorkData currentEmployeeToCalculate)
        {
            //clear all calculated data
            ResetProcessErrors(currentEmployeeToCalculate);

            //get all dates which employee had data for
            int[] datesToCalculate = InstanceHolder05310.Invoke(currentEmployeeToCalculate).ToArray<int>();

            // ToArray gives a separate copy of the dates, so the loop bound stays fixed even if
            // the source list changes during the day steps.
            for (int i = EmbeddedDataReader.ReadInt32(101048); i < IntArrayOps.GetLength(datesToCalculate); i += EmbeddedDataReader.ReadInt32(101084))
            {
                int currentDayToCalculate = datesToCalculate[i];

                // Must run before the day data is read below, since it sets the current day on the
                // working object and presets an item.
                AssignDayIndex(currentEmployeeToCalculate, currentDayToCalculate);

                CalculationDayRelatedDataInInterval dayRelatedData = InstanceHolder1214.Invoke(currentEmployeeToCalculate);

                // Days carrying this flag skip all processing and are only completed.
                if (InstanceHolder03922.Invoke(dayRelatedData, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(101052)))
                {
                    CompleteDayCalculation(currentEmployeeToCalculate);

                    continue;
                }

                // The same value picks the branch below and, in the last branch, bounds the
                // per-item loop.
                int scheduleType = InstanceHolder07319.Invoke(dayRelatedData);

                // Zero means the day is completed with no data-file or item processing.
                if (scheduleType == 0)
                {
                    CompleteDayCalculation(currentEmployeeToCalculate);
                }
                else if (scheduleType == EmbeddedDataReader.ReadInt32(101056))
                {
                    // This branch does ProcessDataFile but no per-item loop, then sets a boolean
                    // flag whose value comes from EmbeddedDataReader before completing the day.
                    ProcessDataFile(currentEmployeeToCalculate);

                    Marker012.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), EmbeddedDataReader.ReadInt32(101060) != 0);
                    CompleteDayCalculation(currentEmployeeToCalculate);
                }
                else
                {
                    ProcessDataFile(currentEmployeeToCalculate);

                    // The bound is re-read from the day data on every pass, and each index j must
                    // be valid for the array used in ApplyIntervalItem.
                    for (int j = EmbeddedDataReader.ReadInt32(101064); j < InstanceHolder07319.Invoke(dayRelatedData); j += EmbeddedDataReader.ReadInt32(101076))
                    {
                        ApplyIntervalItem(currentEmployeeToCalculate, dayRelatedData, j);

                        // j modulo a read divisor is compared with a read remainder to choose, per
                        // item, between CalculateEmployeeWorkDay and CalculateEmployeeDay.
                        if (j % EmbeddedDataReader.ReadInt32(101068) == EmbeddedDataReader.ReadInt32(101072))
                        {
                            CalculateEmployeeWorkDay(currentEmployeeToCalculate);
                        }
                        else
                        {
                            CalculateEmployeeDay(currentEmployeeToCalculate);
                        }
                    }

                    // Set after every item is processed and before AllocateEmployeeDay and
                    // CompleteDayCalculation.
                    Marker012.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), EmbeddedDataReader.ReadInt32(101080) != 0);

                    AllocateEmployeeDay(currentEmployeeToCalculate);

                    CompleteDayCalculation(currentEmployeeToCalculate);
                }
            }

            // Runs once per employee after all dates, so it sees the totals gathered by every day.
            CalculateEmployeePay(currentEmployeeToCalculate);
        }

        /// <summary>
        /// Process amounts gathered as a result of dates processed in given interval
        /// </summary>
        /// <param name="currentEmployeeToCalculate">Employee to process career totals</param>
        /// <param name="dayToCalculate">day to calculate</param>
        static void AssignDayIndex(CalculationEmployeeWorkData currentEmployeeToCalculate, int dayToCalculate)
        {
            // Copies two values on the working object (SingletonHolder00216 into
            // SingletonHolder00927, SingletonHolder0823 into SingletonHolder0683) before the new
            // day is set on the next line.
            SingletonHolder00927.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), SingletonHolder00216.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate)));
            SingletonHolder0683.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), SingletonHolder0823.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate)));
            InstanceHolder465.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), dayToCalculate);

            // Fetched after the day has been assigned on the working object.
            CalculationDayRelatedDataInInterval dayRelatedData = InstanceHolder1214.Invoke(currentEmployeeToCalculate);
            SingletonHolder1447.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), InstanceHolder13520.Invoke(dayRelatedData));
            // When the day's count is above a read threshold, a read index and the matching entry
            // of StaticHolder38's array are preset, the same pair of calls ApplyIntervalItem makes
            // with an explicit index.
            if (InstanceHolder07319.Invoke(InstanceHolder1214.Invoke(currentEmployeeToCalculate)) > EmbeddedDataReader.ReadInt32(101088))
            {
                SingletonHolder00716.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), EmbeddedDataReader.ReadInt32(101092));
                SingletonHolder01217.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), StaticHolder38.Invoke(InstanceHolder1214.Invoke(currentEmployeeToCalculate))[EmbeddedDataReader.ReadInt32(101096)]);
            }

            // The nested object is optional; when it is null its two updates are skipped.
            if (SingletonHolder02825.Invoke(dayRelatedData) != null)
            {
                Marker1042.Invoke(SingletonHolder02825.Invoke(dayRelatedData), SingletonHolderFive.Invoke(SingletonHolder02825.Invoke(dayRelatedData)));
                InstanceHolder1327.Invoke(SingletonHolder02825.Invoke(dayRelatedData), SingletonHolder10519.Invoke(SingletonHolder02825.Invoke(dayRelatedData)));
            }

            // Every day ends with this value set on the day data; SetDayDefaults sets the same
            // member from DailyWorkParameterTempHolder instead.
            Sentinel109.Invoke(dayRelatedData, InstanceHolder6.Execute());
        }

        /// <summary>
        /// Clear all generated information for employee
        /// </summary>
        /// <param name="currentEmployeeToCalculate">Employee to procees clearing</param>
        static void ResetProcessErrors(CalculationEmployeeWorkData currentEmployeeToCalculate)
        {
            // Uses the same marker that CalculateEmployees sets on employees with no dates.
            SubscriptionPlan.Invoke(currentEmployeeToCalculate, MarkerHolder03.Execute());
        }

        /// <summary>
        /// Clear day related gathered information
        /// </summary>
        /// <param name="relatedDataInInterval">employee related gathered data</param>
        static void SetDayDefaults(CalculationDayRelatedDataInInterval relatedDataInInterval)
        {
            // Builds a new value from the day data's own current value and stores it back, then
            // sets the same member that AssignDayIndex sets last.
            SingletonHolder03725.Invoke(relatedDataInInterval, InstanceHolder0925.Execute(InstanceHolder02530.Invoke(relatedDataInInterval)));
            Sentinel109.Invoke(relatedDataInInterval, DailyWorkParameterTempHolder.DailyWorkParameterTemp);
        }

        /// <summary>
        /// Calculate mission info of employee by considering only given missions
        /// </summary>
        /// <param name="currentEmployeeToCalculate">current Employe to Calculate</param>
        /// <param name="relatedDataInInterval">data related to employee calculation</param>
        /// <param name="orderId">missionIdentifier</param>
        static void ApplyIntervalItem(CalculationEmployeeWorkData currentEmployeeToCalculate, CalculationDayRelatedDataInInterval relatedDataInInterval, int orderId)
        {
            // The two copies on the working object happen before the index changes, matching the
            // copy-then-set order in AssignDayIndex.
            MarkerHolder107.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), SingletonHolder11811.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate)));
            FernNook.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), BetaMarker.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate)));
            SingletonHolder00716.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), orderId);
            // orderId must be a valid index into the array from StaticHolder38; otherwise the
            // IndexOutOfRangeException reaches the catch in CalculateEmployees and the employee is
            // marked with an error.
            SingletonHolder01217.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate), StaticHolder38.Invoke(relatedDataInInterval)[orderId]);
        }

        /// <summary>
        /// Process career for employee who is a shift worker
        /// </summary>
        /// <param name="currentEmployeeToCalculate">current Employe to Calculate</param>
        static void ProcessDataFile(CalculationEmployeeWorkData currentEmployeeToCalculate)
        {
            CalculationDataFileInfo employeeCalculationDataFileInfo = BetaMarker.Invoke(SingletonHolder00629.Invoke(currentEmployeeToCalculate));
            CalculationDayRelatedDataInInterval relatedDataInInterval = InstanceHolder1214.Invoke(currentEmployeeToCalculate);
            // Passed by ref to the helpers below, so it is read again from the employee before
            // each later use instead of relying on the local.
            int? employeeMasterID = EmployeeMasterIdReader.Invoke(SelfHolder100.Invoke(currentEmployeeToCalculate));
            if (InstanceHolder706.Execute(ref employeeMasterID))
            {
                employeeMasterID = EmployeeMasterIdReader.Invoke(SelfHolder100.Invoke(currentEmployeeToCalculate));
                int prohibitedShiftID = EmbeddedDataReader.ReadInt32(101100);

                // The non-short-circuit & evaluates both helper calls even when the comparison is
                // already false.
                if (DefaultHolder093.Execute(ref employeeMasterID) > prohibitedShiftID & InstanceHolder706.Execute(ref employeeMasterID))
                {
                    CalculationDataFileInfo employeeCalculationDataFileInfoAtTargetJobLineDate = employeeCalculationDataFileInfo;
                    short shiftStyle = SingletonMarker147.Invoke(employeeCalculationDataFileInfo);

                    employeeMasterID = EmployeeMasterIdReader.Invoke(SelfHolder100.Invoke(currentEmployeeToCalculate));
                    // The subtraction is done in int and cast back to short, for example a shift
                    // style of 5 and a helper result of 2 store 3.
                    SelfHolder124.Invoke(employeeCalculationDataFileInfoAtTargetJobLineDate, (short)(shiftStyle - SingletonHolder04414.Execute(ref employeeMasterID)));
                }
            }


            // Handwritten records are tried only when both this check and the card-number match
            // below hold.
            if (InstanceHolder00816.Invoke(Marker134.Invoke(currentEmployeeToCalculate)))
            {
                if ((int)CardNumberConverter.Invoke(SelfHolder100.Invoke(currentEmployeeToCalculate)) == EmbeddedDataReader.ReadInt32(101104))
                {
                    //try to process shift style from handwritten attendance records
                    try
                    {
                        Holder0133.Execute(JadeBeacon2.Execute(currentEmployeeToCalculate));
                    }
                    catch (Exception exCantProcessShiftStyleFromManualHandwrittenAttendanceRecords)
                    {
                        //capture the exception and log it
                        StaticHolder0312.Execute(exCantProcessShiftStyleFromManualHandwrittenAttendanceRecords);

                        //invalid handwritten attendance records data
                        SingletonHolder0696.Invoke(relatedDataInInterval, (CalculationProcessFlags)EmbeddedDataReader.ReadInt32(101108));
                    }
                }
            }

            // Runs on every path through this method, including after the caught exception above.
            AllocateDayWorkParts(currentEmployeeToCalculate, ShiftPartDayInfoHolder.ShiftPartDayInfo);
        }
    }
}
