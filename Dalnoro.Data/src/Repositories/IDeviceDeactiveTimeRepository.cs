/*
 * Provides unpaged storage for device deactive times: read all, insert or update a record, delete
 * by id.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public interface IDeviceDeactiveTimeRepository
    {
        List<NewDeviceDeactiveTime> GetAll();
        void Insert(NewDeviceDeactiveTime entity);
        void Update(NewDeviceDeactiveTime entity);
        void Delete(int id);
    }
}
