/*
 * Entity for an employee type, holding a title, number, branch code, a SavedMor value with its
 * type code, and several AutoInc day and time settings. The constructor starts its ViewEmployee
 * and Employee lists empty. Two read-only properties cast stored numeric codes to shared
 * enumerations. Three properties convert raw time fields through ConvertToStandardTime and cache
 * the result in nullable backing fields.
 */
namespace Dalnoro.Data
{
    using Dalnoro.Data.Metadata;
    using Dalnoro.SharedConcepts;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// MetadataType tells data annotation consumers to read validation and display attributes from
    /// EmpTypeMetadata instead of from this class.
    /// </summary>
    [MetadataType(typeof(EmpTypeMetadata))]
    public class EmpType : EntityBaseType
    {
        public EmpType()
        {
            // Both lists start empty so a new instance can be enumerated or added to without null
            // checks.
            this.vwEmployees = new List<ViewEmployee>();
            this.Employees = new List<Employee>();
        }

        public string Title { get; set; }
        public int EmpType_No { get; set; }
        public int SavedMor { get; set; }
        public int AutoIncPerMonthDay { get; set; }
        public int AutoIncPerMonthTime { get; set; }
        public int AutoIncPerYearDay { get; set; }
        public int AutoIncPerYearTime { get; set; }
        public int AutoIncTotalSeconds { get; set; }
        public int AutoIncPerDayTime { get; set; }
        public byte AutoIncPerDayInputType { get; set; }

        public short SavedMorType { get; set; }

        public int BranchCode { get; set; }

        public virtual List<ViewEmployee> vwEmployees { get; set; }
        public virtual List<Employee> Employees { get; set; }

        public const string TableName = "EmpTypes";

        public Dalnoro.SharedConcepts.DalnoroDefinitions.CardexAutoIncTypeEnumeration AutoIncPerDayInputTypeEnum
        {
            get
            {
                // The cast does not validate, so a stored byte with no matching enumeration member
                // yields an unnamed enum value rather than an exception.
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.CardexAutoIncTypeEnumeration)this.AutoIncPerDayInputType;
            }
        }
        public Dalnoro.SharedConcepts.DalnoroDefinitions.SavedMorTypeEnumeration SavedMorTypeEnum
        {
            get
            {
                return (Dalnoro.SharedConcepts.DalnoroDefinitions.SavedMorTypeEnumeration)this.SavedMorType;
            }
        }
        /// <summary>
        /// Null means not yet computed: the getter fills it from SavedMor on first read, and the
        /// setter can replace it directly. Once filled it is never recomputed, so a later change to
        /// SavedMor is not reflected unless this property is set again.
        /// </summary>
        int? _SavedMorStandardTime=null;
        public int SavedMorStandardTime
        {
            get
            {
                if (!_SavedMorStandardTime.HasValue)
                {
                    _SavedMorStandardTime = SavedMor.ConvertToStandardTime();
                }
                return _SavedMorStandardTime.Value;
            }
            set
            {
                _SavedMorStandardTime = value;
            }
        }
        /// <summary>
        /// Uses the same lazy cache as SavedMorStandardTime, derived from AutoIncPerMonthTime.
        /// </summary>
        int? _AutoIncPerMonthTimeStandardTime=null;
        public int AutoIncPerMonthTimeStandardTime
        {
            get
            {
                if (!_AutoIncPerMonthTimeStandardTime.HasValue)
                {
                    _AutoIncPerMonthTimeStandardTime = AutoIncPerMonthTime.ConvertToStandardTime();
                }
                return _AutoIncPerMonthTimeStandardTime.Value;
            }
            set
            {
                _AutoIncPerMonthTimeStandardTime = value;
            }
        }
        /// <summary>
        /// Uses the same lazy cache, derived from AutoIncPerYearTime.
        /// </summary>
        int? _AutoIncPerYearTimeStandardTime=null;
        public int AutoIncPerYearTimeStandardTime
        {
            get
            {
                if (!_AutoIncPerYearTimeStandardTime.HasValue)
                {
                    _AutoIncPerYearTimeStandardTime = AutoIncPerYearTime.ConvertToStandardTime();
                }
                return _AutoIncPerYearTimeStandardTime.Value;
            }
            set
            {
                _AutoIncPerYearTimeStandardTime = value;
            }
        }
    }
}
