/*
 * Holds one workflow request record as a plain data container with no behavior. Every property is
 * marked for data-contract serialization, and a few also carry Json.NET names so their JSON keys
 * differ from the C# names. Nothing is computed here: whoever builds the object sets the values
 * and whoever receives it reads them.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
    using Newtonsoft.Json;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Because the class opts into DataContract, DataContractSerializer writes only members marked
    /// DataMember, and each property shown is marked.
    /// </summary>
    [DataContract]
    public class WorkFlowGetRequestDto
    {
        #region Fields

        #region Fields



        /// <summary>
        /// Json.NET reads and writes this under the key "WF_SubstituteEmp_No". The JsonProperty
        /// name does not affect DataContractSerializer, which still uses the C# property name.
        /// </summary>
        [JsonProperty("WF_SubstituteEmp_No")]
        [DataMember]
        public long WfSubstituteEmpNo { get; set; }

        [JsonProperty("WF_SpecialKartabl")]
        [DataMember]
        public long WfSpecialKartabl { get; set; }

        [DataMember]
        public long RequestId { get; set; }

        [DataMember]
        public ActionEnum ActionId { get; set; }

        [DataMember]
        public CardNumberEnumeration CardNo { get; set; }

        [DataMember]
        public bool IsDay { get; set; }

        [DataMember]
        public string CardTitle { get; set; }

        [DataMember]
        public long EmpNo { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public DateTime SubmittingDate { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// PersianStartDate is an int kept beside the DateTime StartDate, and nothing here keeps
        /// the two in step.
        /// </summary>
        [DataMember]
        public int PersianStartDate { get; set; }

        /// <summary>
        /// EndDate, StartTime and EndTime are nullable, so they can stay null. Non-nullable dates
        /// such as StartDate default to DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int? StartTime { get; set; }

        /// <summary>
        /// StartTimeStr and DurationStr sit next to the numeric StartTime and Duration, but this
        /// class derives neither from the other, so the producer must fill both.
        /// </summary>
        [DataMember]
        public string StartTimeStr { get; set; }

        [DataMember]
        public int? EndTime { get; set; }

        [DataMember]
        public int Duration { get; set; }

        [DataMember]
        public string DurationStr { get; set; }

        [DataMember]
        public bool? IsFinalApproved { get; set; }

        [DataMember]
        public int AcceptCode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsFirstTimeShift { get; set; }

        /// <summary>
        /// Mapped to the JSON key "ManagerEmp_No".
        /// </summary>
        [JsonProperty("ManagerEmp_No")]
        [DataMember]
        public int ManagerEmpNo { get; set; }

        [DataMember]
        public string ManagerName { get; set; }

        [DataMember]
        public string ManagerFamily { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string Distination { get; set; }

        [DataMember]
        public int? DeviceWent { get; set; }

        [DataMember]
        public string DeviceWentTitle { get; set; }

        [DataMember]
        public int? DeviceBack { get; set; }

        [DataMember]
        public string DeviceBackTitle { get; set; }

        [DataMember]
        public bool? LocationStatus { get; set; }

        [DataMember]
        public float? TransferCost { get; set; }

        [DataMember]
        public string MissionTools { get; set; }

        [DataMember]
        public string MissionTamin { get; set; }

        [DataMember]
        public int? EzReasonId { get; set; }

        [DataMember]
        public string EzReasonTitle { get; set; }

        [DataMember]
        public int? TakerEmpNo { get; set; }

        [DataMember]
        public string TakerName { get; set; }

        [DataMember]
        public string TakerFamily { get; set; }

        [DataMember]
        public string AccessToApprove { get; set; }

        [DataMember]
        public int CurSection { get; set; }

        /// <summary>
        /// Mapped to the JSON key "WF_CardType".
        /// </summary>
        [JsonProperty("WF_CardType")]
        [DataMember]
        public WFCardTypeEnum WfCardType { get; set; }

        [DataMember]
        public string ReviewDescription { get; set; }

        [DataMember]
        public bool ReviewShowToPersonal { get; set; }

        [DataMember]
        public DateTime ReviewDate { get; set; }

        [DataMember]
        public int ApplicationId { get; set; }

        #endregion

        #endregion
    }
}
