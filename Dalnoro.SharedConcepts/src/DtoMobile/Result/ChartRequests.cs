/*
 * Result contracts for mobile clients. ManagerRequests carries a total request count, split into
 * daily and hourly counts, with a start date and the request list. ChartRequests carries chart
 * rows as a DataTable with a caption and a metadata list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DtoMobile.Result
{
    [DataContract]
    public class ManagerRequests
    {
        [DataMember]
        public int RequestCount { get; set; }
        [DataMember]
        public int DailyRequestCount { get; set; }
        [DataMember]
        public int HourlyRequestCount { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public List<DtoMobileRequest> Requests { get; set; }
    }

    [DataContract]
    public class ChartRequests
    {
        [DataMember]
        public DataTable ChartData { get; set; }
        [DataMember]
        public string Caption { get; set; }
        [DataMember]
        public List<DtoChartMetaData> ChartMetaData { get; set; }
    }
}
