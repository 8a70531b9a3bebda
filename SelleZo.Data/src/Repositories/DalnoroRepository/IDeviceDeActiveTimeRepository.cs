/*
 * Declares a single search that takes a NewDeviceDeActiveTimeFilter and returns a list of
 * NewDeviceDeActiveTime objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IDeviceDeActiveTimeRepository
    {
        List<NewDeviceDeActiveTime> Search(NewDeviceDeActiveTimeFilter deviceDeActiveTimeFilter);
    }
}
