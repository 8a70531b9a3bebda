/*
 * Finds, for a filtered set of employees, those whose merged time points cover a given moment, and
 * returns one result entry per employee. The employee filter is run through EmployeeComponent to
 * get employee numbers. A CalculationWorker then runs over a window centred on the given date, and
 * each employee's program days are scanned until a covering pair of time points is found. The
 * configuration and the window width both come from EmbeddedDataReader values. Both
 * EmployeeComponent and the worker are disposed whenever the method exits.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

using MD.PersianDateTime;
using System.Reflection;
using Dalnoro.SharedConcepts.Dto;

using Dalnoro.SharedConcepts.DalnoroDefinitions;


using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

using Singletons;
using Dalnoro.ExternalResouces.Services;
using Dalnoro.ExternalResouces.Communication;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Returns an empty list when the filter matches no employees; otherwise entries follow the
        /// order in which RunCalculation yields employees.
        /// </summary>
        public List<DtoCalculationEmployeeInEzafe> GetEmployeeInEzafe(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime datePersian, int time)
        {
            #region initilization

            List<DtoCalculationEmployeeInEzafe> result = new List<DtoCalculationEmployeeInEzafe>();

            // Created before the try block so the finally block can dispose it on every exit,
            // including the early return.
            EmployeeComponent employeeComponent = new EmployeeComponent(ModelSourceType, SharedParameter);
            List<int> employeeIds;

            CalculationEngineConfiguration calculationEngineConfiguration;
            PersianDateTime currentDateTime;
            PersianDateTime startDateTime;
            int minuteDevideTime;
            PersianDateTime endDateTime;



            #endregion
            try
            {
                #region prepare data


                // This changes the caller's predicate object by registering the Emp_No getter as a
                // field. Calling the method twice with the same predicate adds a second entry.
                predicate.EntityObjectsAndFields.Add(new EntityObjectFields()
                {
                    EntityObject = typeof(EmployeeSummaryInformation),
                    Fields = new List<EntityObjectFields.Field>() { 
                                new EntityObjectFields.Field()  {FieldInfo = typeof(EmployeeSummaryInformation).GetMethod("get_Emp_No", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) , FieldName = "Emp_No"}
                            }
                });

                var query = employeeComponent.QuerySummaries(predicate);
                employeeIds = query.Select(row => row.Emp_No).ToList();

                // A null or empty ID list ends the method here, before the configuration is read
                // or the worker is created.
                if (employeeIds.IsCollectionNullOrEmpty() == true)
                    return result;


                // Each integer read is turned into a bool by testing it against zero, except the
                // two that are cast to enumerations. The one argument passed as null is not read
                // from the reader.
                calculationEngineConfiguration = new CalculationEngineConfiguration(EmbeddedDataReader.ReadInt32(62292), EmbeddedDataReader.ReadInt32(62296),
                    EmbeddedDataReader.ReadInt32(62300) != 0, EmbeddedDataReader.ReadInt32(62304) != 0, EmbeddedDataReader.ReadInt32(62308) != 0,
                    EmbeddedDataReader.ReadInt32(62312) != 0, EmbeddedDataReader.ReadInt32(62316) != 0, EmbeddedDataReader.ReadInt32(62320) != 0,
                    EmbeddedDataReader.ReadInt32(62324) != 0, EmbeddedDataReader.ReadInt32(62328) != 0, EmbeddedDataReader.ReadInt32(62332) != 0,
                    (CalculationSaveProcessEumeration)EmbeddedDataReader.ReadInt32(62336),
                    EmbeddedDataReader.ReadInt32(62340) != 0, EmbeddedDataReader.ReadInt32(62344) != 0, EmbeddedDataReader.ReadInt32(62348) != 0,
                    EmbeddedDataReader.ReadInt32(62352) != 0, EmbeddedDataReader.ReadInt32(62356) != 0, EmbeddedDataReader.ReadInt32(62360) != 0,
                    null, EmbeddedDataReader.ReadInt32(62364) != 0,
                    (CalculationLoadTypeEumeration)EmbeddedDataReader.ReadInt32(62368), EmbeddedDataReader.ReadInt32(62372) != 0);

                // The moment being tested is the date shifted by time minutes. The calculation
                // window below is centred on datePersian, not on this shifted moment.
                currentDateTime = datePersian.Add(TimeSpan.FromMinutes(time));
                minuteDevideTime = EmbeddedDataReader.ReadInt32(62376);

                // If the value read were 60, the window would run from 60 minutes before
                // datePersian to 60 minutes after it.
                endDateTime = datePersian.AddMinutes(minuteDevideTime);

                startDateTime = datePersian.AddMinutes(minuteDevideTime * -1);


                using (CalculationWorker calculatorEngine = new CalculationWorker(ModelSourceType, SharedParameter, employeeIds, startDateTime, endDateTime, calculationEngineConfiguration))
                {
                    // The using block disposes the worker after every yielded employee has been
                    // processed, or when an exception leaves the loop.
                    foreach (CalculationEmployeeWorkData employeeWorkData in calculatorEngine.RunCalculation())
                    {

                        DtoCalculationEmployeeInEzafe employeeInEzafeInformation = new DtoCalculationEmployeeInEzafe();

                        // A null EmpNo becomes 0.
                        employeeInEzafeInformation.EmpNo = employeeWorkData.EmpNo.GetValueOrDefault();
                        employeeInEzafeInformation.EmpName = employeeWorkData.EmpName;


                        DtoCalculationEmployeeInEzafe employeeInEzafeResult = employeeInEzafeInformation;

                        // When this is false, the employee is added without any interval search
                        // and the loop moves on to the next employee.
                        if (employeeInEzafeResult.IsInternalType == false)
                        {
                            result.Add(employeeInEzafeResult);
                            continue;
                        }

                        bool HasFindStatus = false;


                        // The program IDs are visited in array order, and the first one that
                        // produces a match ends the search for this employee.
                        int[] intervalIndexes = employeeWorkData.Programs;

                        for (int intervalindex = 0; intervalindex < intervalIndexes.Length; intervalindex++)
                        {

                            int currentProgramEmployeeWorkProgramId = intervalIndexes[intervalindex];

                            CalculationDayRelatedDataInInterval employeeWorkdaydatalist = employeeWorkData.GetWorkDayData(currentProgramEmployeeWorkProgramId);

                            // Day data whose flags fail this check for the combined Holiday and
                            // Work mask is skipped.
                            if (employeeWorkdaydatalist.IsFlag(CalculationProcessFlags.Holiday | CalculationProcessFlags.Work) == true)
                            {
                                // Points are read as start/end pairs. With 5 points, the pairs are
                                // (0,1) and (2,3), and point 4 is ignored because of the bounds
                                // test below.
                                for (int index = 0, size = employeeWorkdaydatalist.MergedTimePoints.Count; index < size; index += 2)
                                {
                                    if (index < size && index + 1 < size)
                                    {
                                        // Both ends are inclusive, so a moment that lands exactly
                                        // on a pair's start or end counts as covered.
                                        if (employeeWorkdaydatalist.MergedTimePoints[index].GetPersianDate() <= currentDateTime && currentDateTime <= employeeWorkdaydatalist.MergedTimePoints[index + 1].GetPersianDate())
                                        {
                                            DayStatusEmployeeWorkProgramEnumeration? stateValue = employeeWorkdaydatalist.DayStatus;

                                            // A null DayStatus also counts as the default value,
                                            // so it takes the tolerance check instead of being
                                            // added straight away.
                                            if (stateValue.GetValueOrDefault() == default(DayStatusEmployeeWorkProgramEnumeration))
                                            {

                                                TimeSpan difference = currentDateTime - employeeWorkdaydatalist.CurrentPersonnelProgramDate;

                                                // The cast drops the fractional part, so 90.7
                                                // minutes becomes 90 and -5.5 becomes -5.
                                                int differenceMinute = (int)difference.TotalMinutes;

                                                // The entry is added only when the minute offset
                                                // lies outside the range from STARTADVANCETIMEATEND
                                                // to STARTDELAYTIMEATEND, inclusive. An offset
                                                // inside that range adds nothing for this pair.
                                                if (differenceMinute < employeeWorkdaydatalist.EmployeeWorkProgram.STARTADVANCETIMEATEND ||
                                                    differenceMinute > employeeWorkdaydatalist.EmployeeWorkProgram.STARTDELAYTIMEATEND)
                                                {

                                                    employeeInEzafeInformation.JobIncludeStatus = GetEmployeeJobInInterval(employeeWorkdaydatalist);
                                                    // The recorded date is the start point of the
                                                    // matching pair, not the tested moment.
                                                    employeeInEzafeInformation.Date = employeeWorkdaydatalist.MergedTimePoints[index].GetPersianDate();

                                                    result.Add(employeeInEzafeInformation);
                                                    HasFindStatus = true;

                                                }
                                            }
                                            else
                                            {
                                                employeeInEzafeInformation.JobIncludeStatus = GetEmployeeJobInInterval(employeeWorkdaydatalist);
                                                employeeInEzafeInformation.Date = employeeWorkdaydatalist.MergedTimePoints[index].GetPersianDate();

                                                result.Add(employeeInEzafeInformation);
                                                HasFindStatus = true;
                                            }
                                            // Leaves the pair loop after the first match, so an
                                            // employee is added at most once.
                                            if (HasFindStatus == true)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Also leaves the program loop, so no later program can add the
                                // same employee a second time.
                                if (HasFindStatus == true)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
                #endregion
            }
            finally
            {
                // Runs even on the early return or an exception.
                if (employeeComponent != null) employeeComponent.Dispose();
            }
            return result;
        }
    }
}
