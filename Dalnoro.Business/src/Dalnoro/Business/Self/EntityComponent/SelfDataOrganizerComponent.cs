/*
 * Turns an employee's stored punches and day status into attendance results: HozourTimeAtDate sums
 * minutes of presence for one day, BatchCheckForShift keeps requests whose day status is not
 * positive, and CheckHozourByDataFileCount keeps those with an even punch count at their exact
 * time. Each method opens its own employee, data-file or parameter components on the shared
 * contexts and disposes them before returning. The two batch checks flag the same instances they
 * were given through SetInsertingRecord, true for the shift check and false for the punch-count
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using ServiceShared;
using Dalnoro.Business.Shared.Cache;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Self.Dto;
namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
        private bool isDisposed;

        public SelfDataOrganizerComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) :
            base(database, dalnoroEntities, sharedParameter)
        {
        }

        public int HozourTimeAtDate(int employeeNumber,PersianDateTime? datePersian){

            int result = 0;
            // A null date means the current moment converted to the Persian calendar, so callers
            // can ask about today without building a date.
            if (datePersian==null)
            {
                datePersian = DateTime.Now.ConvertTimeToPersianDateTime();
            }
            datePersian = datePersian.Value.GetStartDateFromSelectedDate();
            using (SelfEmployeeComponent employeeComponent = new SelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            using (SelfDataFileComponent dataFileComponent = new SelfDataFileComponent(Database, DalnoroEntities, SharedParameter))
            {
                // Both ends of the range are the same normalized date. Sorting by DataNumber puts
                // punches in time order, which the pairing below relies on; DataNumber is treated
                // as minutes from midnight, as the 1440 subtraction shows.
                var workingDataFile= dataFileComponent.GetDataFilesByEmployeeNumbers(new List<int>(){employeeNumber},datePersian.Value, datePersian.Value).OrderBy(c=>c.DataNumber).ThenBy(c=>c.DataType).ToList();
                // First throws if no employee matches the number.
                var employee=employeeComponent.GetEmployeeBasedOnEmployeeNumber(new List<int>(){employeeNumber}).First();

                var list=new List<EmployeeCache>();
                list.Add(employee);
                SelfDataOrganizerDataFileInfo[] dataFile;
                // When the helper returns any id for this date, the earliest punch counts as time
                // from midnight to it, so a first punch at 60 adds 60, and it is left out of the
                // pairing.
                if (GetEmployeeIdsForDateRange(list, datePersian.Value, true).Any())
                {
                    if (!workingDataFile.Any())
                    {
                        return result;
                    }else{
                        result+=workingDataFile[0].DataNumber;
                        dataFile=workingDataFile.Skip(1).ToArray();
                    }
                }
                else
                {
                    dataFile = workingDataFile.ToArray();
                }

                // Fewer than two remaining punches add nothing beyond any midnight carry-over.
                if(dataFile.Length<2)
                {
                    return result;
                }
                // An even count is paired as in and out: punches 480, 720, 780, 1020 give
                // (720-480)+(1020-780)=480.
                if (dataFile.Length % 2 == 0)
                {
                    int i = 0;
                    while (i < dataFile.Length)
                    {
                        result += dataFile[i+1].DataNumber-dataFile[i].DataNumber;
                        i +=2;
                    }
                }
                else
                {
                    int i = 0;
                    while (i<dataFile.Length-1)
                    {
                        result += dataFile[i+1].DataNumber - dataFile[i].DataNumber;
                        i += 2;
                    }
                    // With an odd count the last punch has no partner and is counted up to
                    // midnight: 480, 720, 1320 give 240 plus 1440-1320=120, so 360.
                    result += 1440 - dataFile.Last().DataNumber;
                }
                return result;
            }
        }

        /// <summary>
        /// Keeps entities whose GetEmployeeDayStatus result is zero or negative, each flagged with
        /// SetInsertingRecord(true); a positive status drops the entity. Null or empty input yields
        /// an empty list.
        /// </summary>
        public List<DtoCheckSelfDataFile> BatchCheckForShift(List<DtoCheckSelfDataFile> entities)
        {
            var result = new List<DtoCheckSelfDataFile>();
            if (entities.IsCollectionNullOrEmpty())
            {
                return result;
            }

            foreach (var entity in entities)
            {
                try
                {
                    var statusId = this.GetEmployeeDayStatus(entity.EmployeeNumber, entity.Date.ConvertDateTimeToPersian(), false, false);
                    if (statusId > 0)
                    {
                        continue;
                    }

                    entity.SetInsertingRecord(true);

                    result.Add(entity);

                }
                catch (Exception ex)
                {
                    // A failure for one entity is logged and that entity left out, while the loop
                    // goes on with the rest.
                    LogManager.LogError(ex, "Batch Check For Shift");
                }
            }

            return result;
        }
        /// <summary>
        /// Keeps entities whose employee has an even number of punches, zero included, stamped
        /// exactly at the entity's date, each flagged with SetInsertingRecord(false).
        /// </summary>
        public List<DtoCheckSelfDataFile> CheckHozourByDataFileCount(List<DtoCheckSelfDataFile> entities)
        {
            var result = new List<DtoCheckSelfDataFile>();
            if (entities.IsCollectionNullOrEmpty())
            {
                return result;
            }

            using (var paramFileComponent = new SelfParamFileComponent(Database, DalnoroEntities, SharedParameter))
            using (var employeeComponent = new SelfEmployeeComponent(Database, DalnoroEntities, SharedParameter))
            using (var dataFileComponent = new SelfDataFileComponent(Database, DalnoroEntities, SharedParameter))
            {

                // Employees are loaded in one call for all distinct numbers; those not found or
                // whose branch has no config are skipped, so none of their entities are returned.
                var numbers = entities.Select(c => c.EmployeeNumber).Distinct().ToList();
                var employees = employeeComponent.GetEmployeeBasedOnEmployeeNumber(numbers);
                foreach (var number in numbers)
                {
                    var employee = employees.FirstOrDefault(c => c.EmployeeNumber == number);
                    if (employee != null)
                    {
                        var workingConfig = paramFileComponent.FilterBranchConfigs(c => c.BranchCode == employee.BranchCode).FirstOrDefault();
                        if (workingConfig != null)
                        {
                            var entitiesFilteredByEmployeeNumber = entities.Where(c => c.EmployeeNumber == number).ToList();

                            var minDate = entitiesFilteredByEmployeeNumber.Min(c => c.Date);
                            // The query range starts at a value built by MinWorkTime.Add from the
                            // earliest requested date and ends at the latest requested date.
                            var startDate = (DateTime)workingConfig.MinWorkTime.Add(minDate.ConvertDateTimeToPersian());
                            var maxDate = entitiesFilteredByEmployeeNumber.Max(c => c.Date);

                            var dataFiles = dataFileComponent.GetDataFilesForPeriod(new List<int> { number }, startDate.ConvertDateTimeToPersian(), maxDate.ConvertDateTimeToPersian() );

                            foreach (var entity in entitiesFilteredByEmployeeNumber)
                            {
                                // Matching is by exact DateTime equality, so punches at any other
                                // time of that day are not counted.
                                if (dataFiles.Count(c => c.EmployeeNumber == employee.EmployeeNumber && c.DateTime==entity.Date) % 2 == 0)
                                {
                                    entity.SetInsertingRecord(false);
                                    result.Add(entity);
                                }
                            }

                        }
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Passes the date through unchanged with both flags false, the same call
        /// BatchCheckForShift makes for each entity.
        /// </summary>
        public int GetShiftAtSpecificDateTime(int employeeNumber,PersianDateTime? datePersian)
        {
            return GetEmployeeDayStatus(employeeNumber, datePersian, false, false);
        }


    }
}
