/*
 * Declares batch insert, delete by int ids, and reads of NewEmpNot either by employee numbers or
 * by notification ids.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IEmpNotRepository
    {
        void Insert(List<NewEmpNot> entities);

        void Delete(List<int> ids);

        List<NewEmpNot> GetEmpNotesByEmployeeNumber(List<long> employeeNumbers);
        List<NewEmpNot> GetEmpNotesByNotification(List<int> notificationIds);
    }
}
