/*
 * Pairs each auto-collect status value with a display name and exposes a fixed set of three such
 * pairs through a static property, the only place instances are created.
 */
using SelleZo.Business;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace SelleZo.ZkMonitoring
{
    public class DeviceMonitoringStatusKeyPair
    {
        private DeviceMonitoringStatusKeyPair(string name, AutoCollectStatusEnumeration autoCollectValue)
        {
            Name = name;
            AutoCollectValue = autoCollectValue;
        }

        public string Name { get; set; }

        public AutoCollectStatusEnumeration AutoCollectValue { get; set; }


        /// <summary>
        /// Each read builds a fresh array and fresh objects, so changes callers make to Name or
        /// AutoCollectValue never reach later reads, and reference comparison between reads fails.
        /// </summary>
        static public DeviceMonitoringStatusKeyPair[] All
        {
            get
            {
                return new DeviceMonitoringStatusKeyPair[]
                {
                    new DeviceMonitoringStatusKeyPair("دستی",AutoCollectStatusEnumeration.Manual),
                    new DeviceMonitoringStatusKeyPair("جمع آوری خودکار",AutoCollectStatusEnumeration.AutoCollect),
                    new DeviceMonitoringStatusKeyPair("مانیتورینگ",AutoCollectStatusEnumeration.Monitoring),
                };
            }
        }

    }
}
