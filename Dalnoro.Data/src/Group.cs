/*
 * Holds one row of the "Groups" table: a group's title, number and branch, a set of integer time
 * settings and boolean switches, forty nullable shift slots (Sh1 to Sh40), and lists of related
 * shifts, employees and Karkerd rows. The short code fields are also exposed as enum values
 * through read-only casts. Most time settings have a second property that converts the stored
 * value with TimeToMinutes the first time it is read and caches the result in a private nullable
 * field. P_SDate is converted the same way with StandardDatePersian. After the first read,
 * changing the stored field no longer changes the cached value; only that property's setter can
 * replace it.
 */
using Dalnoro.Data.Metadata;
using MD.PersianDateTime;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    /// <summary>
    /// MetadataType links this class to GroupMetadata, so data annotation attributes declared on
    /// that class apply to the matching properties here.
    /// </summary>
    [MetadataType(typeof (GroupMetadata))]
    public class Group : EntityBaseType
    {
        /// <summary>
        /// Creates every navigation list empty, so a new Group can have items added to it, or be
        /// enumerated, without null checks.
        /// </summary>
        public Group()
        {
            GrpShifts = new List<GrpShift>();
            EmpGrps = new List<EmpGrp>();
            Karkerds = new List<Karkerd>();
            vwEmployees = new List<ViewEmployee>();
            Employees = new List<Employee>();
        }

        /// <summary>
        /// The table name, kept as a constant so it can be used wherever a compile-time string is
        /// needed.
        /// </summary>
        public const string TableName = "Groups";

        /// <summary>
        /// Cache for P_SDateStandardDatePersian. Null means either nothing has been computed yet or
        /// P_SDate was null at the last read.
        /// </summary>
        private PersianDateTime? _p_SDateStandardDatePersian;
        /// <summary>
        /// Each of these caches holds the converted value of one stored time field. Null means the
        /// value has not been computed yet. The getters fill them and the setters overwrite them.
        /// </summary>
        private int? _mazad_TimeStandardTime;
        private int? _mazad_TimeRzStandardTime;
        private int? _mazad_TimeRStandardTime;
        private int? _maxHolidayWStandardTime;
        private int? _minHolidOverStandardTime;
        private int? _maxHolidOverStandardTime;
        private int? _h_S_TimeStandardTime;
        private int? _h_E_TimeStandardTime;
        private int? _h_S_TimeRzStandardTime;
        private int? _h_E_TimeRzStandardTime;
        private int? _kasr_EsthStandardTime;
        private int? _holiday_KasrEsthStandardTime;
        private int? _holiday_KasrBhStandardTime;
        private int? _holi6dayMissionOvertimeStandardTime;
        private int? _rasmiMissionOvertimeStandardTime;
        private int? _holidayOffOvertimeStandardTime;
        private int? _holidayOtherMorTimeStandardTime;
        private int? _holidayMissionTimeStandardTime;

        /// <summary>
        /// Builds a new array on every access, so callers may change the array they receive without
        /// affecting other callers. Each access also allocates a new list and array.
        /// </summary>
        public static string[] ShiftPropertyNames
        {
            get
            {
                List<string> list =new List<string>();
                // Counts from 1 through 40 inclusive, giving "Sh1" at index 0 and "Sh40" at index
                // 39. These match the forty Sh properties below, so the bound must change if slots
                // are added or removed.
                for (int i = 1; i <= 40; i += 1)
                {
                    list.Add("Sh" + i);
                }
                return list.ToArray();
            }
        }

        #region Properties

        /// <summary>
        /// The raw time settings such as this one are stored as plain integers. Code that needs the
        /// converted form should read the matching ...StandardTime property.
        /// </summary>
        public System.Int32 Holiday_KasrEsth { get; set; }

        public System.Int32 MinHolidOver { get; set; }

        public System.Int32 MaxHolidOver { get; set; }

        public System.Int32 HolidayMissionOvertime { get; set; }

        public string Title { get; set; }

        public System.Int32 Mazad_TimeR { get; set; }

        public System.Int32 Holiday_KasrBh { get; set; }

        public System.Int32 H_S_TimeRz { get; set; }

        public System.Int32 H_E_TimeRz { get; set; }

        public short Grp_No { get; set; }

        /// <summary>
        /// The stored value behind P_SDateStandardDatePersian. Once that property has cached a
        /// date, later changes here are not reflected in it.
        /// </summary>
        public System.Nullable<System.Int32> P_SDate { get; set; }

        public System.Nullable<System.Int16> P_Days { get; set; }

        /// <summary>
        /// The stored code behind P_TatEnum. Null here makes P_TatEnum null.
        /// </summary>
        public System.Nullable<System.Int16> P_Tat { get; set; }

        /// <summary>
        /// The stored code behind EzTypeEnum.
        /// </summary>
        public short Ez_Type { get; set; }

        public System.Double Peldavia_Prsnt { get; set; }

        public System.Int32 Mazad_Time { get; set; }

        public System.Int32 Mazad_TimeRz { get; set; }

        public System.Int32 MaxHolidayW { get; set; }

        public System.Int32 H_S_Time { get; set; }

        public System.Int32 H_E_Time { get; set; }

        /// <summary>
        /// The stored code behind Kasr_EsthTypeEnum.
        /// </summary>
        public short Kasr_EsthType { get; set; }

        public System.Int32 Kasr_Esth { get; set; }

        public System.Boolean Fard_Absnt { get; set; }

        public System.Boolean Fard_Abs_T { get; set; }

        public System.Boolean Peldavia_Dif { get; set; }

        public System.Boolean Peldavia_Shabka { get; set; }

        public System.Boolean Bain_Esth { get; set; }

        public System.Boolean Bain_Bim { get; set; }

        public System.Boolean Bain_Bh { get; set; }

        public System.Boolean Bain_Gh { get; set; }

        public System.Boolean After_Gh_Holiday { get; set; }

        public System.Int32 HolidayOffOvertime { get; set; }

        public System.Int32 HolidayOtherMorTime { get; set; }

        public System.Int32 BranchCode { get; set; }

        public System.Int32 BGrp_No { get; set; }

        /// <summary>
        /// The first of forty nullable shift slots, Sh1 to Sh40. ShiftPropertyNames produces
        /// exactly these names.
        /// </summary>
        public System.Nullable<System.Int16> Sh1 { get; set; }

        public System.Nullable<System.Int16> Sh2 { get; set; }

        public System.Nullable<System.Int16> Sh3 { get; set; }

        public System.Nullable<System.Int16> Sh4 { get; set; }

        public System.Nullable<System.Int16> Sh5 { get; set; }

        public System.Nullable<System.Int16> Sh6 { get; set; }

        public System.Nullable<System.Int16> Sh7 { get; set; }

        public System.Nullable<System.Int16> Sh8 { get; set; }

        public System.Nullable<System.Int16> Sh9 { get; set; }

        public System.Nullable<System.Int16> Sh10 { get; set; }

        public System.Nullable<System.Int16> Sh11 { get; set; }

        public System.Nullable<System.Int16> Sh12 { get; set; }

        public System.Nullable<System.Int16> Sh13 { get; set; }

        public System.Nullable<System.Int16> Sh14 { get; set; }

        public System.Nullable<System.Int16> Sh15 { get; set; }

        public System.Nullable<System.Int16> Sh16 { get; set; }

        public System.Nullable<System.Int16> Sh17 { get; set; }

        public System.Nullable<System.Int16> Sh18 { get; set; }

        public System.Nullable<System.Int16> Sh19 { get; set; }

        public System.Nullable<System.Int16> Sh20 { get; set; }

        public System.Nullable<System.Int16> Sh21 { get; set; }

        public System.Nullable<System.Int16> Sh22 { get; set; }

        public System.Nullable<System.Int16> Sh23 { get; set; }

        public System.Nullable<System.Int16> Sh24 { get; set; }

        public System.Nullable<System.Int16> Sh25 { get; set; }

        public System.Nullable<System.Int16> Sh26 { get; set; }

        public System.Nullable<System.Int16> Sh27 { get; set; }

        public System.Nullable<System.Int16> Sh28 { get; set; }

        public System.Nullable<System.Int16> Sh29 { get; set; }

        public System.Nullable<System.Int16> Sh30 { get; set; }

        public System.Nullable<System.Int16> Sh31 { get; set; }

        public System.Nullable<System.Int16> Sh32 { get; set; }

        public System.Nullable<System.Int16> Sh33 { get; set; }

        public System.Nullable<System.Int16> Sh34 { get; set; }

        public System.Nullable<System.Int16> Sh35 { get; set; }

        public System.Nullable<System.Int16> Sh36 { get; set; }

        public System.Nullable<System.Int16> Sh37 { get; set; }

        public System.Nullable<System.Int16> Sh38 { get; set; }

        public System.Nullable<System.Int16> Sh39 { get; set; }

        public System.Nullable<System.Int16> Sh40 { get; set; }

        public System.Int32 HolidayMissionTime { get; set; }

        public System.Int32 RasmiMissionOvertime { get; set; }

        /// <summary>
        /// This is a boolean, not a shift slot, and ShiftPropertyNames does not include it.
        /// </summary>
        public System.Boolean Sh3_Shabka { get; set; }

        public virtual Branch Branch { get; set; }

        /// <summary>
        /// Navigation lists start empty from the constructor. Assigning null to them later brings
        /// back the null case the constructor avoids.
        /// </summary>
        public virtual List<GrpShift> GrpShifts { get; set; }

        public virtual List<EmpGrp> EmpGrps { get; set; }

        public virtual List<Karkerd> Karkerds { get; set; }

        public virtual List<ViewEmployee> vwEmployees { get; set; }

        public virtual List<Employee> Employees { get; set; }

        /// <summary>
        /// A plain cast with no range check. A stored Ez_Type that matches no defined member still
        /// converts, to an undefined enum value, and does not throw. The property is read-only, so
        /// change Ez_Type to change it.
        /// </summary>
        public EzTypeGroupEnumeration EzTypeEnum
        {
            get
            {
                return (EzTypeGroupEnumeration) Ez_Type;
            }
        }

        /// <summary>
        /// Like EzTypeEnum, this casts Kasr_EsthType without checking that the value is a defined
        /// member.
        /// </summary>
        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get
            {
                return (KasrEsthTypeEnumeration) Kasr_EsthType;
            }
        }

        /// <summary>
        /// Keeps null as null rather than turning it into a default member. For example, P_Tat =
        /// null gives null, and P_Tat = 2 gives the member whose value is 2.
        /// </summary>
        public PTatEnumeration? P_TatEnum
        {
            get
            {
                PTatEnumeration? result = null;
                
                if (P_Tat != null)
                {
                    result = (PTatEnumeration)P_Tat.Value;
                }

                return result;
            }
        }

        /// <summary>
        /// The first read with a non-null P_SDate converts it with StandardDatePersian and stores
        /// the result. Later reads return that stored date even if P_SDate has changed. If P_SDate
        /// is null, the getter returns null and tries again on the next read.
        /// </summary>
        public PersianDateTime? P_SDateStandardDatePersian {
            get
            {
                if (_p_SDateStandardDatePersian == null)
                {
                    var value = P_SDate;
                    if (value != null)
                    {
                        _p_SDateStandardDatePersian = (value.Value.StandardDatePersian());
                    }
                }

                return _p_SDateStandardDatePersian;
            }

            // Replaces only the cached date and leaves P_SDate untouched. Setting null makes the
            // next read convert P_SDate again.
            set
            {
                _p_SDateStandardDatePersian = value;
            }
        }

        /// <summary>
        /// The first read converts Mazad_Time with TimeToMinutes and stores the result. Every later
        /// read returns the stored number, even if Mazad_Time has changed since.
        /// </summary>
        public int Mazad_TimeStandardTime 
        {
            get
            {
                if(_mazad_TimeStandardTime == null)
                    _mazad_TimeStandardTime = Mazad_Time.TimeToMinutes();

                return _mazad_TimeStandardTime.Value;
            }

            // Writes only the cache; Mazad_Time keeps its old value. Because the property is a
            // non-nullable int, this setter cannot clear the cache, so once the cache is filled it
            // stays filled for the life of the object.
            set
            {
                _mazad_TimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches Mazad_TimeRz in the same way, on the first read only.
        /// </summary>
        public int Mazad_TimeRzStandardTime
        {
            get
            {
                if (_mazad_TimeRzStandardTime == null)
                    _mazad_TimeRzStandardTime = Mazad_TimeRz.TimeToMinutes();

                return _mazad_TimeRzStandardTime.Value;
            }

            set
            {
                _mazad_TimeRzStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches Mazad_TimeR on the first read.
        /// </summary>
        public int Mazad_TimeRStandardTime
        {
            get
            {
                if (_mazad_TimeRStandardTime == null)
                    _mazad_TimeRStandardTime = Mazad_TimeR.TimeToMinutes();

                return _mazad_TimeRStandardTime.Value;
            }

            set
            {
                _mazad_TimeRStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches MaxHolidayW on the first read.
        /// </summary>
        public int MaxHolidayWStandardTime
        {
            get
            {
                if (_maxHolidayWStandardTime == null)
                    _maxHolidayWStandardTime = MaxHolidayW.TimeToMinutes();

                return _maxHolidayWStandardTime.Value;
            }

            set
            {
                _maxHolidayWStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches MinHolidOver on the first read. It is independent of
        /// MaxHolidOverStandardTime, and nothing here checks how the two compare.
        /// </summary>
        public int MinHolidOverStandardTime
        {
            get
            {
                if (_minHolidOverStandardTime == null)
                    _minHolidOverStandardTime = MinHolidOver.TimeToMinutes();

                return _minHolidOverStandardTime.Value;
            }

            set
            {
                _minHolidOverStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches MaxHolidOver on the first read.
        /// </summary>
        public int MaxHolidOverStandardTime
        {
            get
            {
                if (_maxHolidOverStandardTime == null)
                    _maxHolidOverStandardTime = MaxHolidOver.TimeToMinutes();

                return _maxHolidOverStandardTime.Value;
            }

            set
            {
                _maxHolidOverStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches H_S_Time on the first read. It pairs with H_E_TimeStandardTime, and
        /// each caches separately.
        /// </summary>
        public int H_S_TimeStandardTime
        {
            get
            {
                if (_h_S_TimeStandardTime == null)
                    _h_S_TimeStandardTime = H_S_Time.TimeToMinutes();

                return _h_S_TimeStandardTime.Value;
            }

            set
            {
                _h_S_TimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches H_E_Time on the first read.
        /// </summary>
        public int H_E_TimeStandardTime
        {
            get
            {
                if (_h_E_TimeStandardTime == null)
                    _h_E_TimeStandardTime = H_E_Time.TimeToMinutes();

                return _h_E_TimeStandardTime.Value;
            }

            set
            {
                _h_E_TimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches H_S_TimeRz on the first read.
        /// </summary>
        public int H_S_TimeRzStandardTime
        {
            get
            {
                if (_h_S_TimeRzStandardTime == null)
                    _h_S_TimeRzStandardTime = H_S_TimeRz.TimeToMinutes();

                return _h_S_TimeRzStandardTime.Value;
            }

            set
            {
                _h_S_TimeRzStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches H_E_TimeRz on the first read.
        /// </summary>
        public int H_E_TimeRzStandardTime
        {
            get
            {
                if (_h_E_TimeRzStandardTime == null)
                    _h_E_TimeRzStandardTime = H_E_TimeRz.TimeToMinutes();

                return _h_E_TimeRzStandardTime.Value;
            }

            set
            {
                _h_E_TimeRzStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches Kasr_Esth on the first read. Kasr_EsthType is stored separately and
        /// plays no part in this conversion.
        /// </summary>
        public int Kasr_EsthStandardTime
        {
            get
            {
                if (_kasr_EsthStandardTime == null)
                    _kasr_EsthStandardTime = Kasr_Esth.TimeToMinutes();

                return _kasr_EsthStandardTime.Value;
            }

            set
            {
                _kasr_EsthStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches Holiday_KasrEsth on the first read.
        /// </summary>
        public int Holiday_KasrEsthStandardTime
        {
            get
            {
                if (_holiday_KasrEsthStandardTime == null)
                    _holiday_KasrEsthStandardTime = Holiday_KasrEsth.TimeToMinutes();

                return _holiday_KasrEsthStandardTime.Value;
            }

            set
            {
                _holiday_KasrEsthStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches Holiday_KasrBh on the first read.
        /// </summary>
        public int Holiday_KasrBhStandardTime
        {
            get
            {
                if (_holiday_KasrBhStandardTime == null)
                    _holiday_KasrBhStandardTime = Holiday_KasrBh.TimeToMinutes();

                return _holiday_KasrBhStandardTime.Value;
            }

            set
            {
                _holiday_KasrBhStandardTime = value;
            }
        }

        /// <summary>
        /// Converts HolidayMissionOvertime, but its cache is the field
        /// _holi6dayMissionOvertimeStandardTime. Renaming either one requires keeping both
        /// accessors pointed at that same field.
        /// </summary>
        public int HolidayMissionOvertimeStandardTime
        {
            get
            {
                if (_holi6dayMissionOvertimeStandardTime == null)
                    _holi6dayMissionOvertimeStandardTime = HolidayMissionOvertime.TimeToMinutes();

                return _holi6dayMissionOvertimeStandardTime.Value;
            }

            set
            {
                _holi6dayMissionOvertimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches RasmiMissionOvertime on the first read.
        /// </summary>
        public int RasmiMissionOvertimeStandardTime
        {
            get
            {
                if (_rasmiMissionOvertimeStandardTime == null)
                    _rasmiMissionOvertimeStandardTime = RasmiMissionOvertime.TimeToMinutes();

                return _rasmiMissionOvertimeStandardTime.Value;
            }

            set
            {
                _rasmiMissionOvertimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches HolidayOffOvertime on the first read.
        /// </summary>
        public int HolidayOffOvertimeStandardTime
        {
            get
            {
                if (_holidayOffOvertimeStandardTime == null)
                    _holidayOffOvertimeStandardTime = HolidayOffOvertime.TimeToMinutes();

                return _holidayOffOvertimeStandardTime.Value;
            }

            set
            {
                _holidayOffOvertimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches HolidayOtherMorTime on the first read.
        /// </summary>
        public int HolidayOtherMorTimeStandardTime
        {
            get
            {
                if (_holidayOtherMorTimeStandardTime == null)
                    _holidayOtherMorTimeStandardTime = HolidayOtherMorTime.TimeToMinutes();

                return _holidayOtherMorTimeStandardTime.Value;
            }

            set
            {
                _holidayOtherMorTimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts and caches HolidayMissionTime on the first read. It is separate from
        /// HolidayMissionOvertimeStandardTime, which reads a different stored field.
        /// </summary>
        public int HolidayMissionTimeStandardTime
        {
            get
            {
                if (_holidayMissionTimeStandardTime == null)
                    _holidayMissionTimeStandardTime = HolidayMissionTime.TimeToMinutes();

                return _holidayMissionTimeStandardTime.Value;
            }

            set
            {
                _holidayMissionTimeStandardTime = value;
            }
        }

        #endregion
    }
}
