/*
 * Declares a search that takes a NewDeviceFilter and returns NewDevice objects, plus two updates
 * keyed by an int device number that each return an int.
 */
using System;
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IDeviceRepository
    {
        List<NewDevice> Search(NewDeviceFilter deviceFilter);
        int UpdateLastReadTime(int deviceNumber, DateTime lastReadTimeDateTime);
        /// <summary>
        /// The auto-collect status is passed as a short, not a bool, so implementations decide
        /// which numbers it may hold.
        /// </summary>
        int UpdateDeviceIsAutoCollectActiveStatus(int deviceNumber, short isAutoCollectActiveStatus);
    }
}
