/*
 * Carries collecting-service settings: an active flag, a monitoring-service online flag, and
 * deactive times held both as a JSON string and as a typed list.
 */
using System.Collections.Generic;
using Support;

namespace Dalnoro.Web.Models
{
    public class CollectingServiceSettingsModel
    {
        #region *** Constructors ***

        public CollectingServiceSettingsModel()
        {
        }

        #endregion

        [ColumnName("Active")]
        public bool IsActive { get; set; }

        public bool IsMonitoringServiceOnline { get; set; }

        public string DeactiveTimesInJsonFormat { get; set; }

        public List<DeviceDeactiveTimeModel> DeactiveTimes { get; set; }
    }
}
