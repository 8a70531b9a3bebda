/*
 * Carries one work-data entry for display, extending DtoDataFile with request details, status
 * labels, change tracking and view helpers. Time, Duration, Status and PrevDay come from the base
 * class. This type turns Time and Duration into formatted text, caching each result beside the
 * value it came from, and maps Status to CSS classes for a time text box. Most stored properties
 * are plain wrappers over private fields, and only some carry serialization attributes, which
 * decides what reaches JSON.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Because the class is marked [DataContract], Newtonsoft.Json serializes only members with
    /// [JsonProperty] or [DataMember], so StatusTitle, StatusColorCode, IsChange, OldTime and
    /// TimeMinute stay out of the JSON, while data-contract serializers take only IsChanged among
    /// the members declared here.
    /// </summary>
    [DataContract]
    public class DtoWorkDataDataFileInfo : DtoDataFile
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _requestId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private CardNumberEnumeration _requestCardNo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _requestCardTitle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _requestDescription;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _statusTitle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _statusColorCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isChange;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isChanged;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _oldTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _permitDescription;

        /// <summary>
        /// Cache for TimeFormatted, together with the Time value it was built from; an empty string
        /// means nothing is cached yet, and these fields carry no serialization attribute, so
        /// neither serializer writes them.
        /// </summary>
        string _timeFormatted = "";

        int _timeFormattedFor;

        /// <summary>
        /// Same kind of cache for DurationTimeFormatted, keyed by Duration.
        /// </summary>
        string _durationTimeFormatted = "";

        int _durationTimeFormattedFor;

        public DtoWorkDataDataFileInfo()
        {
        }

        /// <summary>
        /// شماره درخواست
        /// </summary>
        [JsonProperty]
        public long RequestId
        {
            get => _requestId;
            set => _requestId = value;
        }

        /// <summary>
        /// مقدار شماره کارت خاص
        /// </summary>
        [JsonProperty]
        public CardNumberEnumeration RequestCardNo
        {
            get => _requestCardNo;
            set => _requestCardNo = value;
        }

        /// <summary>
        /// عنوان کارت خاص
        /// </summary>
        [JsonProperty]
        public string RequestCardTitle
        {
            get => _requestCardTitle;
            set => _requestCardTitle = value;
        }

        /// <summary>
        /// توضیحات کلی
        /// </summary>
        [JsonProperty]
        public string RequestDescription
        {
            get => _requestDescription;
            set => _requestDescription = value;
        }

        /// <summary>
        /// Read-only, so it is written when serializing, but nothing is read back into it on
        /// deserialization.
        /// </summary>
        [JsonProperty]
        public string TimeFormatted
        {
            get
            {
                // A Time of zero returns an empty string without touching the cache, so the cache
                // keeps whatever value it last held.
                if (Time == 0) return string.Empty;

                // The formatted value is cached with the Time it was made from, so a changed Time
                // is formatted again.
                if (_timeFormatted != "" && _timeFormattedFor == Time)
                    return _timeFormatted;

                // The key is stored before formatting; for example, Time 90 formats once, later
                // reads with Time still 90 return the cached text, and setting Time to 120 makes
                // the next read format again.
                _timeFormattedFor = Time;
                _timeFormatted = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(Time);

                return _timeFormatted;
            }
        }

        [JsonProperty]
        public string DurationTimeFormatted
        {
            get
            {
                // Same rules as TimeFormatted: a zero duration shows empty, and the result is
                // cached with the Duration it was made from.
                if (Duration == 0) return string.Empty;

                if (_durationTimeFormatted != "" && _durationTimeFormattedFor == Duration)
                    return _durationTimeFormatted;

                _durationTimeFormattedFor = Duration;
                _durationTimeFormatted = DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(Duration);

                return _durationTimeFormatted;
            }
        }

        /// <summary>
        /// عنوان درخواست
        /// </summary>
        public string StatusTitle
        {
            get => _statusTitle;
            set => _statusTitle = value;
        }

        [JsonProperty]
        public string TimeTextBoxCssClass
        {
            get
            {
                var ret = string.Empty;
                // Status values that are not defined members of CardNumberEnumeration return an
                // empty class before the cast, so unknown codes never reach the switch.
                if (!Enum.IsDefined(typeof(CardNumberEnumeration), Status)) return ret;
                var cardNo = (CardNumberEnumeration) Status;

                switch (cardNo)
                {
                    // Normal, and any defined member not listed below, leaves the class empty.
                    case CardNumberEnumeration.Normal:
                        break;
                    case CardNumberEnumeration.OverworkWithoutCertification:
                        ret = "datafile-overwork-without-certificate";
                        break;
                    case CardNumberEnumeration.OverworkWithCertification:
                        ret = "datafile-overwork-with-certificate";
                        break;
                    case CardNumberEnumeration.HourlyMission1:
                    case CardNumberEnumeration.HourlyMission2:
                    case CardNumberEnumeration.HourlyMission3:
                    case CardNumberEnumeration.HourlyMission4:
                    case CardNumberEnumeration.HourlyMission5:
                    case CardNumberEnumeration.HourlyMission6:
                        ret = "datafile-mission-hourly";
                        break;
                    case CardNumberEnumeration.HourlyEstehghaghi:
                        ret = "morkhasi-esteh";
                        break;
                    case CardNumberEnumeration.HourlyVacationForSport:
                    case CardNumberEnumeration.HourlyVacationWithSalary1:
                    case CardNumberEnumeration.HourlyVacationJanbazi:
                    case CardNumberEnumeration.HourlyVacationForEducational:
                    case CardNumberEnumeration.HourlyVacationWithSalary2:
                    case CardNumberEnumeration.HourlyVacationBh1:
                    case CardNumberEnumeration.HourlyVacationBh2:
                    case CardNumberEnumeration.HourlyVacationBh3:
                        ret = "morkhasi-others";
                        break;
                    case CardNumberEnumeration.ServiceDalay:
                        ret = "datafile-service-delay";
                        break;
                }

                // The previous-day class is appended after the mapping, separated by a space; for
                // example, HourlyMission3 with PrevDay true gives "datafile-mission-hourly
                // datafile-prevday", while Normal with PrevDay true gives " datafile-prevday" with
                // a leading space.
                if (PrevDay)
                {
                    ret = $"{ret} datafile-prevday";
                }

                return ret;
            }
        }

        /// <summary>
        /// رنگ درخواست
        /// </summary>
        public string StatusColorCode
        {
            get => _statusColorCode;
            set => _statusColorCode = value;
        }

        /// <summary>
        /// A separate flag from IsChanged; nothing in this class links the two or sets either one.
        /// </summary>
        public bool IsChange
        {
            get => _isChange;
            set => _isChange = value;
        }

        /// <summary>
        /// تغییر داده شده است؟
        /// </summary>
        [DataMember]
        public bool IsChanged
        {
            get => _isChanged;
            set => _isChanged = value;
        }

        /// <summary>
        /// Stored only; nothing in this class reads OldTime or compares it with Time.
        /// </summary>
        public int OldTime
        {
            get => _oldTime;
            set => _oldTime = value;
        }

        /// <summary>
        /// Computed from Time on each read, and neither cached nor serialized.
        /// </summary>
        public int TimeMinute => Convert.ToInt32(Time);

        /// <summary>
        /// توضیحات مجوز
        /// </summary>
        [JsonProperty]
        public string PermitDescription
        {
            get => _permitDescription;
            set => _permitDescription = value;
        }
    }
}
