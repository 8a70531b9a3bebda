/*
 * Plain data contracts for products, attendance records, active users and employee images, read
 * and written by DataContractSerializer and Json.NET. Members marked DataMember are serialized;
 * any other public member is left out unless it carries JsonProperty. The product classes derive
 * from the empty DtoBase, and all three use reference-preserving contracts. Only
 * DtoAttendanceInformation has logic: it formats its Time value on demand and caches the text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// With IsReference = true, DataContractSerializer writes each object once with an id and
    /// points back to it for later uses, so shared or cyclic references survive a round trip.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DtoProductSummaryInformation : DtoBase
    {
        [DataMember]
        public int ProductNumber { get; set; }

        [DataMember]
        public string BrandName { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public short ProducerNo { get; set; }

        [DataMember]
        public bool HasFingerPrint { get; set; }

        [DataMember]
        public bool HasFace { get; set; }

        [DataMember]
        public bool HasRfReader { get; set; }

        [DataMember]
        public bool RCS { get; set; }

        [DataMember]
        public short EnrollStandard { get; set; }
    }

    [DataContract(IsReference = true)]
    public class DtoProduct : DtoBase
    {
        [DataMember]
        public int ProductNumber { get; set; }

        [DataMember]
        public string BrandName { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public short ProducerNo { get; set; }

        [DataMember]
        public byte[] Image { get; set; }

        [DataMember]
        public byte[] ThumbnailImage { get; set; }

        [DataMember]
        public bool HasFingerPrint { get; set; }

        [DataMember]
        public bool HasFace { get; set; }

        [DataMember]
        public bool HasRfReader { get; set; }

        [DataMember]
        public short ProductType { get; set; }

        [DataMember]
        public bool HasU { get; set; }

        [DataMember]
        public bool RCS { get; set; }

        [DataMember]
        public short EnrollStandard { get; set; }
    }

    [DataContract]
    public class DtoTestAttendancePairing
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public List<short> AttendanceTime { get; set; }

        [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }

        [DataMember]
        public List<DtoCalculationDataFile> AttendanceRecords { get; set; }

        /// <summary>
        /// The lists start empty so callers can add to them without a null check.
        /// DataContractSerializer does not run this constructor when deserializing, so a list
        /// missing from the payload comes back null there. Json.NET does run it.
        /// </summary>
        public DtoTestAttendancePairing()
        {
            AttendanceTime = new List<short>();
            AttendanceRecords = new List<DtoCalculationDataFile>();
        }
    }

    [DataContract]
    public class DtoAttendanceInformation
    {
        [DataMember]
        public Int64 Id { get; set; }

        [DataMember]
        public Int32 Emp_No { get; set; }

        [DataMember]
        public Int32 Date { get; set; }

        [DataMember]
        public Int32 Time { get; set; }

        /// <summary>
        /// This is JsonProperty rather than DataMember, so only Json.NET emits it. It has no
        /// setter, so the text is always derived from Time.
        /// </summary>
        [JsonProperty]
        public string TimeFormatted
        {
            get
            {
                // A zero or negative Time gives an empty string and leaves the cache unchanged.
                if (Time <= 0) return string.Empty;

                // The formatted text is cached with the Time it was made from, so a changed Time
                // is formatted again.
                if (!string.IsNullOrEmpty(_timeFormatted) && _timeFormattedFor == Time) return _timeFormatted;
                  _timeFormattedFor = Time;
                  _timeFormatted = GlobalRoutines.ConvertEmployeeAttendanceTimeToString(Time);
                    return _timeFormatted; 
                
            }
        }
        
        /// <summary>
        /// Because the cache starts empty, the first read with a positive Time always formats. If
        /// the converter returns an empty string, the cache check fails and every read formats
        /// again.
        /// </summary>
        private string _timeFormatted = "";

        private int _timeFormattedFor;

        [DataMember]
        public Int16 Status { get; set; }

        [DataMember]
        public Int32 Duration { get; set; }

        [DataMember]
        public bool PrevDay { get; set; } = false;

        [DataMember]
        public bool Modify { get; set; } = false;

        /// <summary>
        /// Without DataMember, DeviceNumber is skipped by DataContractSerializer and by Json.NET's
        /// opt-in handling of DataContract classes.
        /// </summary>
        public Int32 DeviceNumber { get; set; }
    }

    [DataContract]
    public class DtoActiveUserInformation
    {
        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public Int32? Emp_No { get; set; }

        [DataMember]
        public Int32 BranchCode { get; set; }

        [DataMember]
        public DateTime? LastActivity { get; set; }
    }

    [DataContract(IsReference = true)]
    public class DtoBase
    {
    }

    [DataContract]
    public class DtoEmployeeExtendedInfo
    {
        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public byte[] Img { get; set; }

        [DataMember]
        public byte[] WF_SignatureImg { get; set; }

        [DataMember]
        public byte[] ThumbnailImg { get; set; }
    }

    /// <summary>
    /// Emp_No is nullable here and in DtoEmployeeExtendedInfo, so an instance may carry image bytes
    /// with no employee number set.
    /// </summary>
    [DataContract]
    public class DtoEmployeeThumbnail
    {
        [DataMember]
        public int? Emp_No { get; set; }

        [DataMember]
        public byte[] ThumbnailImg { get; set; }
    }

}
