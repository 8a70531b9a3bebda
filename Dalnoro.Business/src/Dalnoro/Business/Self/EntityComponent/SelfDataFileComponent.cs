/*
 * Reads attendance data files for employees through SelfDataFileBusinessObject, after looking the
 * employees up with a SelfEmployeeComponent built on this component's own contexts and shared
 * parameters. The nested component is disposed by its using block, which leaves the shared
 * contexts open because base disposal does not close them. Attendance lookups use the
 * long-operation getter, so afterwards the shared Self context keeps the long timeout until
 * another getter resets it. A static helper maps the returned data file records to DTOs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MD.PersianDateTime;
using ServiceShared;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.BusinessObject;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Self.EntityComponent
{
    public class SelfDataFileComponent : SelfBaseComponent
    {
        public SelfDataFileComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
            : base(database, dalnoroEntities, sharedParameter)
        {
        }

        public static DtoSelfDataFile[] ConvertDataFileToSelfObject(SelfDataOrganizerDataFileInfo[] dataFiles, bool timeIsTotalMinute)
        {
            var result = new List<DtoSelfDataFile>();

            // Input that IsCollectionNullOrEmpty reports returns an empty array rather than null,
            // so callers can iterate the result directly.
            if (dataFiles.IsCollectionNullOrEmpty()) { return result.ToArray(); }

            result.AddRange(dataFiles.Select(dataFile =>
            new DtoSelfDataFile{
                AtPresent = dataFile.AtPresent,
                EmployeeNumber = dataFile.EmployeeNumber,
                MaxTrafficSerial = dataFile.MaxTrafficSerial,
                Mission = dataFile.Mission,
                TimeHourlyDebtIsMinutes = timeIsTotalMinute == false ? (short)dataFile.TimeHourlyDebtIsMinutes : (short)((int)dataFile.TimeHourlyDebtIsMinutes)
            }));

            return result.ToArray();
        }

        public List<int> EmployeeNumbersWithAttendance(PersianDateTime? datePersian)
        {
            using (var employeeComponent = new SelfEmployeeComponent(SelfDatabaseEntities, DalnoroDatabaseEntities, SharedParameter))
            {
                // The always-true predicate asks for every employee, so the attendance query below
                // receives the full list of employee numbers.
                List<int> employeeNumbers = employeeComponent
                    .Internal_SearchInEmployee(row => true)
                    .Select(row => row.EmployeeNumber).ToList();

                // A null date is replaced by BusinessConfiguration.MinDatePersian. The query runs
                // with the long timeout because it covers every employee found above.
                return new SelfDataFileBusinessObject(SelfDatabaseEntitiesForLongOperation).EmployeeNumbersWithAttendance(employeeNumbers, datePersian ?? BusinessConfiguration.MinDatePersian);
            }
        }

        public bool HasEmployeeAttendance(int employeeNumber, PersianDateTime? datePersian)
        {
            using (var employeeComponent = new SelfEmployeeComponent(SelfDatabaseEntities, DalnoroDatabaseEntities, SharedParameter))
            {
                employeeComponent.Internal_SearchInEmployee(new List<int>() { employeeNumber });

                // Reuses the list query with a single number and reports whether it returned any
                // entry, so an employee with no attendance gives false.
                return new SelfDataFileBusinessObject(SelfDatabaseEntitiesForLongOperation).EmployeeNumbersWithAttendance(new List<int>() { employeeNumber }, datePersian ?? BusinessConfiguration.MinDatePersian).Any();
            }
        }

        public List<SelfDataOrganizerDataFileInfo> GetEmployeeDataFile(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            using (var employeeComponent = new SelfEmployeeComponent(SelfDatabaseEntities, DalnoroDatabaseEntities, SharedParameter))
            {
                var employeeCaches = employeeComponent.Internal_SearchInEmployee(employeeNumbers);

                // Passes datePersian.Date as both ends of the period, so only that one day is
                // read, and with the normal timeout.
                return GetDataFilesForPeriod(employeeNumbers, datePersian.Date, datePersian.Date);
            }
        }

        internal List<SelfDataOrganizerDataFileInfo> GetDataFilesByEmployeeNumbers(List<int> employeeNumbers, PersianDateTime fromDatePersian, PersianDateTime toDatePersian)
        {
            // Runs with the normal timeout; GetDataFilesForPeriod below issues the same call with
            // the same arguments.
            return new SelfDataFileBusinessObject(SelfDatabaseEntities).GetEmployeeDataFile(employeeNumbers, fromDatePersian, toDatePersian);
        }

        internal List<SelfDataOrganizerDataFileInfo> GetDataFilesForPeriod(List<int> employeeNumbers, PersianDateTime fromDatePersian, PersianDateTime toDatePersian)
        {
            return new SelfDataFileBusinessObject(SelfDatabaseEntities).GetEmployeeDataFile(employeeNumbers, fromDatePersian, toDatePersian);
        }

        private bool _disposed = false;
        /// <summary>
        /// Keeps its own flag because the base flag is private, and calls base disposal only the
        /// first time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                base.Dispose(disposing);
            }
        }
    }
}
