/*
 * Holds one group's per-day calculation settings as a plain data object in which every value is
 * stored, not computed. Each public property reads and writes only its own private field, with no
 * validation, events or links between values, so the properties can be set in any order. The two
 * enum properties at the end are read-only views that cast the stored short codes Ez_Type and
 * Kasr_EsthType on each read. A new instance starts with every field at its language default until
 * a caller fills it in.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Has no constructor arguments and no methods beyond property accessors, so callers create it
    /// empty and populate it through the setters.
    /// </summary>
    public class CalculationGroupDayRelatedInfo
    {
        /// <summary>
        /// Backing fields, one per public property; nothing else in the class touches them except
        /// the matching accessor and the two cast properties.
        /// </summary>
        private short _GRP_NO;
        private short _EZ_TYPE;
        private int _MAX_HOLIDAY_W;
        private short _KASR_ESTH_TYPE;
        private int _KASR_ESTH;
        private bool _FARD_ABSNT;
        private bool _FARD_ABS_T;
        private bool _PELDAVIA_DIF;
        private bool _PELDAVIA_SHABKA;
        private bool _BAIN_ESTH;
        private bool _BAIN_BIM;
        private bool _BAIN_BH;
        private bool _BAIN_GH;
        private bool _AFTER_GH_HOLIDAY;
        private int _HOLIDAYOFFOVERTIME;
        private int _HOLIDAY_KASR_ESTH;
        private int _MIN_HOLID_OVER;
        private int _MAX_HOLID_OVER;
        private int _HOLIDAYMISSIONOVERTIME;
        private int _RASMIMISSIONOVERTIME;
        private int _HOLIDAY_KASR_BH;
        private double _PELDAVIA_PRSNT;
        private int _HOLIDAYOTHERMORTIME;
        private int _HOLIDAYMISSIONTIME;
        private int _MAZAD_TIME;
        private int _MAZAD_TIMER;
        private int _MAZAD_TIMERZ;
        private bool _SH3_SHABKA;
        private int _MAZAD_TIMERINDAY;
        private int _H_S_TIMEINDAY;
        private int _H_E_TIMEINDAY;

        /// <summary>
        /// Sets nothing, so numeric fields start at 0, bool fields at false and _PELDAVIA_PRSNT at
        /// 0.0; a reader cannot tell an unset value from one explicitly set to these defaults.
        /// </summary>
        public CalculationGroupDayRelatedInfo()
        {
        }

        /// <summary>
        /// Like every setter here, this stores the value as given, with no range or sign check.
        /// </summary>
        public short Grp_No
        {
            get { return _GRP_NO; }
            set { _GRP_NO = value; }
        }

        /// <summary>
        /// The raw code behind EzTypeEnum; changing it changes what EzTypeEnum returns on the next
        /// read.
        /// </summary>
        public short Ez_Type
        {
            get { return _EZ_TYPE; }
            set { _EZ_TYPE = value; }
        }

        public int MaxHolidayW
        {
            get { return _MAX_HOLIDAY_W; }
            set { _MAX_HOLIDAY_W = value; }
        }

        /// <summary>
        /// The raw code behind Kasr_EsthTypeEnum, which reads this value again each time it is
        /// accessed.
        /// </summary>
        public short Kasr_EsthType
        {
            get { return _KASR_ESTH_TYPE; }
            set { _KASR_ESTH_TYPE = value; }
        }

        public int Kasr_Esth
        {
            get { return _KASR_ESTH; }
            set { _KASR_ESTH = value; }
        }

        public bool Fard_Absnt
        {
            get { return _FARD_ABSNT; }
            set { _FARD_ABSNT = value; }
        }

        public bool Fard_Abs_T
        {
            get { return _FARD_ABS_T; }
            set { _FARD_ABS_T = value; }
        }

        public bool Peldavia_Dif
        {
            get { return _PELDAVIA_DIF; }
            set { _PELDAVIA_DIF = value; }
        }

        public bool Peldavia_Shabka
        {
            get { return _PELDAVIA_SHABKA; }
            set { _PELDAVIA_SHABKA = value; }
        }

        public bool Bain_Esth
        {
            get { return _BAIN_ESTH; }
            set { _BAIN_ESTH = value; }
        }

        public bool Bain_Bim
        {
            get { return _BAIN_BIM; }
            set { _BAIN_BIM = value; }
        }

        public bool Bain_Bh
        {
            get { return _BAIN_BH; }
            set { _BAIN_BH = value; }
        }

        public bool Bain_Gh
        {
            get { return _BAIN_GH; }
            set { _BAIN_GH = value; }
        }

        public bool After_Gh_Holiday
        {
            get { return _AFTER_GH_HOLIDAY; }
            set { _AFTER_GH_HOLIDAY = value; }
        }

        public int HolidayOffOvertime
        {
            get { return _HOLIDAYOFFOVERTIME; }
            set { _HOLIDAYOFFOVERTIME = value; }
        }

        public int Holiday_KasrEsth
        {
            get { return _HOLIDAY_KASR_ESTH; }
            set { _HOLIDAY_KASR_ESTH = value; }
        }

        /// <summary>
        /// Stored independently of MaxHolidOver; nothing here keeps this value at or below it.
        /// </summary>
        public int MinHolidOver
        {
            get { return _MIN_HOLID_OVER; }
            set { _MIN_HOLID_OVER = value; }
        }

        public int MaxHolidOver
        {
            get { return _MAX_HOLID_OVER; }
            set { _MAX_HOLID_OVER = value; }
        }

        public int HolidayMissionOvertime
        {
            get { return _HOLIDAYMISSIONOVERTIME; }
            set { _HOLIDAYMISSIONOVERTIME = value; }
        }

        public int RasmiMissionOvertime
        {
            get { return _RASMIMISSIONOVERTIME; }
            set { _RASMIMISSIONOVERTIME = value; }
        }

        public int Holiday_KasrBh
        {
            get { return _HOLIDAY_KASR_BH; }
            set { _HOLIDAY_KASR_BH = value; }
        }

        /// <summary>
        /// The only floating-point value in the class; every other numeric setting is a short or an
        /// int.
        /// </summary>
        public double Peldavia_Prsnt
        {
            get { return _PELDAVIA_PRSNT; }
            set { _PELDAVIA_PRSNT = value; }
        }

        public int HolidayOtherMorTime
        {
            get { return _HOLIDAYOTHERMORTIME; }
            set { _HOLIDAYOTHERMORTIME = value; }
        }

        public int HolidayMissionTime
        {
            get { return _HOLIDAYMISSIONTIME; }
            set { _HOLIDAYMISSIONTIME = value; }
        }

        /// <summary>
        /// The Mazad_Time, Mazad_TimeR, Mazad_TimeRz and Mazad_TimeRInDay values are separate
        /// fields; none is derived from another.
        /// </summary>
        public int Mazad_Time
        {
            get { return _MAZAD_TIME; }
            set { _MAZAD_TIME = value; }
        }

        public int Mazad_TimeR
        {
            get { return _MAZAD_TIMER; }
            set { _MAZAD_TIMER = value; }
        }

        public int Mazad_TimeRz
        {
            get { return _MAZAD_TIMERZ; }
            set { _MAZAD_TIMERZ = value; }
        }

        public bool Sh3_Shabka
        {
            get { return _SH3_SHABKA; }
            set { _SH3_SHABKA = value; }
        }

        public int Mazad_TimeRInDay
        {
            get { return _MAZAD_TIMERINDAY; }
            set { _MAZAD_TIMERINDAY = value; }
        }

        /// <summary>
        /// Stored separately from H_E_TimeInDay with no check relating the two; any pairing or
        /// ordering is up to callers.
        /// </summary>
        public int H_S_TimeInDay
        {
            get { return _H_S_TIMEINDAY; }
            set { _H_S_TIMEINDAY = value; }
        }

        public int H_E_TimeInDay
        {
            get { return _H_E_TIMEINDAY; }
            set { _H_E_TIMEINDAY = value; }
        }

        /// <summary>
        /// Casts the stored short without checking it against the enum's defined members, so an
        /// unlisted code is returned as an unnamed enum value rather than raising an error; for
        /// example, a newly constructed object yields the enum value for 0.
        /// </summary>
        public Dalnoro.SharedConcepts.DalnoroDefinitions.EzTypeGroupEnumeration EzTypeEnum
        {
            get
            {
                return ((Dalnoro.SharedConcepts.DalnoroDefinitions.EzTypeGroupEnumeration)(Ez_Type));
            }
        }
        
         /// <summary>
         /// Same unchecked cast as EzTypeEnum, applied to Kasr_EsthType; there is no setter, so the
         /// enum form can only be changed through the short property.
         /// </summary>
         public Dalnoro.SharedConcepts.DalnoroDefinitions.KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get
            {
                return ((Dalnoro.SharedConcepts.DalnoroDefinitions.KasrEsthTypeEnumeration)(Kasr_EsthType));
            }
        }
        
    }
}
