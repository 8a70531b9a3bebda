/*
 * Plain data models for the web layer: access groups with allowed hours, branches and their
 * per-branch card settings, card titles, daily work records, dated and timed records tied to a
 * device, devices, per-employee byte data, monthly spec titles, positions and yearly productivity
 * settings. All properties are auto-properties except DataFileModel.Status, whose setter fills
 * StatusName from resources, and DeviceModel.Planning, a read-only alias. Several models pair a
 * text property with an integer one; the validation attribute on the text names the integer
 * through nameof, so a rename of the integer carries into the attribute argument. Related models
 * refer to each other through lists and references, many tagged IgnoreMapping, and these start as
 * null.
 */
using System;
using System.Collections.Generic;
using Support;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using WF = Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.Web.Models
{
    #region commonmodels
    /// <summary>
    /// The allowed hours are kept both as a JSON string and as a list of UagWeekTimeModel, and
    /// nothing here keeps the two in step, so a reader has to know which one was filled.
    /// </summary>
    [Serializable]
    public class UserAccessGroupModel
    {
        public int Id { get; set; }
        [ClientStringLength(2, 200)]
        [ColumnName("Title")]
        [RequiredValidation("")]
        public string Title { get; set; }
        /// <summary>
        /// IsNewForm is a plain flag that this model never sets or reads, so its value comes
        /// entirely from the caller.
        /// </summary>
        public bool IsNewForm { get; set; }
        public string AllowedTimesInJsonFormat { get; set; }
        public List<UagWeekTimeModel> UagWeekTimes { get; set; }

        /// <summary>
        /// Users is an auto-property with no initializer, so it is null on a new instance and
        /// callers must check before enumerating it.
        /// </summary>
        [IgnoreMapping]
        public List<UserModel> Users { get; set; } // Users in group
    }

    [Serializable]
    public class AllowedTimesJsonFormatModel
    {
        /// <summary>
        /// 1=Satureday 2=Sunday 
        /// </summary>
        public byte DayOfWeek { get; set; }

        /// <summary>
        /// Hours is a list of pairs rather than a dictionary, so order is kept and the same hour
        /// key may appear more than once; nothing here checks the keys or their range.
        /// </summary>
        public List<KeyValuePair<int, bool>> Hours { get; set; }
    }

    /// <summary>
    /// Holds the raw BranchCode and Card_No numbers next to references to a BranchModel and a
    /// CardModel; nothing here keeps the numbers matching the referenced objects.
    /// </summary>
    [Serializable]
    public class BranchCardModel
    {
        public int Id { get; set; }
        public short Card_No { get; set; }
        public int BranchCode { get; set; }
        public string Title { get; set; }
        public string Sub_Title { get; set; }
        public string OneTitle { get; set; }
        public bool Rep_Active { get; set; }
        public bool Sys_Active { get; set; }
        public short R_S_Type { get; set; }
        public int ReportOrder { get; set; }
        /// <summary>
        /// The nullable limits tell "not set" (null) apart from zero; in C# a comparison such as x
        /// &gt; IntergerMaxValue with a null limit yields false rather than throwing.
        /// </summary>
        public int? IntergerMaxValue { get; set; }
        public int? IntergerMinValue { get; set; }
        public bool? BoolValue { get; set; }
        public int? Count { get; set; }
        public int? MinSumForMonth { get; set; }
        /// <summary>
        /// CardTimerOrCounter is a non-nullable enum, so a new instance starts at the enum's zero
        /// value.
        /// </summary>
        public CardTimerCounterEnumeration CardTimerOrCounter { get; set; }
        public BranchModel Branch { get; set; }
        public CardModel Card { get; set; }
        public int WF_LimitValue { get; set; }
        public int YearLimit { get; set; }
    }

    [Serializable]
    public class BranchModel
    {
        /// <summary>
        /// BranchCode is the number that BranchCardModel and YearlyHospitalProductivityModel repeat
        /// in their own BranchCode property.
        /// </summary>
        public int BranchCode { get; set; }
        public string Title { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string Mobile { get; set; }

        /// <summary>
        /// ManagerEmp_No is nullable, so a branch may carry no manager number; null is distinct
        /// from employee number 0.
        /// </summary>
        public int? ManagerEmp_No { get; set; }

        public bool IsHeadOffice { get; set; }

        /// <summary>
        /// All six child lists are tagged IgnoreMapping and are null until the caller fills them.
        /// </summary>
        [IgnoreMapping]
        public List<BranchCardModel> BranchCards { get; set; }

        [IgnoreMapping]
        public List<GateModel> Gates { get; set; }

        [IgnoreMapping]
        public List<ServiceModel> Services { get; set; }

        [IgnoreMapping]
        public List<UserModel> Users { get; set; }

        [IgnoreMapping]
        public List<GroupModel> Groups { get; set; }

        [IgnoreMapping]
        public List<ShiftModel> Shifts { get; set; }
    }

    [Serializable]
    public class CardNameValueModel
    {        
        /// <summary>
        /// CardNo is a short, the same width as Card_No on BranchCardModel and the Card1 to Card24
        /// slots on DailyWorkModel.
        /// </summary>
        public short CardNo { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public bool IsActive { get; set; }
        public short Type { get; set; }
        public bool IsCertification { get; set; }
        /// <summary>
        /// Both workflow members are nullable, so a card with no workflow link holds null here
        /// rather than an enum zero value.
        /// </summary>
        public WF.ActionEnum? WorkFlowActionId { get; set; }
        public CardTypeEnumeration? WorkFlowCardType { get; set; }
    }

    /// <summary>
    /// Carries Emp_No, KardkerdDate and Shift_No, then three series of 24 numbered properties and a
    /// block of integer totals. The series are separate properties rather than arrays, so code that
    /// walks all 24 must name each one or use reflection, and a 25th slot would need a new property
    /// in every series.
    /// </summary>
    [Serializable]
    public class DailyWorkModel
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int KardkerdDate { get; set; }
        public short Shift_No { get; set; }
        public short Mor_Mam { get; set; }
        public short Card1 { get; set; }
        public short Card2 { get; set; }
        public short Card3 { get; set; }
        public short Card4 { get; set; }
        public short Card5 { get; set; }
        public short Card6 { get; set; }
        public short Card7 { get; set; }
        public short Card8 { get; set; }
        public short Card9 { get; set; }
        public short Card10 { get; set; }
        public short Card11 { get; set; }
        public short Card12 { get; set; }
        public short Card13 { get; set; }
        public short Card14 { get; set; }
        public short Card15 { get; set; }
        public short Card16 { get; set; }
        public short Card17 { get; set; }
        public short Card18 { get; set; }
        public short Card19 { get; set; }
        public short Card20 { get; set; }
        public short Card21 { get; set; }
        public short Card22 { get; set; }
        public short Card23 { get; set; }
        public short Card24 { get; set; }

        /// <summary>
        /// Status1 to Status24 use the same 1 to 24 numbering as the Card series; nothing in this
        /// model ties Status n to Card n.
        /// </summary>
        public short Status1 { get; set; }
        public short Status2 { get; set; }
        public short Status3 { get; set; }
        public short Status4 { get; set; }
        public short Status5 { get; set; }
        public short Status6 { get; set; }
        public short Status7 { get; set; }
        public short Status8 { get; set; }
        public short Status9 { get; set; }
        public short Status10 { get; set; }
        public short Status11 { get; set; }
        public short Status12 { get; set; }
        public short Status13 { get; set; }
        public short Status14 { get; set; }
        public short Status15 { get; set; }
        public short Status16 { get; set; }
        public short Status17 { get; set; }
        public short Status18 { get; set; }
        public short Status19 { get; set; }
        public short Status20 { get; set; }
        public short Status21 { get; set; }
        public short Status22 { get; set; }
        public short Status23 { get; set; }
        public short Status24 { get; set; }

        public bool Time_Modify1 { get; set; }
        public bool Time_Modify2 { get; set; }
        public bool Time_Modify3 { get; set; }
        public bool Time_Modify4 { get; set; }
        public bool Time_Modify5 { get; set; }
        public bool Time_Modify6 { get; set; }
        public bool Time_Modify7 { get; set; }
        public bool Time_Modify8 { get; set; }
        public bool Time_Modify9 { get; set; }
        public bool Time_Modify10 { get; set; }
        public bool Time_Modify11 { get; set; }
        public bool Time_Modify12 { get; set; }
        public bool Time_Modify13 { get; set; }
        public bool Time_Modify14 { get; set; }
        public bool Time_Modify15 { get; set; }
        public bool Time_Modify16 { get; set; }
        public bool Time_Modify17 { get; set; }
        public bool Time_Modify18 { get; set; }
        public bool Time_Modify19 { get; set; }
        public bool Time_Modify20 { get; set; }
        public bool Time_Modify21 { get; set; }
        public bool Time_Modify22 { get; set; }
        public bool Time_Modify23 { get; set; }
        public bool Time_Modify24 { get; set; }

        public int Holiday_w { get; set; }
        public int Shabkari { get; set; }
        public int Total_W { get; set; }
        public int TimeHozor { get; set; }
        public int Mo_S_Sha { get; set; }
        public int Mo_S_Jan { get; set; }
        public int Mo_S_Tahs { get; set; }
        public int Mo_S_Bh { get; set; }
        public int Ma_Saat { get; set; }
        public int Ma_Saat2 { get; set; }
        public int Ma_Saat3 { get; set; }
        public int Ma_Saat4 { get; set; }
        public int Ezafe1 { get; set; }
        public int Ezafe2 { get; set; }
        public int Prev_Ez { get; set; }
        public int Prev_Ez2 { get; set; }
        public int After_Ez { get; set; }
        public int After_Ez2 { get; set; }
        public int Takhir_S { get; set; }
        public int Abs_S { get; set; }
        public int C_Delay_Tim { get; set; }
        public int C_Hurry_Tim { get; set; }
        public string PrintText { get; set; }

        /// <summary>
        /// Employee and Shift are tagged IgnoreMapping and stay null until a caller attaches them.
        /// </summary>
        [IgnoreMapping]
        public EmployeeModel Employee { get; set; }

        [IgnoreMapping]
        public ShiftModel Shift { get; set; }
    }

    /// <summary>
    /// Date, Time and Duration each have a text twin whose validation attribute points back at the
    /// integer through nameof.
    /// </summary>
    [Serializable]
    public class DataFileModel
    {
        public long Id { get; set; }
        public int RequestId { get; set; }
        public int Emp_No { get; set; }

        /// <summary>
        /// جایگزینی تاریخ امضا - پسوند توضیحات فقط جهت ویرایش تاریخ امضا در گزارش
        /// </summary>
        [ColumnName("Date")] // Date
        [PersianDateValidation(SourcePropertyName = nameof(Date))]
        public string DateFormatted { get; set; }
        /// <summary>
        /// Date is the integer that DateFormatted's PersianDateValidation points at; the two are
        /// separate properties and nothing here copies one into the other.
        /// </summary>
        public int Date { get; set; }

        /// <summary>
        /// جایگزینی زمان امضا - پسوند توضیحات فقط جهت ویرایش زمان امضا در گزارش
        /// </summary>
        [ColumnName("Time")] // Time
        [TimeValidation(SourcePropertyName = nameof(Time))]
        public string TimeFormatted { get; set; }
        public int Time { get; set; }

        private short _status;
        public short Status
        {
            get => _status;
            set
            {
                // When the new value is greater than the constant returned by
                // EmbeddedDataReader.GetConstant(11808), StatusName is read from the resource key
                // built from the value, so a qualifying 7 looks up "CardNumberEnum_7"; at or below
                // that constant StatusName is left as it was, so a name set by an earlier
                // qualifying value stays.
                if (value > EmbeddedDataReader.GetConstant(11808)) StatusName = ResourcesHelper.GetMessageFromResource($"CardNumberEnum_{value}");
                // The value is stored only after the lookup, so if the constant read or the
                // resource call throws, _status keeps its old value.
                _status = value;
            }

        }
        /// <summary>
        /// StatusName has its own public setter: assigning it after Status replaces the resource
        /// text, and a later qualifying Status assignment replaces it again.
        /// </summary>
        public string StatusName { get; set; }
        public bool Modify { get; set; }
        public byte Direction { get; set; }
        public int ApplicationId { get; set; }
        /// <summary>
        /// DeviceNumber is nullable, so a record need not name a device; apart from that it has the
        /// same type as DeviceModel.DeviceNumber.
        /// </summary>
        public int? DeviceNumber { get; set; }

        /// <summary>
        /// جایگزینی دوره - پسوند توضیحات فقط جهت ویرایش دوره در گزارش
        /// </summary>
        [ColumnName("Period")] // Period
        [TimeValidation(SourcePropertyName = nameof(Duration))]
        public string DurationTimeFormatted { get; set; }
        /// <summary>
        /// Duration is the integer behind DurationTimeFormatted, which carries the column name
        /// "Period".
        /// </summary>
        public int Duration { get; set; }

        public bool PrevDay { get; set; }

        public DeviceModel Device { get; set; }
    }

    /// <summary>
    /// Connection settings sit side by side for a network link (DeviceIp, TcpPort) and a serial
    /// link (BaudRate, ComPort); this model does not choose between them.
    /// </summary>
    [Serializable]
    public class DeviceModel
    {
        [ColumnName("Code")
        , ClientInteger]
        public int DeviceNumber { get; set; }

        [ColumnName("Title")]
        [RequiredValidation("")]
        [ClientStringLength(1, 50)]
        public string Title { get; set; }

        [ColumnName("Gate")]
        [ClientInteger]
        public int GateId { get; set; }

        [ClientInteger]
        [ColumnName("Model")] // Model
        public int ProductNumber { get; set; }

        [ColumnName("Password1")] // Password1
        public string DevicePassword { get; set; }

        [ColumnName("ConnectionType")]
        [ClientInteger]
        public short ConnectionType { get; set; }

        [ColumnName("IP")]
        [IPv4Address]
        public string DeviceIp { get; set; }

        /// <summary>
        /// TcpPort is limited to 1 to 65535, the range of valid TCP ports, and is nullable, so a
        /// device without a network port can leave it null.
        /// </summary>
        [ClientRange(1d, 65535d)]
        [ColumnName("Port")]
        [ClientInteger]
        public int? TcpPort { get; set; }

        [ColumnName("BaudRate")] // BaudRate
        public int BaudRate { get; set; }

        /// <summary>
        /// ComPort carries the same column name, "Port", as TcpPort, so both show under one label.
        /// </summary>
        [ColumnName("Port")]
        [ClientInteger]
        public short? ComPort { get; set; }

        public bool IsNewForm { get; set; }

        public int ProducerNumber { get; set; }

        /// <summary>
        /// IsAutoCollectActive is a short rather than a bool, so it can hold values other than 0
        /// and 1.
        /// </summary>
        public short IsAutoCollectActive { get; set; }

        /// <summary>
        /// حضور 0
        /// </summary>
        public short K0 { get; set; }
        public short K1 { get; set; }
        public short K2 { get; set; }
        public short K3 { get; set; }
        public short K4 { get; set; }
        public short K5 { get; set; }
        public short K6 { get; set; }
        public short K7 { get; set; }
        public short K8 { get; set; }
        public short K9 { get; set; }
        public short F1 { get; set; }
        public short F2 { get; set; }
        public short F3 { get; set; }
        public short F4 { get; set; }
        public short Planing { get; set; }
        /// <summary>
        /// Planning is a read-only alias of Planing; writes must go through Planing, and both
        /// always report the same value.
        /// </summary>
        public short Planning =>  Planing;
        public short Up { get; set; }
        public short Down { get; set; }
      


        /// <summary>
        /// Gate and Product are tagged IgnoreMapping and stay null until attached, while GateId and
        /// ProductNumber above hold the related numbers either way.
        /// </summary>
        [IgnoreMapping]
        public GateModel Gate { get; set; }
        [IgnoreMapping]
        public ProductModel Product { get; set; }
       
    }

    /// <summary>
    /// Arrays are reference types, so assigning one of these properties shares the array instead of
    /// copying it, and later changes to its bytes show through this model.
    /// </summary>
    [Serializable]
    public class EmployeeExtendedInfoModel
    {
        public int Emp_No { get; set; }
        public byte[] Img { get; set; }
        public byte[] FingerNdx1 { get; set; }
        public byte[] FingerNdx2 { get; set; }
        public byte[] FingerNdx3 { get; set; }
        public byte[] FingerNdx4 { get; set; }

        [IgnoreMapping]
        public EmployeeModel Employee { get; set; }
    }

    /// <summary>
    /// Default, MinValue and MaxValue each exist as text plus integer under one shared column name;
    /// the three text members use identical TimeSpanValidation settings and name their integer
    /// through nameof.
    /// </summary>
    [Serializable]
    public class MonthSpecTitleModel
    {
        public int SpecCode { get; set; }

        [RequiredValidation("")]
        [ColumnName("Title")]
        public string Title { get; set; }

        public bool IsTimer { get; set; }

        /// <summary>
        /// SysActive carries the column name "Active".
        /// </summary>
        [ColumnName("Active")]
        public bool SysActive { get; set; }

        // Default
        [ColumnName("Default")]
        [TimeSpanValidation(SourcePropertyName = nameof(DefaultValue), NegativeAbility = true, DigitNumber = 3)]
        public string DefaultValueTimeFormatted { get; set; }
        [ColumnName("Default")]
        [ClientInteger]
        public int DefaultValue { get; set; }

        // MinValue
        [TimeSpanValidation(SourcePropertyName = nameof(MinValue), NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("MinValue")]
        public string MinValueTimeFormatted { get; set; }
        /// <summary>
        /// The model puts no order among MinValue, DefaultValue and MaxValue, so any check that the
        /// minimum is not above the default or the maximum lies outside it.
        /// </summary>
        [ClientInteger]
        [ColumnName("MinValue")]
        public int MinValue { get; set; }

        // MaxValue
        [TimeSpanValidation(SourcePropertyName = nameof(MaxValue), NegativeAbility = true, DigitNumber = 3)]
        [ColumnName("MaxValue")]
        public string MaxValueTimeFormatted { get; set; }
        [ClientInteger]
        [ColumnName("MaxValue")]
        public int MaxValue { get; set; }

        /// <summary>
        /// CurrentEmpYearSpecModel is null until a caller sets it.
        /// </summary>
        public EmpYearSpecModel CurrentEmpYearSpecModel { get; set; }
    }

    [Serializable]
    public class PositionModel
    {
        /// <summary>
        /// Pos_No is an int, so it is never empty; a new instance holds 0.
        /// </summary>
        [RequiredValidation("")]
        [ColumnName("Code")]
        public int Pos_No { get; set; }

        [ColumnName("Title")]
        [ClientStringLength(1, 100)]
        [RequiredValidation("")]
        public string Title { get; set; }
    }

    /// <summary>
    /// This is the only model in this namespace block without the Serializable attribute.
    /// </summary>
    public class YearlyHospitalProductivityModel
    {
        private List<Tuple<int, string, string>> _selectedSubUnits;

        public int Id { get; set; }
        public int BranchCode { get; set; }
        public string Grade { get; set; }

        /// <summary>
        /// جایگزینی موظف - پسوند توضیحات فقط جهت ویرایش موظف در گزارش
        /// </summary>
        [TimeValidation(SourcePropertyName = nameof(GTime))]
        [RequiredValidation("")]
        [ColumnName("Movazaf")]
        public string GTimeFormatted { get; set; }
        /// <summary>
        /// GTime is the integer behind GTimeFormatted, which carries the column name "Movazaf"; the
        /// text is marked required, the integer is not.
        /// </summary>
        public int GTime { get; set; }

        /// <summary>
        /// جایگزینی موظف پیشفرض - پسوند توضیحات فقط جهت ویرایش موظف پیشفرض در گزارش
        /// </summary>
        [TimeValidation(SourcePropertyName = nameof(DefaultGTime))]
        public string DefaultGTimeFormatted { get; set; }
        /// <summary>
        /// DefaultGTime pairs with DefaultGTimeFormatted in the same way, but that text property
        /// has no column name and no required mark.
        /// </summary>
        public int DefaultGTime { get; set; }

        public int Year { get; set; }

        /// <summary>
        /// MonthNormalDays starts as null, and nothing here fixes its length or ties it to Year.
        /// </summary>
        public List<MonthNormalDayModel> MonthNormalDays { get; set; }
    }
    #endregion
}
