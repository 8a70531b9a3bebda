/*
 * Holds one employee record for the web layer, with each stored value exposed as a settable
 * property and no behaviour of its own. Attributes from the Support namespace label most
 * properties with a column name and attach client-side rules such as ranges, string lengths and
 * required checks. Many values appear twice. One is a text form carrying a time, time-span or
 * Persian-date validation attribute whose SourcePropertyName names a numeric sibling, and the
 * other is that raw integer. SettingMetadata adds a default and warning bounds to settings, and
 * related collections and models are marked IgnoreMapping to keep them apart from the
 * column-mapped values.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// No constructor or initializers are declared, so on a new instance every list and
    /// related-model property is null and every non-nullable number is 0 until something sets it.
    /// </summary>
    public class EmployeeModel
    {
        /// <summary>
        /// The upper bound 2147483647 equals int.MaxValue, so only the lower bound narrows the
        /// type. For example, 0 and -5 fall outside the range while every positive int passes.
        /// </summary>
        [RequiredValidation("")]
        [ColumnName("Emp_No")]
        [ClientRange(1d, 2147483647d)]
        [ClientInteger]
        public int Emp_No { get; set; }

        /// <summary>
        /// long.MaxValue is passed as a double, which rounds it up to 2^63 (9223372036854775808),
        /// one above the largest long. The upper bound therefore never rejects a value the property
        /// can hold. DataType.PhoneNumber is a DataAnnotations type hint and does not itself
        /// restrict the digits.
        /// </summary>
        [ClientRange(1d, long.MaxValue)]
        [ClientInteger]
        [ColumnName("Pers_No")]
        [DataType(DataType.PhoneNumber)]
        public long Pers_No { get; set; }

        /// <summary>
        /// 0 to 255 is the whole byte range, so the range adds nothing beyond the type itself; a
        /// value such as 256 cannot be stored in the property at all.
        /// </summary>
        [ClientInteger]
        [RequiredValidation("")]
        [ColumnName("Gender")]
        [ClientRange(0d, 255d)]
        public byte Gender { get; set; }

        [ClientStringLength(1, 35)]
        [ColumnName("Name")]
        [RequiredValidation("")]
        public string Name { get; set; }

        [ColumnName("Family")]
        [RequiredValidation("")]
        [ClientStringLength(1, 35)]
        public string Family { get; set; }

        /// <summary>
        /// Neither property carries a column name or any validation, unlike Name and Family above,
        /// so nothing in this model fills or checks them.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }

        /// <summary>
        /// Kept as a string even though ClientInteger asks for digits, so leading zeros survive.
        /// For example, "0012345678" stays ten characters, where an int would become 12345678.
        /// Minimum and maximum are both 10, so only exactly ten characters pass, and the resource
        /// id selects the fixed-length message. There is no RequiredValidation.
        /// </summary>
        [ColumnName("NationalId")]
        [ClientInteger]
        [ClientStringLength(10, 10, ErrorMessageResourceId = "StringLengthFixedValidationErrorMessage")]
        public string NationalId { get; set; }

        /// <summary>
        /// A string for the same leading-zero reason as NationalId, accepting 10 to 12 characters.
        /// </summary>
        [DataType(DataType.PhoneNumber)]
        [ClientInteger]
        [ClientStringLength(10, 12)]
        [ColumnName("MobileNumber")]
        public string MobileNumber { get; set; }

        /// <summary>
        /// System.ComponentModel.DataAnnotations also defines an EmailAddress attribute, and both
        /// namespaces are imported, so the Support version is named with its namespace to avoid an
        /// ambiguous reference. The minimum length of 0 and the missing RequiredValidation mean the
        /// length rule alone admits an empty value.
        /// </summary>
        [ColumnName("Email")]
        [DataType(DataType.EmailAddress)]
        [Support.EmailAddress("")]
        [ClientStringLength(0, 100)]
        public string Email { get; set; }

        [ClientStringLength(2, 200)]
        [ColumnName("Address")]
        public string Address { get; set; }

        [ClientStringLength(2, 50)]
        [ColumnName("Tel")]
        public string Tel { get; set; }

        /// <summary>
        /// The only required date. Its validation names Emp_Date as its source, so the text and the
        /// integer below describe one value.
        /// </summary>
        [ColumnName("Emp_Date")]
        [RequiredValidation("")]
        [PersianDateValidation(SourcePropertyName = "Emp_Date")]
        public string EmpDate { get; set; }
        /// <summary>
        /// Non-nullable, so an unset hire date reads 0 rather than null.
        /// </summary>
        public int Emp_Date { get; set; }

        /// <summary>
        /// No RequiredValidation here and End_Date is nullable, so an employee with no end date is
        /// represented by null rather than a placeholder number.
        /// </summary>
        [ColumnName("End_Date")]
        [PersianDateValidation(SourcePropertyName = "End_Date")]
        public string EndDate { get; set; }
        public int? End_Date { get; set; }

        /// <summary>
        /// Optional in the same way as the end date: no required check, and a nullable integer
        /// behind it.
        /// </summary>
        [ColumnName("Birth_Date")]
        [PersianDateValidation(SourcePropertyName = "Birth_Date")]
        public string BirthDate { get; set; }
        public int? Birth_Date { get; set; }

        /// <summary>
        /// Nullable and unvalidated, unlike Sec_No just below, which is a required non-nullable
        /// int.
        /// </summary>
        [ColumnName("Pos_No")]
        public int? Pos_No { get; set; }
        [ColumnName("Section")]
        [RequiredValidation("")]
        public int Sec_No { get; set; }
        /// <summary>
        /// The lower bound is 0 here, unlike Emp_No's 1, so a grade number of 0 passes the range.
        /// </summary>
        [ColumnName("Grade_No")]
        [RequiredValidation("")]
        [ClientInteger]
        [ClientRange(0d, 2147483647d)]
        public int Grade_No { get; set; }

        /// <summary>
        /// The property is an int, but 32767 is short.MaxValue. Values from 32768 up fit the
        /// property yet fall outside the range.
        /// </summary>
        [ClientInteger]
        [ColumnName("Emp_Type")]
        [ClientRange(0d, 32767d)]
        public int Emp_Type { get; set; }

        [ColumnName("IsCut")]
        public bool IsCut { get; set; }

        [ColumnName("Payroll")]
        public bool DalnoroPayroll { get; set; }

        /// <summary>
        /// Not required, and no attribute here ties it to IsCut, so a reason can be present or
        /// absent whatever IsCut holds; when given it must be 3 to 200 characters.
        /// </summary>
        [ClientStringLength(3, 200)]
        [ColumnName("Cut_Reason")]
        public string Cut_Reason { get; set; }


        [ColumnName("HasBreakfast")]
        public bool HasBreakfast { get; set; }

        [ColumnName("HasLunch")]
        public bool HasLunch { get; set; }

        [ColumnName("HasDinner")]
        public bool HasDinner { get; set; }

        [ColumnName("FloatingState")]
        public bool FloatingState { get; set; }


        /// <summary>
        /// This begins the text/number pairs for floating settings. The text form carries the
        /// validation and a default written as two digits, a colon and two digits, and
        /// SourcePropertyName points at the nullable integer below.
        /// </summary>
        [TimeValidation(SourcePropertyName = "DelayFloatingTime")]
        [ColumnName("DelayFloatingTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string DelayFloatingTimeFormatted { get; set; }

        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from an explicit zero.
        /// </summary>
        public int? DelayFloatingTime { get; set; }

        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        [ColumnName("HurryFloatingTime")]
        [TimeValidation(SourcePropertyName = "HurryFloatingTime")]
        public string HurryFloatingTimeFormatted { get; set; }
        public int? HurryFloatingTime { get; set; }

        [ColumnName("ExitFloatingTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "ExitFloatingTime")]
        public string ExitFloatingTimeFormatted { get; set; }
        /// <summary>
        /// Unlike its delay and hurry siblings, this integer is non-nullable, so when unset it
        /// reads 0 rather than null.
        /// </summary>
        public int ExitFloatingTime { get; set; }

        /// <summary>
        /// Uses TimeSpanValidation with DigitNumber 3, and the default "000:00" has three digits
        /// before the colon to match.
        /// </summary>
        [ColumnName("MaxFloatingTime")]
        [SettingMetadata(MaxValueWarning = 8800, DefaultValue = "000:00")]
        [TimeSpanValidation(SourcePropertyName = "MaxFloatingTime", DigitNumber = 3)]
        public string MaxFloatingTimeFormatted { get; set; }
        public int? MaxFloatingTime { get; set; }

        /// <summary>
        /// The range allows 0 to 99 while the warning value is 31, so 32 to 99 pass the range but
        /// sit above the warning value.
        /// </summary>
        [SettingMetadata(MaxValueWarning = 31, DefaultValue = "0")]
        [ClientRange(0d, 99d)]
        [ColumnName("MaxFloatingCount")]
        [ClientInteger]
        public short? MaxFloatingCount { get; set; }

        /// <summary>
        /// Nullable, so unset is distinct from false. SettingMetadata takes its default as a string
        /// on every property here, bools and shorts included, hence "false" rather than false.
        /// </summary>
        [SettingMetadata(DefaultValue = "false")]
        [ColumnName("FloatingToMor")]
        public bool? FloatingToMor { get; set; }

        [SettingMetadata(MaxValueWarning = 800, DefaultValue = "00:00")]
        [ColumnName("MJobran")]
        [TimeSpanValidation(SourcePropertyName = "MJobran", DigitNumber = 3)]
        public string MJobranTimeFormatted { get; set; }
        public int MJobran { get; set; }

        [SettingMetadata(MaxValueWarning = 800, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "RJobran")]
        [ColumnName("RJobran")]
        public string RJobranTimeFormatted { get; set; }
        public int RJobran { get; set; }

        /// <summary>
        /// 0 to 32767 covers every non-negative short, so the range only excludes negatives. The
        /// default is the string "1".
        /// </summary>
        [ClientRange(0d, 32767d)]
        [SettingMetadata(DefaultValue = "1")]
        [ColumnName("InformWay")]
        [ClientInteger]
        public short InformWay { get; set; }

        [ColumnName("InformGh")]
        [SettingMetadata(DefaultValue = "false")]
        public bool InformGh { get; set; }

        [ColumnName("InformMorMam")]
        public bool InformMorMam { get; set; }

        [ColumnName("InformIO")]
        public bool InformIO { get; set; }

        [ColumnName("Is_Janbaz")]
        public bool Is_Janbaz { get; set; }

        /// <summary>
        /// The column name JanbaziDailyOverWork differs from both the property name and its source
        /// Janbaz_Tim, so the three names for this value must be kept in step separately.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Janbaz_Tim")]
        [SettingMetadata(DefaultValue = "00:00")]
        [ColumnName("JanbaziDailyOverWork")]
        public string JanbazTimFormatted { get; set; }
        public int Janbaz_Tim { get; set; }

        /// <summary>
        /// Like InformWay, a short limited to its non-negative values with a default of "1".
        /// </summary>
        [SettingMetadata(DefaultValue = "1")]
        [ClientInteger]
        [ColumnName("Janbaz_E_T")]
        [ClientRange(0d, 32767d)]
        public short Janbaz_E_T { get; set; }

        /// <summary>
        /// Both group numbers are nullable shorts under different column names (CurrentGroup and
        /// OrginalGroup), so either can be unset independently of the other.
        /// </summary>
        [ColumnName("CurrentGroup")]
        public short? Grp_No { get; set; }

        [ColumnName("OrginalGroup")]
        public short? OrginalGrp_No { get; set; }

        [ColumnName("SabetKarkard")]
        [SettingMetadata(MaxValueWarning = 12000, DefaultValue = "000:00")]
        [TimeSpanValidation(SourcePropertyName = "Sabet_Ez", DigitNumber = 3)]
        public string SabetKarkardTimeFormatted { get; set; }

        [SettingMetadata(MaxValueWarning = 12000, DefaultValue = "000:00")]
        [ColumnName("Sabet_Ez")]
        [TimeSpanValidation(SourcePropertyName = "Sabet_Ez", DigitNumber = 3)]
        public string SabetEzTimeFormatted { get; set; }
        public int Sabet_Ez { get; set; }

        /// <summary>
        /// Numeric names no source property, so nothing in these attributes links this text to the
        /// double Peldavia_Prsnt below, and each has its own column name.
        /// </summary>
        [Numeric]
        [ColumnName("PeldaviaPrsnt")]
        public string PeldaviaPrsnt { get; set; }
        [ColumnName("Peldavia_Prsnt")]
        public double Peldavia_Prsnt { get; set; }

        [ColumnName("Fix_Kar")]
        [ClientInteger]
        [ClientRange(0d, 32767d)]
        public short Fix_Kar { get; set; }

        /// <summary>
        /// Is_Uniq is a short, not a bool, stored under the column WorkType with a default of "1".
        /// </summary>
        [ColumnName("WorkType")]
        [SettingMetadata(DefaultValue = "1")]
        public short Is_Uniq { get; set; }

        /// <summary>
        /// SettingMetadata here gives a warning value but no DefaultValue, unlike most other
        /// settings in this model.
        /// </summary>
        [SettingMetadata(MaxValueWarning = 22000)]
        [TimeSpanValidation(SourcePropertyName = "Karkerd3", DigitNumber = 3)]
        [ColumnName("Movazaf")]
        public string Karkerd3Formatted { get; set; }

        public int? Karkerd3 { get; set; }

        /// <summary>
        /// Five parallel nullable ints share the same bounds: 0 up to int.MaxValue, so only
        /// negatives fall outside.
        /// </summary>
        [ClientRange(0d, 2147483647d)]
        [ClientInteger]
        public int? Grp1_No { get; set; }
        [ClientRange(0d, 2147483647d)]
        [ClientInteger]
        public int? Grp2_No { get; set; }
        [ClientRange(0d, 2147483647d)]
        [ClientInteger]
        public int? Grp3_No { get; set; }
        [ClientRange(0d, 2147483647d)]
        [ClientInteger]
        public int? Grp4_No { get; set; }
        [ClientRange(0d, 2147483647d)]
        [ClientInteger]
        public int? Grp5_No { get; set; }

        /// <summary>
        /// P10 and P11 carry only DataMember, with no column name or validation.
        /// </summary>
        [DataMember]
        public string P10 { get; set; }

        [DataMember]
        public string P11 { get; set; }

        [ClientInteger]
        [ClientRange(0d, 32767d)]
        [ColumnName("Ez_Type")]
        public short Ez_Type { get; set; }

        /// <summary>
        /// The column name BeforeShift is also used by MinPrevOverFormatted further down, and
        /// AfterShift, BetweenShift and Holiday repeat the same way. The label alone therefore does
        /// not identify one property.
        /// </summary>
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        [ColumnName("BeforeShift")]
        [TimeValidation(SourcePropertyName = "Prev_BNOver")]
        public string PrevBnOverFormatted { get; set; }

        public int Prev_BNOver { get; set; }

        [ColumnName("AfterShift")]
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "After_BNOver")]
        public string AfterBnOverFormatted { get; set; }

        public int After_BNOver { get; set; }

        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "Bain_BNOver")]
        [ColumnName("BetweenShift")]
        public string BainBnOverFormatted { get; set; }

        public int Bain_BNOver { get; set; }

        [TimeValidation(SourcePropertyName = "Holiday_BNOver")]
        [ColumnName("Holiday")]
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        public string HolidayBnOverFormatted { get; set; }

        public int Holiday_BNOver { get; set; }

        /// <summary>
        /// This is one of six settings with both a lower and an upper warning value; the default
        /// "07:20" is written in the same two-digit form as the others.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Holiday_KasrBh")]
        [ColumnName("Holiday_KasrBh")]
        [SettingMetadata(DefaultValue = "07:20", MaxValueWarning = 1200, MinValueWarning = 400)]
        public string HolidayKasrBhTimeFormatted { get; set; }

        public int Holiday_KasrBh { get; set; }

        [ColumnName("PGroupAssignType")]
        public short? PGroupAssignType { get; set; }

        /// <summary>
        /// The range is inclusive at both ends, so 0 and 600 both pass. The value is nullable, so
        /// it can be absent.
        /// </summary>
        [ColumnName("YearsOfService")]
        [ClientInteger]
        [ClientRange(0d, 600d)]
        public int? MonthOfKhedmat { get; set; }

        /// <summary>
        /// Inclusive bounds: both 0 and 100 are accepted, and 101 is not.
        /// </summary>
        [ColumnName("ThePercentageOfHardWorking")]
        [ClientRange(0d, 100d)]
        [ClientInteger]
        public int? HardWorkPercent { get; set; }

        [ColumnName("UnusualNobatKariTime")]
        [ClientRange(0d, 60d)]
        [ClientInteger]
        public int? UnusualTurnShiftTime { get; set; }

        [ColumnName("MilkTimeEz")]
        public bool MilkTimeEz { get; set; }

        [ClientRange(0d, 32767d)]
        [ColumnName("Kasr_EsthType")]
        [ClientInteger]
        [SettingMetadata(DefaultValue = "1")]
        public short Kasr_EsthType { get; set; }

        /// <summary>
        /// This and KasrEsthTimeFormatted both name Kasr_Esth as their source, so two text forms
        /// present the same integer. This one adds a column name and warning bounds; the other has
        /// only a default.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Kasr_Esth")]
        [SettingMetadata(DefaultValue = "08:00", MaxValueWarning = 1200, MinValueWarning = 500)]
        [ColumnName("KarkardInsteadOfMorMam")]
        public string KasrEsthTimeFormattedForHourly { get; set; }

        [TimeValidation(SourcePropertyName = "Kasr_Esth")]
        [SettingMetadata(DefaultValue = "08:00")]
        public string KasrEsthTimeFormatted { get; set; }

        public int Kasr_Esth { get; set; }

        [SettingMetadata(DefaultValue = "07:20", MaxValueWarning = 1200, MinValueWarning = 400)]
        [ColumnName("Holiday_KasrEsth")]
        [TimeValidation(SourcePropertyName = "Holiday_KasrEsth")]
        public string HolidayKasrEsthTimeFormatted { get; set; }

        public int Holiday_KasrEsth { get; set; }

        /// <summary>
        /// Nullable, with a range starting at 0, so 0 passes and only negatives fall outside.
        /// </summary>
        [ClientRange(0d, 2147483647d)]
        [ColumnName("HospitalProductivity")]
        [ClientInteger]
        public int? HospitalProductivityId { get; set; }

        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        [ColumnName("HurryTime")]
        [TimeValidation(SourcePropertyName = "HurryTime")]
        public string HurryTimeFormatted { get; set; }

        public int? HurryTime { get; set; }

        [ColumnName("DelayTime")]
        [TimeValidation(SourcePropertyName = "DelayTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string DelayTimeFormatted { get; set; }

        public int? DelayTime { get; set; }

        [ColumnName("ServiceNumber")]
        public int? ServiceNumber { get; set; }


        /// <summary>
        /// Shares BeforeShift with PrevBnOverFormatted, and the next three Min fields share
        /// AfterShift, BetweenShift and Holiday in the same way.
        /// </summary>
        [TimeValidation(SourcePropertyName = "MinPrevOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        [ColumnName("BeforeShift")]
        public string MinPrevOverFormatted { get; set; }

        public int? MinPrevOver { get; set; }

        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "MinBainOver")]
        [ColumnName("BetweenShift")]
        public string MinBainOverFormatted { get; set; }

        public int? MinBainOver { get; set; }

        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "MinAfterOver")]
        [ColumnName("AfterShift")]
        public string MinAfterOverFormatted { get; set; }

        public int? MinAfterOver { get; set; }

        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = "MinHolidOver")]
        [ColumnName("Holiday")]
        public string MinHolidOverFormatted { get; set; }

        public int? MinHolidOver { get; set; }

        /// <summary>
        /// Defaults to "24:00" where the Min fields above default to "00:00". MaxDayOverFormatted
        /// below uses the same default.
        /// </summary>
        [TimeValidation(SourcePropertyName = "MaxHolidOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "24:00")]
        [ColumnName("MaxHolidOver")]
        public string MaxHolidOverTimeFormatted { get; set; }

        public int? MaxHolidOver { get; set; }

        [ColumnName("MaxDayOver")]
        [TimeValidation(SourcePropertyName = "MaxDayOver")]
        [SettingMetadata(MaxValueWarning = 2400, DefaultValue = "24:00")]
        public string MaxDayOverFormatted { get; set; }

        public int? MaxDayOver { get; set; }

        /// <summary>
        /// Nullable, yet given a default of "1"; the range excludes negative shorts.
        /// </summary>
        [ClientRange(0d, 32767d)]
        [ClientInteger]
        [SettingMetadata(DefaultValue = "1")]
        [ColumnName("FloatingType")]
        public short? FloatingType { get; set; }

        /// <summary>
        /// DigitNumber 3 matches the three hour digits of the default "182:00". Both a minimum and
        /// a maximum warning value are set.
        /// </summary>
        [SettingMetadata(DefaultValue = "182:00", MaxValueWarning = 22700, MinValueWarning = 10800)]
        [TimeSpanValidation(SourcePropertyName = "Mazad_Time", DigitNumber = 3)]
        [ColumnName("MazadMonthlyTime")]
        public string MazadMonthlyTimeFormatted { get; set; }

        public int Mazad_Time { get; set; }

        [TimeValidation(SourcePropertyName = "Mazad_TimeR")]
        [SettingMetadata(DefaultValue = "07:20", MaxValueWarning = 800, MinValueWarning = 300)]
        [ColumnName("Mazad_TimeR")]
        public string MazadTimeRFormatted { get; set; }

        public int Mazad_TimeR { get; set; }

        [TimeValidation(SourcePropertyName = "Mazad_TimeRz")]
        [ColumnName("Mazad_TimeRz")]
        [SettingMetadata(DefaultValue = "07:20", MaxValueWarning = 800, MinValueWarning = 300)]
        public string MazadTimeRzFormatted { get; set; }

        public int Mazad_TimeRz { get; set; }

        /// <summary>
        /// This pair are the only time fields marked NegativeAbility and the only ones using
        /// DigitNumber 4. Their backing ints are signed, so negative values can be held.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Esteh_Save_Main", NegativeAbility = true, DigitNumber = 4)]
        [ColumnName("Esteh_Save_Main")]
        public string EstehSaveMainTimeFormatted { get; set; }

        public int Esteh_Save_Main { get; set; }

        /// <summary>
        /// The only field that sets RemoveLeftZeroes, in addition to the negative and four-digit
        /// settings shared with Esteh_Save_Main.
        /// </summary>
        [ColumnName("Esteh_Save")]
        [TimeSpanValidation(SourcePropertyName = "Esteh_Save", RemoveLeftZeroes = true, NegativeAbility = true, DigitNumber = 4)]
        public string EstehSaveTimeFormatted { get; set; }

        public int Esteh_Save { get; set; }

        /// <summary>
        /// The only time-span field with DigitNumber 2; it has no SettingMetadata and no default.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Min_Shab", DigitNumber = 2)]
        [ColumnName("Min_Shab")]
        public string MinShabTimeFormatted { get; set; }
        public int Min_Shab { get; set; }

        /// <summary>
        /// Validated as a time but with no SettingMetadata or default, and nullable behind it. The
        /// start and end dates below follow the same nullable pattern with Persian-date validation.
        /// </summary>
        [ColumnName("MilkFeedingTime")]
        [TimeValidation(SourcePropertyName = "MilkFeedingTime")]
        public string MilkFeedingTimeFormatted { get; set; }

        public int? MilkFeedingTime { get; set; }

        [ColumnName("MilkFeedingStartDate")]
        [PersianDateValidation(SourcePropertyName = "MilkFeedingStartDate")]
        public string MilkFeedingStartDateFormatted { get; set; }

        public int? MilkFeedingStartDate { get; set; }

        [ColumnName("MilkFeedingEndDate")]
        [PersianDateValidation(SourcePropertyName = "MilkFeedingEndDate")]
        public string MilkFeedingEndDateFormatted { get; set; }

        public int? MilkFeedingEndDate { get; set; }

        /// <summary>
        /// Carries no column name or validation attribute.
        /// </summary>
        public bool HasImage { get; set; }

        /// <summary>
        /// From here on, related collections and models are marked IgnoreMapping, which sets them
        /// apart from the column-named values above. Each is null until assigned.
        /// </summary>
        [IgnoreMapping]
        public List<DailyWorkModel> DailyWorks { get; set; }

        [IgnoreMapping]
        public List<DataFileModel> DataFiles { get; set; }

        [IgnoreMapping]
        public List<EmpGrpsModel> EmpGrps { get; set; }

        [IgnoreMapping]
        public List<EmpShifModel> Emp_Shif { get; set; }

        [IgnoreMapping]
        public GradeModel Grade { get; set; }

        [IgnoreMapping]
        public PositionModel Position { get; set; }
        
        [IgnoreMapping]
        public SectionModel Section { get; set; }

        [IgnoreMapping]
        public SpecialGroupValueModel SpecialGroupValue1 { get; set; }

        [IgnoreMapping]
        public SpecialGroupValueModel SpecialGroupValue2 { get; set; }

        [IgnoreMapping]
        public SpecialGroupValueModel SpecialGroupValue3 { get; set; }

        [IgnoreMapping]
        public SpecialGroupValueModel SpecialGroupValue4 { get; set; }

        [IgnoreMapping]
        public SpecialGroupValueModel SpecialGroupValue5 { get; set; }

        public List<EmpYearSpecModel> EmpYearSpecs { get; set; }

        [IgnoreMapping]
        public List<HandworkModel> Handworks { get; set; }
        
        [IgnoreMapping]
        public List<KarkardModel> Karkerds { get; set; }

        [IgnoreMapping]
        public List<MorMamModel> Mor_Mam { get; set; }

        [IgnoreMapping]
        public List<OverModel> Overs { get; set; }
        
        [IgnoreMapping]
        public List<PartTimeModel> PartTimes { get; set; }
        
        [IgnoreMapping]
        public EmployeeExtendedInfoModel EmployeeExtendedInfo { get; set; }
        
        [IgnoreMapping]
        public ServiceModel Service { get; set; }
        
        [IgnoreMapping]
        public EmpTypeModel EmpType { get; set; }
        
        [IgnoreMapping]
        public GroupModel Group { get; set; }

        [IgnoreMapping]
        public HospitalProductivityModel HospitalProductivity { get; set; }

    }
}
