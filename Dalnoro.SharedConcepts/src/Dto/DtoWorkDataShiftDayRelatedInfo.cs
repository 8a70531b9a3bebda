/*
 * Data contract for one shift's settings on a day: limits, times, and arrays of shift parts and
 * rest parts. Two extra read-only strings are built from the start and end integers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    // ReSharper disable once InconsistentNaming
    public class DtoWorkDataShiftDayRelatedInfo
    {
        /// <summary>
        /// Cache fields with no DataMember attribute, so they are not serialized themselves; each
        /// is filled on the first read of its formatted property.
        /// </summary>
        private string _startTimeFormatted;
        private string _endTimeFormatted;

        [DataMember]
        public short Shift_No { get; set; }
        [DataMember]
        public int BShift_No { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Shift_Id { get; set; }
        [DataMember]
        public short Shift_Type { get; set; }
        [DataMember]
        public int MaxPrevOver { get; set; }
        [DataMember]
        public int MaxBainOver { get; set; }
        [DataMember]
        public int MaxAfterOver { get; set; }
        [DataMember]
        public int MinPrevOver { get; set; }
        [DataMember]
        public int MinBainOver { get; set; }
        [DataMember]
        public int MinAfterOver { get; set; }
        [DataMember]
        public int BranchCode { get; set; }
        [DataMember]
        public int DelayTime { get; set; }
        [DataMember]
        public int HurryTime { get; set; }
        [DataMember]
        public int MaxShiftOver { get; set; }
        [DataMember]
        public int MaxAbsS { get; set; }
        [DataMember]
        public int MaxMorS { get; set; }
        [DataMember]
        public bool SysActive { get; set; }
        [DataMember]
        public int AddedDayInDay { get; set; }
        [DataMember]
        public int Start_TimeInDay { get; set; }
        [DataMember]
        public int End_TimeInDay { get; set; }
        /// <summary>
        /// The first read passes Start_TimeInDay to ConvertMinutesToTime and stores the result;
        /// later reads return the stored string. A change to Start_TimeInDay after that first read
        /// does not change this value. Json.NET writes this property because of JsonProperty, but
        /// it has no setter, so deserializing cannot fill it. DataContractSerializer skips it.
        /// </summary>
        [JsonProperty]
        public string StartTimeFormatted => _startTimeFormatted ?? (_startTimeFormatted = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(Start_TimeInDay));
        /// <summary>
        /// Same caching as StartTimeFormatted, built from End_TimeInDay.
        /// </summary>
        [JsonProperty]
        public string EndTimeFormatted => _endTimeFormatted ?? (_endTimeFormatted = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(End_TimeInDay));
        [DataMember]
        public int Shift_TimeInDay { get; set; }
        [DataMember]
        public int Shift_LengthInDay { get; set; }
        [DataMember]
        public int Kasr_GhInDay { get; set; }
        [DataMember]
        public int Kasr_BhInDay { get; set; }
        [DataMember]
        public int Kasr_BimInDay { get; set; }
        /// <summary>
        /// Both arrays are null unless assigned.
        /// </summary>
        [DataMember]
        public DtoWorkDataShiftPartDayRelatedInfo[] ShiftParts { get; set; }
        [DataMember]
        public DtoWorkDataShiftRestPartDayRelatedInfo[] ShiftRestParts { get; set; }
    }
}
