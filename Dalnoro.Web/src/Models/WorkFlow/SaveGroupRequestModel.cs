/*
 * Describes one group request for JSON exchange: the request and action, the employee and card
 * kind, dates as strings with integer times, and optional device, travel, mission and reason
 * fields.
 */
using System;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.Web.Models.WorkFlow
{
    public class SaveGroupRequestModel
    {
        public int RequestId { set; get; }
        public ActionEnum ActionId { set; get; }
        /// <summary>
        /// Newtonsoft reads and writes this as Emp_No, so payloads must use that key.
        /// </summary>
        [JsonProperty("Emp_No")]
        public int EmpNo { get; set; }
        [JsonProperty("Card_No")]
        public CardNumberEnumeration CardNo { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public Int32 StartTime { get; set; }
        public Int32 EndTime { get; set; }
        public Int32? Duration { get; set; }
        public string Description { get; set; }
        public bool IsFirstTimeShift { get; set; }
        public Int32? DeviceWent { get; set; }
        public Int32? DeviceBack { get; set; }
        public bool LocationStatus { get; set; }
        /// <summary>
        /// The JSON key keeps the Distination spelling, so a payload using Destination would not
        /// bind here.
        /// </summary>
        [JsonProperty("Distination")]
        public string Destination { get; set; }
        public string Source { get; set; }
        public Int32 TransferCost { get; set; }
        public string MissionTools { get; set; }
        public string MissionTamin { get; set; }
        public Int32 EzReasonId { get; set; }
        public Int32? TakerEmpNo { get; set; }
    }
}
