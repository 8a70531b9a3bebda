/*
 * Holds optional device criteria: value lists for numeric and coded fields, single strings for
 * password, IP and gate title, nullable flags for capabilities and a nullable last-read timestamp,
 * all null until assigned.
 */
using System;
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewDeviceFilter
    {
        public List<int> DeviceNumber { get; set; }
        public List<int> GateId { get; set; }
        public List<int> ProductNumber { get; set; }
        /// <summary>
        /// Unlike ProductNumber, which is a list of int, this is one short, so it can hold values
        /// only up to 32767.
        /// </summary>
        public short? ProductNumberGreaterThan { get; set; }
        public List<short> ProducerNo { get; set; }
        public List<short> ProductType { get; set; }
        public List<short> EnrollStandard { get; set; }
        public List<int> BranchCode { get; set; }
        public string DevicePassword { get; set; }
        public List<short> ConnectionType { get; set; }
        public string DeviceIp { get; set; }
        public List<int> TcpPort { get; set; }
        public List<short> DeviceType { get; set; }
        public List<short> IsAutoCollectActive { get; set; }
        public List<int> Retry { get; set; }
        public List<int> BaudRate { get; set; }
        public List<short> ComPort { get; set; }
        public bool? BaudAdjust { get; set; }
        public string GateTitle { get; set; }
        public bool? HasFingerPrint { get; set; }
        public bool? HasFace { get; set; }
        public bool? HasRfReader { get; set; }
        public DateTime? LastReadTime { get; set; }
        public bool? HasU { get; set; }
    }
}
