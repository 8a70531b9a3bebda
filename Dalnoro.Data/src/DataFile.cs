/*
 * Defines an Entity Framework entity for rows of the DataFile table. Each row holds an employee
 * number, integer date, time and duration values, a status code and several flags, and links to a
 * Device. Date, Time and Duration are each converted on first read into a standard form by
 * extension methods. The result is cached in a nullable backing field, which a setter can also
 * fill directly. Status is exposed in two ways as a CardNumberEnumeration.
 */
using System;
using Dalnoro.ServiceShared;
using System.Data.Entity;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using Dalnoro.Data;
using Dalnoro.Common;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    public class DataFile:EntityBaseType 
    {

        public DataFile()
        {

        }
     
        #region Properties
        public long Id
        {
            set;
            get;
        }
       
       
      
        public int Emp_No
        {
            set;
            get;
        }
       
       
      
        public int Date
        {
            set;
            get;
        }
       
       
      
        public int Time
        {
            set;
            get;
        }
       
       
      
        public short Status
        {
            set;
            get;
        }
       
       
      
        public bool Modify
        {
            set;
            get;
        }
       
       
      
        public byte Direction
        {
            set;
            get;
        }
       
       
      
        public int ApplicationId
        {
            set;
            get;
        }
       
       
      
        public int? DeviceNumber
        {
            set;
            get;
        }

        public int Duration
        {
            get;
            set;
        }
        public bool PrevDay
        {
            set;
            get;
        }
        public bool AC
        {
            set;
            get;
        }
        public short VT
        {
            get;
            set;
        }
        public long Checksum
        {
            get;
            set;
        }
        public int BranchCode
        {
            get;
            set;
        }

        /// <summary>
        /// Virtual so that Entity Framework can replace it with a lazy-loading proxy that fetches
        /// the related Device on first access.
        /// </summary>
        public virtual Device Device
        {
            get;
            set;
        }

        #endregion

        #region Extra Properties

        /// <summary>
        /// Table name kept as a constant so callers can refer to it without a string literal.
        /// </summary>
        public const string TableName = "DataFile";

        /// <summary>
        /// Null until first read or set; once filled, later changes to Date do not update it.
        /// </summary>
        private PersianDateTime? _DateStandardDatePersian;
        public PersianDateTime DateStandardDatePersian
        {
            get
            {
                if (!_DateStandardDatePersian.HasValue)
                {
                    // Two-step conversion: the integer Date becomes a standard Persian date, which
                    // is then turned into a PersianDateTime value.
                    _DateStandardDatePersian = Date.ConvertIntToStandardPersianDate().ConvertStandardToPersianPersianDate();
                }
                return _DateStandardDatePersian.Value;
            }
            set
            {
                _DateStandardDatePersian = value;
            }
        }
        /// <summary>
        /// Cache for the converted Time; a value assigned through the setter is returned instead of
        /// converting Time.
        /// </summary>
        private int? _TimeStandardTime;
        public int TimeStandardTime
        {
            get
            {
                if (!_TimeStandardTime.HasValue)
                {
                    _TimeStandardTime = Time.ConvertIntToStandardtime();
                }
                return _TimeStandardTime.Value;
            }
            set
            {
                _TimeStandardTime = value;
            }
        }
        /// <summary>
        /// Same caching rule as above, applied to Duration.
        /// </summary>
        private int? _DurationStandardTime;
        public int DurationStandardTime
        {
            get
            {
                if (!_DurationStandardTime.HasValue)
                {
                    _DurationStandardTime = Duration.ConvertIntToStandardtime();
                }
                return _DurationStandardTime.Value;
            }
            set
            {
                _DurationStandardTime = value;
            }
        }
        
        #endregion
        #region Extra Methods

        public DalnoroDefinitions.CardNumberEnumeration ProcessedStatusEnum
        {
            get
            {
                DalnoroDefinitions.CardNumberEnumeration res = DalnoroDefinitions.CardNumberEnumeration.Nothing;
                // Casts both sides to int so the short Status can be compared with the enum's
                // Nothing member.
                if(((int)Status) != (int)DalnoroDefinitions.CardNumberEnumeration.Nothing)
                {
                    res = (DalnoroDefinitions.CardNumberEnumeration)Status;
                }
                return res;
            }
        }

        /// <summary>
        /// Plain cast with no check; a Status matching no defined member still yields an enum value
        /// with that number.
        /// </summary>
        public DalnoroDefinitions.CardNumberEnumeration RealStatusEnum
        {
            get
            {
                return (DalnoroDefinitions.CardNumberEnumeration)Status;
            }
        }

        #endregion
    }
}
