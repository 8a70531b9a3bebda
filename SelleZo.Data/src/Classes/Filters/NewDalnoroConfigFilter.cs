/*
 * Holds optional criteria for selecting configuration records as a plain set of values with no
 * behaviour of its own, so whatever reads it decides how each criterion is applied. Numeric
 * criteria are lists, letting a caller supply several candidate values. The three switches are
 * nullable booleans so they can be left unset, and the text criteria are single strings. Every
 * property reads and writes its backing field directly, with no validation, trimming or copying.
 */
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewDalnoroConfigFilter
    {
        /// <summary>
        /// None of the fields is initialised, so a new instance has every list, string and nullable
        /// switch set to null until a caller assigns it.
        /// </summary>
        private List<int> _id;
        private List<int> _timeoutForDeviceConnect;
        private bool? _isAutoCollectActive;
        private bool? _saveRealTimeData;
        private string _monitoringUrl;
        private List<int> _virdiPort;
        /// <summary>
        /// These two lists hold short rather than int, so values above 32767 cannot be put into
        /// them.
        /// </summary>
        private List<short> _dalnoroViewDuration;
        private List<short> _dalnoroViewPrevMonth;
        private List<int> _suPort;
        private List<int> _zkPort;
        private List<int> _pwPort;
        private bool? _secPay;
        private string _taWebService;
        private string _awsp;

        /// <summary>
        /// The setter keeps the caller's list reference, so adding to that list after assignment
        /// also changes what this filter holds.
        /// </summary>
        public List<int> Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public List<int> TimeoutForDeviceConnect
        {
            get { return _timeoutForDeviceConnect; }
            set { _timeoutForDeviceConnect = value; }
        }

        public bool? IsAutoCollectActive
        {
            get { return _isAutoCollectActive; }
            set { _isAutoCollectActive = value; }
        }

        public bool? SaveRealTimeData
        {
            get { return _saveRealTimeData; }
            set { _saveRealTimeData = value; }
        }

        public string MonitoringUrl
        {
            get { return _monitoringUrl; }
            set { _monitoringUrl = value; }
        }

        public List<int> VirdiPort
        {
            get { return _virdiPort; }
            set { _virdiPort = value; }
        }

        public List<short> DalnoroViewDuration
        {
            get { return _dalnoroViewDuration; }
            set { _dalnoroViewDuration = value; }
        }

        public List<short> DalnoroViewPrevMonth
        {
            get { return _dalnoroViewPrevMonth; }
            set { _dalnoroViewPrevMonth = value; }
        }

        public List<int> SuPort
        {
            get { return _suPort; }
            set { _suPort = value; }
        }

        public List<int> ZkPort
        {
            get { return _zkPort; }
            set { _zkPort = value; }
        }

        public List<int> PwPort
        {
            get { return _pwPort; }
            set { _pwPort = value; }
        }

        public bool? SecPay
        {
            get { return _secPay; }
            set { _secPay = value; }
        }

        public string TaWebService
        {
            get { return _taWebService; }
            set { _taWebService = value; }
        }

        public string Awsp
        {
            get { return _awsp; }
            set { _awsp = value; }
        }
    }
}
