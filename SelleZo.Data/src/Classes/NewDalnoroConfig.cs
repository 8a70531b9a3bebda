namespace SelleZo.Data.Classes
{
    /// <summary>
    /// The collection service's settings row of DalnoroConfig, under the names the query gives
    /// its columns.
    /// </summary>
    public class NewDalnoroConfig
    {
        public int Id { get; set; }

        public int TimeoutForDeviceConnect { get; set; }

        public bool IsAutoCollectActive { get; set; }

        public bool SaveRealTimeData { get; set; }

        public string MonitoringUrl { get; set; }

        public int VirdiPort { get; set; }

        public short DalnoroViewDuration { get; set; }

        public short DalnoroViewPrevMonth { get; set; }

        public int SuPort { get; set; }

        public int ZkPort { get; set; }

        public int PwPort { get; set; }

        public bool SecPay { get; set; }

        public string TaWebService { get; set; }

        public string Awsp { get; set; }

        public string SelfApiUrl { get; set; }
    }
}
