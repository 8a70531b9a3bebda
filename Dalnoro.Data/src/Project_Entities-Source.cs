/*
 * Defines entity classes for shift work segments, shift rest segments, per-user settings and
 * user-to-employee links, each deriving from EntityBaseType. The Properties regions hold the
 * stored values and the virtual navigation references. The Methods regions add derived views:
 * numeric codes cast to enums, and stored times or dates converted on demand. Most converted
 * values are computed on first read and cached in nullable backing fields. After that, changing
 * the raw value does not refresh the cached result unless the matching setter is also assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    [MetadataType(typeof(ShiftPartMetadata))]
    public  class ShiftPart : EntityBaseType
    {

    	#region Constructors

        public ShiftPart() { }


    	#endregion

    	#region Methods

        /// <summary>
        /// A plain cast, so a DayType value with no matching enum member gives an unnamed enum
        /// value rather than an exception.
        /// </summary>
        public DayTypeEnumeration DayTypeEnum
        {
            get { return (DayTypeEnumeration)this.DayType; }
        }
        
        /// <summary>
        /// Null means not yet computed; the getter fills it from DelayTime on first read, and the
        /// setter can replace it directly.
        /// </summary>
        private int? _DelayTimeStandardTime;
        public int DelayTimeStandardTime
        {
            get
            {
                // The conversion runs only while the cache is empty, so a later change to
                // DelayTime leaves the old converted value in place.
                if (_DelayTimeStandardTime == null)
                {
                    _DelayTimeStandardTime = this.DelayTime.MinToStandardTimeInt();
                }
                return _DelayTimeStandardTime ?? 0;
            }
            set { _DelayTimeStandardTime = value; }
        }

        /// <summary>
        /// Same lazy cache as the delay value, fed from HurryTime.
        /// </summary>
        private int? _HurryTimeStandardTime;
        public int HurryTimeStandardTime
        {
            get
            {
                if (_HurryTimeStandardTime == null)
                {
                    _HurryTimeStandardTime = this.HurryTime.MinToStandardTimeInt();
                }
                return _HurryTimeStandardTime ?? 0;
            }
            set { _HurryTimeStandardTime = value; }
        }

        /// <summary>
        /// Cached conversion of Start_Time, also used by ShiftPartDurationStandardTime.
        /// </summary>
        private int? _Start_TimeStandardTime;
        public int Start_TimeStandardTime
        {
            get
            {
                if (_Start_TimeStandardTime == null)
                {
                    _Start_TimeStandardTime = this.Start_Time.MinToStandardTimeInt();
                }
                return _Start_TimeStandardTime ?? 0;
            }
            set { _Start_TimeStandardTime = value; }
        }

        /// <summary>
        /// Cached conversion of End_Time, also used by ShiftPartDurationStandardTime.
        /// </summary>
        private int? _End_TimeStandardTime;
        public int End_TimeStandardTime
        {
            get
            {
                if (_End_TimeStandardTime == null)
                {
                    _End_TimeStandardTime = this.End_Time.MinToStandardTimeInt();
                }
                return _End_TimeStandardTime ?? 0;
            }
            set { _End_TimeStandardTime = value; }
        }

        /// <summary>
        /// Computed on every read from the raw Start_Time and End_Time: it takes their difference
        /// first and converts the result, so no cache is involved.
        /// </summary>
        public int ShiftPartDuration
        {
            get { return (this.End_Time.Subtract(this.Start_Time).MinToStandardTimeInt()); }
        }

        /// <summary>
        /// Subtracts the two cached or assigned converted values, so it can differ from
        /// ShiftPartDuration once either setter has been used or a raw time has changed after
        /// caching.
        /// </summary>
        public int ShiftPartDurationStandardTime
        {
            get { return (this.End_TimeStandardTime - this.Start_TimeStandardTime); }
        }
        #endregion
    	#region Properties

        public int Id { get; set; }

        public short Shift_No { get; set; }

        public short DayType { get; set; }

        public int Start_Time { get; set; }

        public int End_Time { get; set; }

        public int DelayTime { get; set; }

        public int HurryTime { get; set; }

        public virtual Shift Shift { get; set; }

        #endregion
    }

    [MetadataType(typeof(ShiftRestPartMetadata))]
    public  class ShiftRestPart : EntityBaseType
    {

    	#region Constructors

        public ShiftRestPart() { }


    	#endregion

    	#region Methods

        /// <summary>
        /// Same unchecked cast as ShiftPart.DayTypeEnum.
        /// </summary>
        public DayTypeEnumeration DayTypeEnum
        {
            get { return (DayTypeEnumeration)this.DayType; }
        }

        /// <summary>
        /// Converts the difference of the raw times on every read, with no cache.
        /// </summary>
        public int ShiftRestPartDuration
        {
            get { return (this.End_Time.Subtract(this.Start_Time).MinToStandardTimeInt()); }
        }

        /// <summary>
        /// Uses the cached start and end values declared below, so it reflects any overrides made
        /// through their setters.
        /// </summary>
        public int ShiftRestPartDurationStandardTime
        {
            get { return (this.End_TimeStandardTime - this.Start_TimeStandardTime); }
        }

        /// <summary>
        /// Lazy cache with the same behaviour as in ShiftPart: filled on first read, and kept even
        /// if Start_Time changes later.
        /// </summary>
        private int? _Start_TimeStandardTime;
        public int Start_TimeStandardTime
        {
            get
            {
                if (_Start_TimeStandardTime == null)
                {
                    _Start_TimeStandardTime = this.Start_Time.MinToStandardTimeInt();
                }
                return _Start_TimeStandardTime ?? 0;
            }
            set { _Start_TimeStandardTime = value; }
        }

        private int? _End_TimeStandardTime;
        public int End_TimeStandardTime
        {
            get
            {
                if (_End_TimeStandardTime == null)
                {
                    _End_TimeStandardTime = this.End_Time.MinToStandardTimeInt();
                }
                return _End_TimeStandardTime ?? 0;
            }
            set { _End_TimeStandardTime = value; }
        }
    	#endregion
    	#region Properties

        public int Id { get; set; }

        public short DayType { get; set; }

        public short Shift_No { get; set; }

        public int Start_Time { get; set; }

        public int End_Time { get; set; }

        public virtual Shift Shift { get; set; }

        #endregion
    }

    public class UserProfile : EntityBaseType
    {
        #region Constructors

        public UserProfile() { }


        #endregion

        #region Methods
        
        /// <summary>
        /// An unchecked cast of the stored ApplicationId.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum
        {
            get { return (ApplicationEnum)ApplicationId; }
        }

        /// <summary>
        /// Holds the parsed form of ModifyDate once it has been computed.
        /// </summary>
        private DateTime? _ModifyDateStandardDate;
        public DateTime ModifyDateStandardDate
        {
            get
            {
                // If parsing throws, nothing is stored, so every later read tries again; once it
                // succeeds, changes to ModifyDate are ignored.
                if (!_ModifyDateStandardDate.HasValue)
                {
                    // Parses the stored integer as a Persian calendar date with PersianDateTime
                    // and converts it to a Gregorian DateTime.
                    _ModifyDateStandardDate = PersianDateTime.Parse(ModifyDate).ToDateTime();
                }
                return _ModifyDateStandardDate.Value;
            }
            set { _ModifyDateStandardDate = value; }
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        public Guid UserId { get; set; }

        public int SettingCode { get; set; }

        public string SettingValue { get; set; }

        public int ApplicationId { get; set; }

        /// <summary>
        /// A Persian date held as an integer; ModifyDateStandardDate reads it through
        /// PersianDateTime.
        /// </summary>
        public int ModifyDate { get; set; }

        public virtual User User { get; set; }

        #endregion
    }

    /// <summary>
    /// Ties a UserId to an employee number for one application and exposes both the Employee entity
    /// and the ViewEmployee projection.
    /// </summary>
    public class UserEmployee : EntityBaseType
    {

        #region Constructors

        public UserEmployee() { }


        #endregion

        #region Methods

        /// <summary>
        /// An unchecked cast of the stored ApplicationId, the same as in UserProfile.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum
        {
            get { return (ApplicationEnum)ApplicationId; }
        }
        #endregion

        #region Properties
        public int Id { get; set; }

        public Guid UserId { get; set; }

        public int Reserve1 { get; set; }

        public int Emp_No { get; set; }

        public int Reserve2 { get; set; }

        public int ApplicationId { get; set; }

        public int Reserve4 { get; set; }

        public virtual User User { get; set; }

        public virtual Dalnoro.Data.ViewEmployee ViewEmployee { get; set; }

        public virtual Dalnoro.Data.Employee Employee { get; set; }

        #endregion
    }

}
