using MD.PersianDateTime;
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Serialized as a WCF data contract; the Persian date parts are derived from Date and are
    /// never sent, so the receiving side rebuilds them from Date.
    /// </summary>
    [DataContract()]
    public class DtoCalendarStandardFormat
    {
        int _BranchCode;
        DateTime _Date;
        /// <summary>
        /// Caches the Persian conversion of Date; it stays null until PersianDateTime is first
        /// read.
        /// </summary>
        PersianDateTime? _PersianDateTime;

        /// <summary>
        /// Represents the branch code.
        /// </summary>
        [DataMember()]
        public int BranchCode { get => this._BranchCode; set => this._BranchCode = value; }

        /// <summary>
        /// Represents the day date.
        /// </summary>
        [DataMember()]
        public System.DateTime Date { get => this._Date; set { this._Date = value; this._PersianDateTime = null; } }

        /// <summary>
        /// Represents the persian date time from Date property.
        /// </summary>
        [IgnoreDataMember()]
        public PersianDateTime PersianDateTime => this._PersianDateTime ?? (this._PersianDateTime = new PersianDateTime(this.Date)).Value;

        /// <summary>
        /// This property calculate day number from Date property.
        /// </summary>
        [IgnoreDataMember()]
        public int DayNumber
        {
            // Each read copies the cached value into a local because R_Date takes it by ref, so
            // the cache itself is never passed to it.
            get
            {
                PersianDateTime pd = this.PersianDateTime;
                return R_Date.R_Day(ref pd);
            }
        }

        /// <summary>
        /// This property calculate month number from Date property.
        /// </summary>
        [IgnoreDataMember()]
        public int MonthNumber
        {
            get
            {
                PersianDateTime pd = this.PersianDateTime;
                return R_Date.R_Month(ref pd);
            }
        }

        /// <summary>
        /// This property calculate year number from Date property.
        /// </summary>
        [IgnoreDataMember()]
        public int YearNumber
        {
            get
            {
                PersianDateTime pd = this.PersianDateTime;
                return R_Date.R_Year(ref pd);
            }
        }

        /// <summary>
        /// Sent as a data member together with Date and BranchCode.
        /// </summary>
        DayStatusCalenEnumeration _DayStatus;
        /// <summary>
        /// Represents day status.
        /// </summary>
        [DataMember()]
        public DayStatusCalenEnumeration DayStatus { get => this._DayStatus; set => this._DayStatus = value; }

        /// <summary>
        /// This has no DataMember attribute, so under the data contract serializer it is not sent
        /// and arrives as null on the other side.
        /// </summary>
        string _DayInfo;
        /// <summary>
        /// Represents day information.
        /// </summary>
        public string DayInfo { get => this._DayInfo; set => this._DayInfo = value; }
    }
}
