/*
 * Describes how a summary status sheet is labelled: column titles, an error-code format string and
 * card-to-caption pairs, all as serializable properties over debugger-hidden fields. The file also
 * defines DtoNewCalculationDataFile, the record type held in
 * DtoNewCalculationOneEmployeeKarkardDayInfo.DataFiles, so a change to its members also changes
 * that day contract. Neither class validates input or fills defaults, so every string and array
 * may arrive null and the consumer must handle that.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationSummaryStatusExcelInfo
    {
        /// <summary>
        /// Column titles are free text used as given. Nothing trims them or checks that they are
        /// unique, so two columns can end up with the same title.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _employeeNumberColumnTitle;

        [DataMember]
        public string EmployeeNumberColumnTitle
        {
            get { return _employeeNumberColumnTitle; }
            set { _employeeNumberColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _persNumberColumnTitle;

        [DataMember]
        public string PersNumberColumnTitle
        {
            get { return _persNumberColumnTitle; }
            set { _persNumberColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _nameColumnTitle;

        [DataMember]
        public string NameColumnTitle
        {
            get { return _nameColumnTitle; }
            set { _nameColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _familyColumnTitle;

        [DataMember]
        public string FamilyColumnTitle
        {
            get { return _familyColumnTitle; }
            set { _familyColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _nationalIdColumnTitle;

        [DataMember]
        public string NationalIdColumnTitle
        {
            get { return _nationalIdColumnTitle; }
            set { _nationalIdColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sectionColumnTitle;

        [DataMember]
        public string SectionColumnTitle
        {
            get { return _sectionColumnTitle; }
            set { _sectionColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _empTypeColumnTitle;

        [DataMember]
        public string EmpTypeColumnTitle
        {
            get { return _empTypeColumnTitle; }
            set { _empTypeColumnTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _peldaviaPercentColumnTitle;

        [DataMember]
        public string PeldaviaPercentColumnTitle
        {
            get { return _peldaviaPercentColumnTitle; }
            set { _peldaviaPercentColumnTitle = value; }
        }


        /// <summary>
        /// Kept as a raw string. Nothing here applies it or checks that it is a valid format, so a
        /// malformed value only fails where a consumer uses it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _errorCodeFormat;

        [DataMember]
        public string ErrorCodeFormat
        {
            get { return _errorCodeFormat; }
            set { _errorCodeFormat = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private KeyValuePair<CardNumberEnumeration, string>[] _karkardItem;
        /// <summary>
        /// An array of pairs rather than a dictionary, so it keeps the sender's order and can
        /// repeat a CardNumberEnumeration key. A consumer that builds a lookup from it must decide
        /// how to handle duplicates.
        /// </summary>
        [DataMember]
        public KeyValuePair<CardNumberEnumeration, string>[] KarkardItem
        {
            get { return _karkardItem; }
            set { _karkardItem = value; }
        }
    }

    /// <summary>
    /// One record inside a day's DataFiles array. Date, Time, Duration and TimeP are bare ints with
    /// no unit or range enforced here.
    /// </summary>
    [DataContract]
    public class DtoNewCalculationDataFile
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _date;

        [DataMember]
        public int Date
        {
            get { return _date; }
            set { _date = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _time;

        [DataMember]
        public int Time
        {
            get { return _time; }
            set { _time = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _duration;

        [DataMember]
        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _prevDay;

        /// <summary>
        /// False unless set, which is also what a receiver sees when the sender omits it.
        /// </summary>
        [DataMember]
        public bool PrevDay
        {
            get { return _prevDay; }
            set { _prevDay = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private short _status;

        /// <summary>
        /// A short, unlike the int members around it, so only values from -32768 to 32767 fit.
        /// </summary>
        [DataMember]
        public short Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _timeP;

        [DataMember]
        public int TimeP
        {
            get { return _timeP; }
            set { _timeP = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _deviceNumber;

        /// <summary>
        /// Nullable, so a record without a device number is sent as nil rather than 0.
        /// </summary>
        [DataMember]
        public int? DeviceNumber
        {
            get { return _deviceNumber; }
            set { _deviceNumber = value; }
        }
    }


}
