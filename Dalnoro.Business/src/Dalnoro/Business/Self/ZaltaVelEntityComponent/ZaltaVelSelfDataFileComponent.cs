/*
 * Answers attendance questions and fetches data-file records for employees by handing the work to
 * one business object built over the base's SelfData. Each public method creates a short-lived
 * employee component in a using block, so that component is disposed before the method returns.
 * Attendance checks pass a date to the business object and fall back to PersianDateTime.Now when
 * the caller gives null. Dispose is guarded so that a repeated call reaches the base only once.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
using MD.PersianDateTime;
using ServiceShared;
using Singletons;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public class ZaltaVelSelfDataFileComponent : SelfBaseComponent
    {
        private readonly ZaltaVelSelfDataFileBusinessObject _zaltaVelValidEmployeeDataFileBusinessObject;
        private bool _disposed;

        public ZaltaVelSelfDataFileComponent(SelfEntities selfEntities, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
            : base(selfEntities, dalnoroEntities, sharedParameter)
        {
            _zaltaVelValidEmployeeDataFileBusinessObject =
                new ZaltaVelSelfDataFileBusinessObject(SelfData);
        }

        public List<int> EmployeeNumbersWithAttendance(PersianDateTime? datePersian)
        {
            using (ZaltaVelSelfEmployeeComponent zaltaVelEmployeeComponent = new ZaltaVelSelfEmployeeComponent(SelfData, DalnoroData, SharedParameter))
            {
                // The predicate row => true keeps every row, so every employee number from the
                // expanded query is checked for attendance.
                var employeeNumbers = zaltaVelEmployeeComponent.QuerySelfEmployeesExpanded(row => true, StringListHolder.Items)
                    .Select(row => row.Emp_No).ToList();

                return _zaltaVelValidEmployeeDataFileBusinessObject.EmployeeNumbersWithAttendance(employeeNumbers, datePersian ?? PersianDateTime.Now).ToList();
            }
        }

        public bool HasEmployeeAttendance(int employeeNumber, PersianDateTime? datePersian)
        {
            using (ZaltaVelSelfEmployeeComponent zaltaVelEmployeeComponent = new ZaltaVelSelfEmployeeComponent(SelfData, DalnoroData, SharedParameter))
            {
                var employees = zaltaVelEmployeeComponent.GetEmployees(new List<int>() { employeeNumber });

                // The business object filters the one-element list, and Any() turns that into a
                // yes/no answer that is true only if this number survives the filter.
                return _zaltaVelValidEmployeeDataFileBusinessObject.EmployeeNumbersWithAttendance(new List<int>() { employeeNumber }, datePersian ?? PersianDateTime.Now).Any();
            }
        }

        public List<SelfDataOrganizerDataFileInfo> GetEmployeeDataFile(List<int> employeeNumbers, PersianDateTime datePersian)
        {
            using (ZaltaVelSelfEmployeeComponent zaltaVelEmployeeComponent = new ZaltaVelSelfEmployeeComponent(SelfData, DalnoroData, SharedParameter))
            {
                var employees = zaltaVelEmployeeComponent.GetEmployees(employeeNumbers);

                // Passing datePersian.Date as both bounds asks for a single-day period starting at
                // midnight, so a time of 14:30 becomes 00:00 on the same day for both from and to.
                return QueryDataFileInfosForPeriod(employeeNumbers, datePersian.Date, datePersian.Date);
            }
        }

        /// <summary>
        /// Both internal helpers forward their arguments unchanged: this one uses the plain range
        /// query, and the next one uses the period variant.
        /// </summary>
        internal List<SelfDataOrganizerDataFileInfo> QueryDataFileInfos(List<int> employeeNumbers, PersianDateTime dateFromPersian, PersianDateTime dateToPersian)
        {
            return _zaltaVelValidEmployeeDataFileBusinessObject.GetEmployeeDataFile(employeeNumbers, dateFromPersian, dateToPersian);
        }
        internal List<SelfDataOrganizerDataFileInfo> QueryDataFileInfosForPeriod(List<int> employeeNumbers, PersianDateTime dateFromPersian, PersianDateTime dateToPersian)
        {
            return _zaltaVelValidEmployeeDataFileBusinessObject.GetEmployeeDataFileForPeriod(employeeNumbers, dateFromPersian, dateToPersian);
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Without this guard, a second Dispose call would run base.Dispose again.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            base.Dispose(disposing);
        }

        #endregion
    }
}
