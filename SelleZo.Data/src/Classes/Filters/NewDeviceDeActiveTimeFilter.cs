/*
 * Holds id, start-time and end-time value lists as criteria; no property is initialised, so each
 * starts null.
 */
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewDeviceDeActiveTimeFilter
    {
        public List<int> Id { get; set; }
        public List<int> StartTime { get; set; }
        public List<int> EndTime { get; set; }
    }
}
