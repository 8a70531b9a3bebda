/*
 * Exposes search, count, delete, update and insert for attendance records by forwarding each call
 * to one business object built in the constructor. Update and insert may first run validation
 * against the database context held by the base component.
 */
using System.Collections.Generic;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;
using System.Data.SqlClient;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class AttendanceComponent : BaseComponent
    {
        /// <summary>
        /// Built once per component and reused by every method, so all calls go through the
        /// connection it was given.
        /// </summary>
        private readonly AttendanceBusinessObject _attendanceBusinessObject;

        public AttendanceComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // The connection is opened once, here, rather than per call, and stays with the
            // business object while the component is in use.
            var conn = BusinessObject.GetOpenConnection();
            _attendanceBusinessObject = new AttendanceBusinessObject(conn);
        }

        public List<DtoAttendance> Search(PagingData<AttendanceFilter, AttendanceSortEnumeration> pagingData) => _attendanceBusinessObject.Search(pagingData);

        public int GetCount(AttendanceFilter filter)
        {
            return _attendanceBusinessObject.GetCount(filter);
        }

        public bool Delete(int id)
        {
            return _attendanceBusinessObject.Delete(id);
        }

        public bool Update(DtoAttendance attendance, bool shouldValidate = true)
        {
            // Validation is optional: passing false sends the DTO straight to the business object
            // without that check.
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(attendance, Database);
            return _attendanceBusinessObject.Update(attendance);
        }

        public DtoAttendance Insert(DtoAttendance attendance, bool shouldValidate = true)
        {
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(attendance, Database);
            return _attendanceBusinessObject.Insert(attendance);
        }
    }
}
