/*
 * Holds one branch's settings as a mutable entity, plus a few derived views over them. Every
 * stored property only reads or writes its own backing field. Two static name lists split the
 * stored properties into a WF_ group and a second group, with BranchCode in both, so code that
 * handles properties by name can work on one group at a time. Three short fields are shown again
 * as enum values through a plain cast. Three integer fields are converted on first read through
 * BaseStorageData or BaseStorageTime and then cached. The caches are filled lazily and are never
 * cleared by the raw setters, so M_M_Date, M_M_Date_Main and EstehDayTime must be set before their
 * converted forms are first read.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data
{
    using Dalnoro.SharedConcepts;
    using MD.PersianDateTime;

    /// <summary>
    /// A plain settings holder derived from EntityBaseType. No setter validates or clamps its
    /// input, so any range checks belong where the values are produced or used. Only the last three
    /// properties do any work of their own.
    /// </summary>
    public class BranchConfig : EntityBaseType
    {
        /// <summary>
        /// The backing fields are private and match their properties one to one. The constructor
        /// assigns nothing, so each field starts at its type default: 0, false or null.
        /// </summary>
        private int branchCode;
        private bool isMorDay;
        private bool cnoEqPno;
        private bool convC2P;
        private int mmDateMain;
        private int mmDate;
        private bool naft;
        private bool activeDirectory;
        private bool readClock;
        private int numberOfGates;
        private bool isEstehDayTimeFix;
        private bool sectionView;
        private bool nationCodeView;
        private int startDay;
        /// <summary>
        /// Nullable, so an unset year stays null and can be told apart from a stored 0.
        /// </summary>
        private int? mazadYear;
        private short payWorthlessZero;
        private short payFieldDelimeterType;
        /// <summary>
        /// Delimiter strings start as null, not empty, until they are assigned.
        /// </summary>
        private string payFieldDelimeter;
        private string payTimeDelimeter;
        private bool payLeftZero;
        private short payFormat;
        private int estehDayTime;
        private bool bim1To30;
        private bool za1To30;
        private bool wfNeedDesc;
        private int wfTolerance;
        private byte wfIoShowMonths;
        private bool wfUnautorizedRequest;
        private bool wfChangeUsername;
        private bool wfMandeControl;
        private bool wfHasAttachment;
        private short wfDayExpireType;
        private int wfExpireLimitDays;
        private bool wfParallelApprove;
        private int wfRegisterTolerance;
        private bool wfShowRemainKardex;
        private string smtpAddress;
        /// <summary>
        /// Nullable, like the two Smtp flags further down, so a missing setting differs from a
        /// stored 0 or false.
        /// </summary>
        private int? smtpPort;
        private string smtpEmail;
        private string smtpEmailPassword;
        private string emailSignture;
        private int managerPrevMonthAccess;
        private bool wfOverDurationIsMandatory;
        private int currentYear;
        private int financialYear;
        private bool? smtpEnableSsl;
        private bool? smtpUseDefaultCredential;
        private bool wfDutySubject;
        private bool wfDutyTools;
        private bool wfDutyTamin;
        private int empPrevMonthAccess;
        private bool printCardNumber;
        private bool wfHasTimeInMisionDaily;
        private bool ezReason;
        private bool wfSMorDurationNeed;
        private bool posNeed;
        private int wfEzMaxDays;
        private string persFilePath;
        private bool wfEzChangeByMgr;
        private int passwordChangeDays;
        private bool wfSectionBudgetControl;
        private int wfCTDeadLine;
        private string wfMamCntrTitle1;
        private string wfMamCntrTitle2;
        private string kEsp;
        private bool kUpc;
        private byte kUpml;
        /// <summary>
        /// Cache behind M_M_DateStandardDatePersian. Null means the conversion has not run yet and
        /// no value has been assigned.
        /// </summary>
        private MD.PersianDateTime.PersianDateTime? mmDateStandardDatePersian;
        /// <summary>
        /// Cache behind M_M_Date_MainStandardDatePersian, with the same meaning for null as the
        /// field above.
        /// </summary>
        private MD.PersianDateTime.PersianDateTime? mmDateMainStandardDatePersian;
        /// <summary>
        /// Cache behind EstehDayTimeStandardTime. It stays null until that property is first read
        /// or assigned.
        /// </summary>
        private int? estehDayTimeStandardTime;

        /// <summary>
        /// Leaves every field at its default, so all three caches start null. The first read of
        /// each converted property therefore converts whatever raw value has been assigned by that
        /// time.
        /// </summary>
        public BranchConfig()
        {
        }

        /// <summary>
        /// The strings in DalnoroRelatedFieldName and WFRelatedFieldName repeat these property
        /// names exactly, so renaming a property means updating its string too. BranchCode is the
        /// only name listed in both arrays.
        /// </summary>
        public int BranchCode
        {
            get => 
                this.branchCode;
            set => 
                this.branchCode = value;
        }

        public bool Is_Mor_Day
        {
            get => 
                this.isMorDay;
            set => 
                this.isMorDay = value;
        }

        public bool Cno_Eq_Pno
        {
            get => 
                this.cnoEqPno;
            set => 
                this.cnoEqPno = value;
        }

        public bool Conv_C2P
        {
            get => 
                this.convC2P;
            set => 
                this.convC2P = value;
        }

        /// <summary>
        /// Raw integer source for M_M_Date_MainStandardDatePersian. Assigning it after that
        /// property has been read does not change the cached conversion.
        /// </summary>
        public int M_M_Date_Main
        {
            get => 
                this.mmDateMain;
            set => 
                this.mmDateMain = value;
        }

        /// <summary>
        /// Raw integer source for M_M_DateStandardDatePersian. A new value here is not seen by that
        /// property once its cache is filled.
        /// </summary>
        public int M_M_Date
        {
            get => 
                this.mmDate;
            set => 
                this.mmDate = value;
        }

        public bool Naft
        {
            get => 
                this.naft;
            set => 
                this.naft = value;
        }

        public bool ActiveDirectory
        {
            get => 
                this.activeDirectory;
            set => 
                this.activeDirectory = value;
        }

        public bool ReadClock
        {
            get => 
                this.readClock;
            set => 
                this.readClock = value;
        }

        public int NumberOfGates
        {
            get => 
                this.numberOfGates;
            set => 
                this.numberOfGates = value;
        }

        public bool IsEstehDayTimeFix
        {
            get => 
                this.isEstehDayTimeFix;
            set => 
                this.isEstehDayTimeFix = value;
        }

        public bool SectionView
        {
            get => 
                this.sectionView;
            set => 
                this.sectionView = value;
        }

        public bool NationCodeView
        {
            get => 
                this.nationCodeView;
            set => 
                this.nationCodeView = value;
        }

        public int Start_Day
        {
            get => 
                this.startDay;
            set => 
                this.startDay = value;
        }

        public int? Mazad_Year
        {
            get => 
                this.mazadYear;
            set => 
                this.mazadYear = value;
        }

        /// <summary>
        /// Stored as a raw short, which PayWorthlessZeroEnum casts to its enum type on each read.
        /// </summary>
        public short PayWorthlessZero
        {
            get => 
                this.payWorthlessZero;
            set => 
                this.payWorthlessZero = value;
        }

        /// <summary>
        /// Stored as a raw short, which PayFieldDelimeterTypeEnum casts to its enum type on each
        /// read.
        /// </summary>
        public short PayFieldDelimeterType
        {
            get => 
                this.payFieldDelimeterType;
            set => 
                this.payFieldDelimeterType = value;
        }

        public string PayFieldDelimeter
        {
            get => 
                this.payFieldDelimeter;
            set => 
                this.payFieldDelimeter = value;
        }

        public string PayTimeDelimeter
        {
            get => 
                this.payTimeDelimeter;
            set => 
                this.payTimeDelimeter = value;
        }

        public bool PayLeftZero
        {
            get => 
                this.payLeftZero;
            set => 
                this.payLeftZero = value;
        }

        /// <summary>
        /// Stored as a raw short, which PayFormatEnum casts to its enum type on each read.
        /// </summary>
        public short PayFormat
        {
            get => 
                this.payFormat;
            set => 
                this.payFormat = value;
        }

        /// <summary>
        /// Raw source for EstehDayTimeStandardTime, which passes it through BaseStorageTime on
        /// first read. Later changes here do not reach that cached result.
        /// </summary>
        public int EstehDayTime
        {
            get => 
                this.estehDayTime;
            set => 
                this.estehDayTime = value;
        }

        public bool Bim1To30
        {
            get => 
                this.bim1To30;
            set => 
                this.bim1To30 = value;
        }

        public bool Za1To30
        {
            get => 
                this.za1To30;
            set => 
                this.za1To30 = value;
        }

        public bool WF_NeedDesc
        {
            get => 
                this.wfNeedDesc;
            set => 
                this.wfNeedDesc = value;
        }

        public int WF_Tolerance
        {
            get => 
                this.wfTolerance;
            set => 
                this.wfTolerance = value;
        }

        /// <summary>
        /// A byte, so values are limited to 0 through 255. A wider number must be narrowed by the
        /// caller before assignment.
        /// </summary>
        public byte WF_IoShowMonths
        {
            get => 
                this.wfIoShowMonths;
            set => 
                this.wfIoShowMonths = value;
        }

        public bool WF_UnautorizedRequest
        {
            get => 
                this.wfUnautorizedRequest;
            set => 
                this.wfUnautorizedRequest = value;
        }

        public bool WF_ChangeUsername
        {
            get => 
                this.wfChangeUsername;
            set => 
                this.wfChangeUsername = value;
        }

        public bool WF_MandeControl
        {
            get => 
                this.wfMandeControl;
            set => 
                this.wfMandeControl = value;
        }

        public bool WF_HasAttachment
        {
            get => 
                this.wfHasAttachment;
            set => 
                this.wfHasAttachment = value;
        }

        public short WF_DayExpireType
        {
            get => 
                this.wfDayExpireType;
            set => 
                this.wfDayExpireType = value;
        }

        public int WF_ExpireLimitDays
        {
            get => 
                this.wfExpireLimitDays;
            set => 
                this.wfExpireLimitDays = value;
        }

        public bool WF_ParallelApprove
        {
            get => 
                this.wfParallelApprove;
            set => 
                this.wfParallelApprove = value;
        }

        public int WF_RegisterTolerance
        {
            get => 
                this.wfRegisterTolerance;
            set => 
                this.wfRegisterTolerance = value;
        }

        public bool WF_ShowRemainKardex
        {
            get => 
                this.wfShowRemainKardex;
            set => 
                this.wfShowRemainKardex = value;
        }

        public string SmtpAddress
        {
            get => 
                this.smtpAddress;
            set => 
                this.smtpAddress = value;
        }

        /// <summary>
        /// A null port is kept as null. Nothing here substitutes a default port number.
        /// </summary>
        public int? SmtpPort
        {
            get => 
                this.smtpPort;
            set => 
                this.smtpPort = value;
        }

        public string SmtpEmail
        {
            get => 
                this.smtpEmail;
            set => 
                this.smtpEmail = value;
        }

        public string SmtpEmailPassword
        {
            get => 
                this.smtpEmailPassword;
            set => 
                this.smtpEmailPassword = value;
        }

        public string EmailSignture
        {
            get => 
                this.emailSignture;
            set => 
                this.emailSignture = value;
        }

        public int ManagerPrevMonthAccess
        {
            get => 
                this.managerPrevMonthAccess;
            set => 
                this.managerPrevMonthAccess = value;
        }

        public bool WF_OverDurationIsMandatory
        {
            get => 
                this.wfOverDurationIsMandatory;
            set => 
                this.wfOverDurationIsMandatory = value;
        }

        public int CurrentYear
        {
            get => 
                this.currentYear;
            set => 
                this.currentYear = value;
        }

        public int FinancialYear
        {
            get => 
                this.financialYear;
            set => 
                this.financialYear = value;
        }

        public bool? SmtpEnableSsl
        {
            get => 
                this.smtpEnableSsl;
            set => 
                this.smtpEnableSsl = value;
        }

        public bool? SmtpUseDefaultCredential
        {
            get => 
                this.smtpUseDefaultCredential;
            set => 
                this.smtpUseDefaultCredential = value;
        }

        public bool WF_DutySubject
        {
            get => 
                this.wfDutySubject;
            set => 
                this.wfDutySubject = value;
        }

        public bool WF_DutyTools
        {
            get => 
                this.wfDutyTools;
            set => 
                this.wfDutyTools = value;
        }

        public bool WF_DutyTamin
        {
            get => 
                this.wfDutyTamin;
            set => 
                this.wfDutyTamin = value;
        }

        public int EmpPrevMonthAccess
        {
            get => 
                this.empPrevMonthAccess;
            set => 
                this.empPrevMonthAccess = value;
        }

        public bool PrintCardNumber
        {
            get => 
                this.printCardNumber;
            set => 
                this.printCardNumber = value;
        }

        public bool WF_HasTimeInMisionDaily
        {
            get => 
                this.wfHasTimeInMisionDaily;
            set => 
                this.wfHasTimeInMisionDaily = value;
        }

        public bool EzReason
        {
            get => 
                this.ezReason;
            set => 
                this.ezReason = value;
        }

        public bool WF_SMor_Duration_Need
        {
            get => 
                this.wfSMorDurationNeed;
            set => 
                this.wfSMorDurationNeed = value;
        }

        public bool Pos_Need
        {
            get => 
                this.posNeed;
            set => 
                this.posNeed = value;
        }

        public int WF_EzMaxDays
        {
            get => 
                this.wfEzMaxDays;
            set => 
                this.wfEzMaxDays = value;
        }

        public string PersFilePath
        {
            get => 
                this.persFilePath;
            set => 
                this.persFilePath = value;
        }

        public bool WF_EzChangeByMgr
        {
            get => 
                this.wfEzChangeByMgr;
            set => 
                this.wfEzChangeByMgr = value;
        }

        public int PasswordChangeDays
        {
            get => 
                this.passwordChangeDays;
            set => 
                this.passwordChangeDays = value;
        }

        public bool WF_SectionBudgetControl
        {
            get => 
                this.wfSectionBudgetControl;
            set => 
                this.wfSectionBudgetControl = value;
        }

        public int WF_CTDeadLine
        {
            get => 
                this.wfCTDeadLine;
            set => 
                this.wfCTDeadLine = value;
        }

        public string WF_MamCntrTitle1
        {
            get => 
                this.wfMamCntrTitle1;
            set => 
                this.wfMamCntrTitle1 = value;
        }

        public string WF_MamCntrTitle2
        {
            get => 
                this.wfMamCntrTitle2;
            set => 
                this.wfMamCntrTitle2 = value;
        }

        /// <summary>
        /// K_ESP is the only stored property listed in neither DalnoroRelatedFieldName nor
        /// WFRelatedFieldName, so code that walks those lists never reaches it.
        /// </summary>
        public string K_ESP
        {
            get => 
                this.kEsp;
            set => 
                this.kEsp = value;
        }

        public bool K_UPC
        {
            get => 
                this.kUpc;
            set => 
                this.kUpc = value;
        }

        /// <summary>
        /// A byte like WF_IoShowMonths, so it holds only 0 through 255.
        /// </summary>
        public byte K_UPML
        {
            get => 
                this.kUpml;
            set => 
                this.kUpml = value;
        }

        /// <summary>
        /// Names every stored property that lacks the WF_ prefix, except K_ESP. The derived enum
        /// and converted properties are also left out. As an expression-bodied property it builds a
        /// new array on every access, so a caller that edits the returned array changes only its
        /// own copy.
        /// </summary>
        public static string[] DalnoroRelatedFieldName =>
            new string[] { 
                "BranchCode", "Is_Mor_Day", "Cno_Eq_Pno", "Conv_C2P", "M_M_Date_Main", "M_M_Date", "Naft", "ActiveDirectory", "ReadClock",
                "NumberOfGates", "IsEstehDayTimeFix", "SectionView", "NationCodeView", "PayWorthlessZero", "PayFieldDelimeterType", "PayFieldDelimeter", "PayTimeDelimeter", "PayLeftZero", "PayFormat", "Mazad_Year",
                "Start_Day", "EstehDayTime", "Bim1To30", "Za1To30", "SmtpAddress", "SmtpPort", "SmtpEmail", "SmtpEmailPassword", "SmtpEnableSsl", "SmtpUseDefaultCredential",
                "EmailSignture", "ManagerPrevMonthAccess", "CurrentYear", "FinancialYear", "PrintCardNumber", "EmpPrevMonthAccess", "EzReason", "Pos_Need", "PersFilePath", "PasswordChangeDays", "K_UPC",
                "K_UPML"
            };

        /// <summary>
        /// Names every WF_-prefixed property plus BranchCode, which is the only entry shared with
        /// DalnoroRelatedFieldName. Like that list, it returns a fresh array on every access.
        /// </summary>
        public static string[] WFRelatedFieldName =>
            new string[] { 
                "BranchCode", "WF_NeedDesc", "WF_Tolerance", "WF_IoShowMonths", "WF_UnautorizedRequest", "WF_ChangeUsername", "WF_MandeControl", "WF_HasAttachment", "WF_DayExpireType", "WF_ExpireLimitDays",
                "WF_ParallelApprove", "WF_RegisterTolerance", "WF_ShowRemainKardex", "WF_OverDurationIsMandatory", "WF_DutySubject", "WF_DutyTools", "WF_DutyTamin", "WF_HasTimeInMisionDaily", "WF_SMor_Duration_Need", "WF_EzChangeByMgr",
                "WF_EzMaxDays", "WF_CTDeadLine", "WF_MamCntrTitle1", "WF_MamCntrTitle2", "WF_SectionBudgetControl"
            };

        /// <summary>
        /// Casts the stored short to PayFieldDelimeterTypeEnumeration. C# does not check that the
        /// number is a defined member, so an unknown code such as 99 comes back as an unnamed enum
        /// value rather than an exception. There is no setter, so changes go through
        /// PayFieldDelimeterType.
        /// </summary>
        public DalnoroDefinitions.PayFieldDelimeterTypeEnumeration PayFieldDelimeterTypeEnum =>
            (DalnoroDefinitions.PayFieldDelimeterTypeEnumeration) this.PayFieldDelimeterType;

        /// <summary>
        /// Same unchecked cast as PayFieldDelimeterTypeEnum, applied to PayWorthlessZero and
        /// recomputed on every read.
        /// </summary>
        public DalnoroDefinitions.PayWorthlessZeroEnumeration PayWorthlessZeroEnum =>
            (DalnoroDefinitions.PayWorthlessZeroEnumeration) this.PayWorthlessZero;

        /// <summary>
        /// Same unchecked cast, applied to PayFormat. A short outside the enum's defined members
        /// passes through unchanged.
        /// </summary>
        public DalnoroDefinitions.PayFormatEnumeration PayFormatEnum =>
            (DalnoroDefinitions.PayFormatEnumeration) this.PayFormat;

        /// <summary>
        /// Converted form of M_M_Date. It is computed once by building BaseStorageData from the raw
        /// integer and taking its standardDate, and later reads return the cached value. The
        /// converted value is never written back to M_M_Date.
        /// </summary>
        public PersianDateTime M_M_DateStandardDatePersian
        {
            get
            {
                // The cache is null only until the first read or assignment. After either one,
                // this branch is skipped even if M_M_Date has since changed.
                if (this.mmDateStandardDatePersian == null)
                {
                    // The raw value is read through the M_M_Date property at this moment, so
                    // whatever was assigned before the first read decides the result.
                    this.mmDateStandardDatePersian = new PersianDateTime?(new BaseStorageData(this.M_M_Date).standardDate);
                }
                // The branch above ensures the cache holds a value, so Value cannot throw here.
                return this.mmDateStandardDatePersian.Value;
            }
            // Stores the given date straight into the cache and leaves M_M_Date untouched. Later
            // reads return this date even though the raw field still holds its old number.
            set => 
                this.mmDateStandardDatePersian = new PersianDateTime?(value);
        }

        /// <summary>
        /// Converted form of M_M_Date_Main, built the same way as M_M_DateStandardDatePersian but
        /// from the other raw field and with its own cache.
        /// </summary>
        public PersianDateTime M_M_Date_MainStandardDatePersian
        {
            get
            {
                // This check runs once per instance: after a read or an assignment the cache is
                // non-null and the conversion is not repeated.
                if (this.mmDateMainStandardDatePersian == null)
                {
                    // Reads M_M_Date_Main at the moment of the first read, so the raw value should
                    // be set before this property is used.
                    this.mmDateMainStandardDatePersian = new PersianDateTime?(new BaseStorageData(this.M_M_Date_Main).standardDate);
                }
                return this.mmDateMainStandardDatePersian.Value;
            }
            // Replaces the cached date directly without changing M_M_Date_Main or running the
            // conversion.
            set => 
                this.mmDateMainStandardDatePersian = new PersianDateTime?(value);
        }

        /// <summary>
        /// Converted form of EstehDayTime. It is built once through BaseStorageTime and its
        /// standardTime, then returned from estehDayTimeStandardTime on every later read.
        /// </summary>
        public int EstehDayTimeStandardTime
        {
            get
            {
                // After the first read or any assignment the cache holds a value, so later changes
                // to EstehDayTime are not picked up.
                if (this.estehDayTimeStandardTime == null)
                {
                    // Reads EstehDayTime through its property at first use and stores the
                    // converted integer as the cache.
                    this.estehDayTimeStandardTime = new int?(new BaseStorageTime(this.EstehDayTime).standardTime);
                }
                return this.estehDayTimeStandardTime.Value;
            }
            // Sets the cached time directly. EstehDayTime keeps its own value, so the two can
            // differ afterwards.
            set => 
                this.estehDayTimeStandardTime = new int?(value);
        }
    }
}
