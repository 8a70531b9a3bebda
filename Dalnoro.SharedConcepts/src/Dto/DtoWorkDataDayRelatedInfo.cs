/*
 * Holds one day of an employee's work data: the day's Persian-calendar date, its day type and
 * status enums, the shift and group assigned to it, over-time and out-of-card certifications, data
 * files, and request ids and descriptions. Most members are plain settable properties. The rest
 * are read-only projections that turn nested objects into display strings or numbers, and they
 * give an empty string or 0 when the source object is missing. The formatted-time getters cache
 * their first non-empty result, so changing the source values after a read does not change the
 * cached string.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Utility = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods;

namespace Dalnoro.SharedConcepts.Dto
{
	[DataContract]
    public class DtoWorkDataDayRelatedInfo
    {
        /// <summary>
        /// Caches for the formatted getters. The constructor sets them to "", and the getters'
        /// IsNullOrEmpty checks treat that as not yet computed.
        /// </summary>
        private string _dateFormatted;
        private string _outOfCardTimeFormatted;
        private string _overTimeFormatted;
        private string _afterTimeFormatted;
        private string _prevTimeFormatted;

	    [DataMember]
        public int DatePersian { get; set; }

	    /// <summary>
	    /// Parses DatePersian again on every read. It has no DataMember or JsonProperty attribute,
	    /// so it is left out of the contract on this DataContract type.
	    /// </summary>
	    public DateTime DateTime => PersianDateTime.Parse(DatePersian).ToDateTime();

	    [DataMember]
        public DayTypeEnumeration DayTypeEnum { get; set; }

	    [DataMember]
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }

	    [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

	    [DataMember]
        public DtoWorkDataShiftDayRelatedInfo Shift { get; set; }

        [JsonProperty]
	    public long RequestId { get; set; }

        [JsonProperty]
	    public string RequestDescription { get; set; }

        [JsonProperty]
        public string RequestCardTitle { get; set; }

        [JsonProperty]
	    public string DurationTimeFormatted { get; set; }

        [JsonProperty]
	    public bool IsDay { get; set; }

        [JsonProperty]
        public CardNumberEnumeration RequestCardNo { get; set; }

        [JsonProperty]
        public string DateFormatted
        {
            get
            {
                // A zero or negative date gives an empty string before any parse is tried. A
                // positive value is formatted as the weekday name followed by month/day, with
                // EnglishNumber switched on first.
                if (DatePersian <= 0) return string.Empty;
                if (!string.IsNullOrEmpty(_dateFormatted)) return _dateFormatted;
                var persianDateTime = PersianDateTime.Parse(DatePersian);
                persianDateTime.EnglishNumber = true;
                // The assignment fills the cache and returns the string in one step. The null is
                // cast to IFormatProvider to select the two-argument ToString overload.
                return _dateFormatted = persianDateTime.ToString("dddd MM/dd", (IFormatProvider)null);
            }
        }

	    public short ShiftNo
	    {
	        get
	        {
	            if (Shift == null)
	                return 0;
	            // No shift gives 0.
	            return Shift.Shift_No;
	        }
	    }

        [JsonProperty]
        public string OutOfCardTimeFormatted
        {
            get
            {
                // A missing certification or a null duration gives an empty string without
                // touching the cache. The cached text is returned only while a duration is still
                // present.
                if (OutOfCardCertification == null || OutOfCardCertification.DurationTime == null)
                    return string.Empty;
                if (!String.IsNullOrEmpty(_outOfCardTimeFormatted))
                    return _outOfCardTimeFormatted;
	            return _outOfCardTimeFormatted = Utility.ConvertTimeToString(OutOfCardCertification.DurationTime.Value);
            }
        }

        [JsonProperty]
        public string OverTimeFormatted
        {
            get
            {
                // This getter and the After and Prev getters follow the same pattern. Each reads
                // one nullable value from OverCertification, converts it once with
                // ConvertTimeToString, and keeps the result in its own cache field.
                if (OverCertification == null || OverCertification.OverTime == null)
                    return string.Empty;
                if (!string.IsNullOrEmpty(_overTimeFormatted))
                    return _overTimeFormatted;
                return _overTimeFormatted = Utility.ConvertTimeToString(OverCertification.OverTime.Value);
            }
        }

        [JsonProperty]
        public string AfterTimeFormatted
        {
            get
            {
                if (OverCertification == null || OverCertification.AfterTime == null)
                    return string.Empty;
                if (!string.IsNullOrEmpty(_afterTimeFormatted))
                    return _afterTimeFormatted;
                return _afterTimeFormatted = Utility.ConvertTimeToString(OverCertification.AfterTime.Value);
            }
        }

        [JsonProperty]
        public string PrevTimeFormatted
        {
            get
            {
                if (OverCertification == null || OverCertification.PrevTime == null)
                    return string.Empty;
                if (!string.IsNullOrEmpty(_prevTimeFormatted))
                    return _prevTimeFormatted;
                return _prevTimeFormatted = Utility.ConvertTimeToString(OverCertification.PrevTime.Value);
            }
        }

        /// <summary>
        /// Over-time and out-of-card requests each carry a request id, a removed-request id and a
        /// description. Callers set them, and no member of this class reads them.
        /// </summary>
        [JsonProperty]
        public long OverTimeRequestId { get; set; }
        [JsonProperty]
        public long OverTimeRemovedRequestId { get; set; }
        [JsonProperty]
        public string OverTimeRequestDescription { get; set; }

        [JsonProperty]
        public long OutOfCardRequestId { get; set; }
        [JsonProperty]
        public long OutOfCardRemovedRequestId { get; set; }
        [JsonProperty]
        public string OutOfCardRequestDescription { get; set; }

        [DataMember]
        public DtoWorkDataGroupDayRelatedInfo Group { get; set; }

        [DataMember]
        public DtoWorkDataMorMamInfo DailyMorMam { get; set; }

        [DataMember]
        public DtoWorkDataOverInfo OverCertification { get; set; }

        [DataMember]
        public DtoWorkDataOutOfCardInfo OutOfCardCertification { get; set; }

        [DataMember]
        public DtoWorkDataDataFileInfo[] DataFiles { get; set; }

        [DataMember]
        public DtoWorkDataEmployeeDayRelatedInfo EmployeeDayRelatedInfo { get; set; }

        /// <summary>
        /// JsonIgnore keeps the raw status array out of JSON, while DataMember keeps it in the data
        /// contract. JSON consumers get the joined text from SystemLevelErrorsInStringForWeb
        /// instead.
        /// </summary>
        [JsonIgnore]
        [DataMember]
        public OperationResultStatus[] SystemLevelErrors { get; set; }

        [DataMember]
        public bool IsNotEmployee { get; set; }

        [JsonProperty]
	    public string SystemLevelErrorsInStringForWeb
	    {
	        get
	        {
	            var result = string.Empty;
	            // A null SystemLevelErrors or an empty array
	            // yields an empty string. Errors are joined with "<br />", so three errors give
	            // "a<br />b<br />c", each rendered through its ToString().
	            if (SystemLevelErrors == null) return result;
	            for (var i = 0; i < SystemLevelErrors.Length; i++)
	            {
	                var status = SystemLevelErrors[i];
	                result = result + (i > 0 ? "<br />" : "") + status;
	            }
	            return result;
	        }
	    }

	    /// <summary>
	    /// With no shift, both ShiftStartTime and ShiftEndTime return 0, the same value as ShiftNo.
	    /// </summary>
	    [JsonIgnore]
        public int ShiftStartTime
        {
            get
            {
                if (Shift == null)
                    return 0;
                return Shift.Start_TimeInDay;
            }
        }

        [JsonIgnore]
        public int ShiftEndTime
        {
            get
            {
                if (Shift == null)
                    return 0;
                return Shift.End_TimeInDay;
            }
        }

	    [JsonIgnore]
	    public short GroupNumber
	    {
	        get
	        {
                var groupDayRelatedInfo = Group;
				// No group gives 0.
				if (groupDayRelatedInfo != null) return groupDayRelatedInfo.Grp_No;
	            return 0;
	        }
	    }

        /// <summary>
        /// Sets every cache field to "" so that each formatted getter computes its value on its
        /// first read.
        /// </summary>
        public DtoWorkDataDayRelatedInfo()
        {
            _dateFormatted = "";
            _outOfCardTimeFormatted = "";
            _overTimeFormatted = "";
            _afterTimeFormatted = "";
            _prevTimeFormatted = "";
        }

        [JsonIgnore]
	    public string ShiftTitle => Shift == null ? "" : Shift.Title;

	    [JsonProperty]
        public string PermitDescription { get; set; }

        /// <summary>
        /// Duration and OutOfCardDuration are plain values set by callers. Unlike the formatted
        /// strings, they are not derived from the certifications.
        /// </summary>
        [JsonProperty]
        public int Duration { get; set; }

        [JsonProperty]
        public int OutOfCardDuration { get; set; }
   }
}
