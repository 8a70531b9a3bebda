/*
 * Defines the common base result for clock operations and one list-item type for card types.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;

namespace Dalnoro.SharedConcepts.Dto
{

    /// <summary>
    /// result of overall operation
    /// </summary>
    [Serializable]
    [DataContract]
    public class DtoClockOperationResult
    {
        [DataMember] public int DeviceNumber { get; set; }

        [DataMember]
        public OperationResultStatus Result { get; set; }

        [DataMember]
        public string AdditionInfo { get; set; }

        /// <summary>
        /// This has JsonProperty instead of DataMember. Under this opt-in DataContract, Json.NET
        /// serializes it but DataContractSerializer skips it.
        /// </summary>
        [JsonProperty]
        public string ResultMessage { get; set; }
    }


    #region parameterless list object DTOs
    [DataContract]
    public class DtoCardType : DtoBase
    {
        /// <summary>
        /// Because CardTypeCode is a short, codes must fall between -32768 and 32767.
        /// </summary>
        [DataMember] public short CardTypeCode { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public int ReportOrder { get; set; }
    }

    #endregion
}
