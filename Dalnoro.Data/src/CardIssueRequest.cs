/*
 * Holds a record whose dates come in two forms: integer fields such as S_Date, E_Date and
 * Issue_Date, and DateTime fields such as S_DateStandard and LastModifyDate. It exposes enum views
 * of its short codes and PersianDateTime views of its dates. Each Persian view is built on first
 * read, cached in a nullable backing field and returned from that cache afterwards. Assigning
 * through a setter replaces the cached value directly, without changing the field it was derived
 * from.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    public class Mor_Mam : EntityBaseType
    {
        public Mor_Mam()
        {
        }
        public long RefNumber { get; set; }
        public int Emp_No { get; set; }
        public int S_Date { get; set; }
        public int? E_Date { get; set; }
        public int Requested { get; set; }
        public string SerialNumber { get; set; }
        public int Issue_Date { get; set; }
        public short Type { get; set; }
        public string Babat { get; set; }
        public short? Inc_Type { get; set; }
        public int StandardRequested { get; set; }
        public Guid UserId { get; set; }
        public DateTime LastModifyDate { get; set; }
        public DateTime S_DateStandard { get; set; }
        public DateTime? E_DateStandard { get; set; }
        public Int64 Checksum { get; set; }
        public int BranchCode { get; set; }
        public virtual Card Card { get; set; }
        public virtual ViewEmployee ViewEmployee { get; set; }

        /// <summary>
        /// Returns null when Inc_Type has no value; otherwise casts the stored short straight to
        /// the enum, so a code with no matching member still comes back as that raw number.
        /// </summary>
        public DalnoroDefinitions.IncTypeEnumeration? IncTypeEnum
        {
            get
            {
                DalnoroDefinitions.IncTypeEnumeration? result = null;
                Int16? tmpIncType = Inc_Type;
                if (tmpIncType.HasValue)
                {
                    tmpIncType = Inc_Type;
                    // The ?? default(Int16) fallback never takes effect here, because the HasValue
                    // check above already guarantees a value.
                    result = (DalnoroDefinitions.IncTypeEnumeration)(tmpIncType ?? default(Int16));
                }
                return result;
            }
        }

        /// <summary>
        /// Casts Type with no range check; for example, a Type of 7 yields enum value 7 whether or
        /// not a member is defined for it.
        /// </summary>
        public DalnoroDefinitions.CardNumberEnumeration MorMamTypeEnum { get {return (DalnoroDefinitions.CardNumberEnumeration)this.Type; } }


        /// <summary>
        /// Cache for the getter below; null means the Persian value has not been built yet.
        /// </summary>
        private MD.PersianDateTime.PersianDateTime? S_DateStandardDatePersian_;

        /// <summary>
        /// Built from S_DateStandard rather than the integer S_Date, with the time of day dropped
        /// by .Date. Once cached, later changes to S_DateStandard are not reflected until the
        /// setter assigns a new value.
        /// </summary>
        public MD.PersianDateTime.PersianDateTime S_DateStandardDatePersian
        {
            get
            {
                if (!S_DateStandardDatePersian_.HasValue)
                {
                    S_DateStandardDatePersian_ = new PersianDateTime(this.S_DateStandard.Date);
                }
                return S_DateStandardDatePersian_.Value;
            }
            set
            {
                S_DateStandardDatePersian_ = value;
            }
        }
        private MD.PersianDateTime.PersianDateTime? E_DateStandardDatePersian_;

        /// <summary>
        /// When E_Date is null, the cache stays empty and null is returned, so every read repeats
        /// the check. Assigning null through the setter likewise makes the next read rebuild the
        /// value from E_Date.
        /// </summary>
        public MD.PersianDateTime.PersianDateTime? E_DateStandardDatePersian
        {
            get
            {
                if (!E_DateStandardDatePersian_.HasValue)
                {
                    Int32? tmpE_Date = E_Date;
                    if (tmpE_Date.HasValue)
                    {
                        tmpE_Date = E_Date;
                        // Convert2StandardDate turns the integer form into a DateTime, and .Date
                        // strips any time part before the Persian value is made.
                        E_DateStandardDatePersian_ = new PersianDateTime(PersianDateConvertor.Convert2StandardDate(tmpE_Date ?? default(Int32)).Date);
                    }
                }
                return E_DateStandardDatePersian_;
            }
            set
            {
                E_DateStandardDatePersian_ = value;
            }
        }
        private MD.PersianDateTime.PersianDateTime? Issue_DateStandardDatePersian_;

        /// <summary>
        /// Same lazy pattern, but sourced from the non-nullable integer Issue_Date, so this getter
        /// always yields a value.
        /// </summary>
        public MD.PersianDateTime.PersianDateTime Issue_DateStandardDatePersian
        {
            get
            {
                if (!this.Issue_DateStandardDatePersian_.HasValue)
                {
                    this.Issue_DateStandardDatePersian_ = new PersianDateTime(PersianDateConvertor.Convert2StandardDate(Issue_Date).Date);
                }
                return this.Issue_DateStandardDatePersian_.Value;
            }
            set
            {
                this.Issue_DateStandardDatePersian_ = value;
            }
        }
        private MD.PersianDateTime.PersianDateTime?  ChangeDateStandardDatePersian_;

        /// <summary>
        /// Built from LastModifyDate truncated to the day, and cached like the other dates, so
        /// later edits to LastModifyDate are not seen once the cache is filled.
        /// </summary>
        public MD.PersianDateTime.PersianDateTime ChangeDateStandardDatePersian
        {
            get
            {
                if (!ChangeDateStandardDatePersian_.HasValue)
                {
                    ChangeDateStandardDatePersian_ = new PersianDateTime((LastModifyDate.Date));
                }
                return ChangeDateStandardDatePersian_.Value;
            }
            set
            {
                ChangeDateStandardDatePersian_ = value;
            }


        }
    }
}
