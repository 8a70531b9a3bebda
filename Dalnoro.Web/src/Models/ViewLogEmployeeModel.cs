/*
 * Flattens one change-log record and a full employee record into a single serializable view. The
 * change-log record holds the user, application and time of the change. Most numeric settings
 * appear twice: an int or nullable int that stores the value, and a string partner. That partner's
 * TimeValidation, TimeSpanValidation or PersianDateValidation attribute names the int through
 * SourcePropertyName. SettingMetadata adds default text and warning bounds to many of the string
 * partners. The class has no logic, so whoever builds the model must fill each pair consistently.
 */
using Support;
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class ViewLogEmployeeModel
    {
        #region Properties

        #region Log Information
        /// <summary>
        /// Id through ChangeDate describe the change entry itself; the fields from Emp_No onward
        /// describe the employee.
        /// </summary>
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// ChangeDate is a DateTime, unlike the employee dates below, which are ints with string
        /// partners.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        #endregion

        #region Employee Information
        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// NameFamily and FamilyName sit beside Name and Family as separate strings; nothing in
        /// this class builds them from the two parts, so each must be set directly.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public string NationalId { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Emp_Date cannot be null, while End_Date and Birth_Date can, so a missing end or birth
        /// date is representable but a missing start date is not.
        /// </summary>
        [PersianDateValidation(SourcePropertyName = "Emp_Date")]
        public string EmpDate { get; set; }
        public int Emp_Date { get; set; }
        [PersianDateValidation(SourcePropertyName = "End_Date")]
        public string EndDate { get; set; }
        public int? End_Date { get; set; }
        [PersianDateValidation(SourcePropertyName = "Birth_Date")]
        public string BirthDate { get; set; }
        public int? Birth_Date { get; set; }
        public int? Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }

        public int Emp_Type { get; set; }

        public bool IsCut { get; set; }

        public string Cut_Reason { get; set; }

        public bool HasBreakfast { get; set; }

        public bool HasLunch { get; set; }

        public bool HasDinner { get; set; }

        /// <summary>
        /// Delay, hurry and exit floating times use TimeValidation, whereas MaxFloatingTime below
        /// uses TimeSpanValidation with DigitNumber 3 and a default of 000:00, three digits before
        /// the colon instead of two.
        /// </summary>
        [TimeValidation(SourcePropertyName = "DelayFloatingTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string DelayFloatingTimeFormatted { get; set; }
        public int DelayFloatingTime { get; set; }

        [TimeValidation(SourcePropertyName = "HurryFloatingTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string HurryFloatingTimeFormatted { get; set; }
        public int HurryFloatingTime { get; set; }

        [TimeValidation(SourcePropertyName = "ExitFloatingTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string ExitFloatingTimeFormatted { get; set; }

        public int ExitFloatingTime { get; set; }
        [TimeSpanValidation(SourcePropertyName = "MaxFloatingTime", DigitNumber = 3)]
        [SettingMetadata(MaxValueWarning = 8800, DefaultValue = "000:00")]
        public string MaxFloatingTimeFormatted { get; set; }

        public int MaxFloatingTime { get; set; }

        
        /// <summary>
        /// ClientRange accepts 0 to 99 while SettingMetadata warns above 31, so a value such as 40
        /// passes validation but lies past the warning bound.
        /// </summary>
        [ClientRange(0, 99)]
        [ClientInteger]
        [SettingMetadata(MaxValueWarning = 31, DefaultValue = "0")]
        public short MaxFloatingCount { get; set; }

        public bool FloatingToMor { get; set; }

        public short InformWay { get; set; }

        public bool InformGh { get; set; }

        public bool InformMorMam { get; set; }

        public bool InformIO { get; set; }

        public short? Is_Karmand { get; set; }

        public bool Sys_Active { get; set; }

        /// <summary>
        /// Both Esteh_Save pairs set NegativeAbility and DigitNumber 4, the widest digit count in
        /// this class; only EstehSaveTimeFormatted also sets RemoveLeftZeroes.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Esteh_Save_Main", DigitNumber = 4, NegativeAbility = true)]
        public string EstehSaveMainTimeFormatted { get; set; }
        public int Esteh_Save_Main { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Esteh_Save", DigitNumber = 4, RemoveLeftZeroes = true, NegativeAbility = true)]
        public string EstehSaveTimeFormatted { get; set; }

        public int Esteh_Save { get; set; }

        [TimeValidation(SourcePropertyName = "Min_Shab")]
        public string MinShabTimeFormatted { get; set; }

        public int Min_Shab { get; set; }

        public bool Is_Janbaz { get; set; }

        /// <summary>
        /// Janbaz_Tim uses DigitNumber 2 with a default of 00:00, two digits before the colon,
        /// unlike the DigitNumber 3 fields whose defaults read 000:00.
        /// </summary>
        [SettingMetadata(DefaultValue = "00:00")]
        [TimeSpanValidation(SourcePropertyName = "Janbaz_Tim", DigitNumber = 2)]
        public string JanbazTimFormatted { get; set; }

        public int Janbaz_Tim { get; set; }

        public short Janbaz_E_T { get; set; }

        public short? Grp_No { get; set; }

        /// <summary>
        /// SabetKarkardTimeFormatted and SabetEzTimeFormatted carry identical attributes and both
        /// name Sabet_Ez as their source, so the two strings map to one int; there is no separate
        /// int for the first.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Sabet_Ez", DigitNumber = 3)]
        [SettingMetadata(MaxValueWarning = 12000, DefaultValue = "000:00")]
        public string SabetKarkardTimeFormatted { get; set; }

        [TimeSpanValidation(SourcePropertyName = "Sabet_Ez", DigitNumber = 3)]
        [SettingMetadata(MaxValueWarning = 12000, DefaultValue = "000:00")]
        public string SabetEzTimeFormatted { get; set; }
        public int Sabet_Ez { get; set; }

        /// <summary>
        /// PeldaviaPrsnt is a string checked by Numeric and Peldavia_Prsnt holds a double; unlike
        /// the time pairs, no attribute here links the two.
        /// </summary>
        [Numeric]
        public string PeldaviaPrsnt { get; set; }
        public double Peldavia_Prsnt { get; set; }

        public short Fix_Kar { get; set; }

        public short Is_Uniq { get; set; }

        /// <summary>
        /// Karkerd3Formatted's SettingMetadata gives only MaxValueWarning with no DefaultValue, and
        /// its source Karkerd3 is nullable.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Karkerd3", DigitNumber = 3)]
        [SettingMetadata(MaxValueWarning = 22000)]
        public string Karkerd3Formatted { get; set; }

        public int? Karkerd3 { get; set; }

        /// <summary>
        /// Grp1_No to Grp5_No are nullable ints kept apart from Grp_No above, which is a nullable
        /// short.
        /// </summary>
        public int? Grp1_No { get; set; }
        public int? Grp2_No { get; set; }
        public int? Grp3_No { get; set; }
        public int? Grp4_No { get; set; }
        public int? Grp5_No { get; set; }

        public string P10 { get; set; }
        public string P11 { get; set; }

        public short Ez_Type { get; set; }

        /// <summary>
        /// Mazad_Time is the only TimeSpanValidation field here with both MinValueWarning (10800)
        /// and MaxValueWarning (22700), and its default 182:00 has three digits before the colon to
        /// match DigitNumber 3.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Mazad_Time", DigitNumber = 3)]
        [SettingMetadata(MaxValueWarning = 22700, MinValueWarning = 10800, DefaultValue = "182:00")]
        public string MazadMonthlyTimeFormatted { get; set; }
        public int Mazad_Time { get; set; }

        /// <summary>
        /// Mazad_TimeR and Mazad_TimeRz share identical validation, warning bounds and the 07:20
        /// default but feed different ints.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Mazad_TimeR")]
        [SettingMetadata(MaxValueWarning = 800, MinValueWarning = 300, DefaultValue = "07:20")]
        public string MazadTimeRFormatted { get; set; }

        public int Mazad_TimeR { get; set; }

        [TimeValidation(SourcePropertyName = "Mazad_TimeRz")]
        [SettingMetadata(MaxValueWarning = 800, MinValueWarning = 300, DefaultValue = "07:20")]
        public string MazadTimeRzFormatted { get; set; }

        public int Mazad_TimeRz { get; set; }



        [TimeValidation(SourcePropertyName = "Prev_BNOver")]
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        public string PrevBnOverFormatted { get; set; }

        public int Prev_BNOver { get; set; }

        [TimeValidation(SourcePropertyName = "After_BNOver")]
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        public string AfterBnOverFormatted { get; set; }

        public int After_BNOver { get; set; }

        [TimeValidation(SourcePropertyName = "Bain_BNOver")]
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        public string BainBnOverFormatted { get; set; }

        public int Bain_BNOver { get; set; }

        [TimeValidation(SourcePropertyName = "Holiday_BNOver")]
        [SettingMetadata(MaxValueWarning = 80000, DefaultValue = "00:00")]
        public string HolidayBnOverFormatted { get; set; }

        public int Holiday_BNOver { get; set; }



        /// <summary>
        /// Holiday_KasrEsth and Holiday_KasrBh share warning bounds 400 to 1200 and a default of
        /// 07:20, while Kasr_Esth below uses 500 to 1200 and a default of 08:00.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Holiday_KasrEsth")]
        [SettingMetadata(MaxValueWarning = 1200, MinValueWarning = 400, DefaultValue = "07:20")]
        public string HolidayKasrEsthTimeFormatted { get; set; }

        public int Holiday_KasrEsth { get; set; }

        public short Kasr_EsthType { get; set; }

        /// <summary>
        /// Kasr_Esth has two string partners, one with warning bounds and one with only a default;
        /// Kasr_EsthType sits beside them, but nothing in this class chooses between the two
        /// partners.
        /// </summary>
        [TimeValidation(SourcePropertyName = "Kasr_Esth")]
        [SettingMetadata(MaxValueWarning = 1200, MinValueWarning = 500, DefaultValue = "08:00")]
        public string KasrEsthTimeFormattedForHourly { get; set; }

        [TimeValidation(SourcePropertyName = "Kasr_Esth")]
        [SettingMetadata(DefaultValue = "08:00")]
        public string KasrEsthTimeFormatted { get; set; }

        public int Kasr_Esth { get; set; }

        public byte Gender { get; set; }
        [TimeValidation(SourcePropertyName = "HurryTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string HurryTimeFormatted { get; set; }

        public int HurryTime { get; set; }
        [TimeValidation(SourcePropertyName = "DelayTime")]
        [SettingMetadata(MaxValueWarning = 400, DefaultValue = "00:00")]
        public string DelayTimeFormatted { get; set; }

        public int DelayTime { get; set; }

        public int? ServiceNumber { get; set; }



        [TimeValidation(SourcePropertyName = "MinPrevOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        public string MinPrevOverFormatted { get; set; }

        public int MinPrevOver { get; set; }

        [TimeValidation(SourcePropertyName = "MinBainOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        public string MinBainOverFormatted { get; set; }

        public int MinBainOver { get; set; }

        [TimeValidation(SourcePropertyName = "MinAfterOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        public string MinAfterOverFormatted { get; set; }

        public int MinAfterOver { get; set; }

        [TimeValidation(SourcePropertyName = "MinHolidOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "00:00")]
        public string MinHolidOverFormatted { get; set; }

        public int MinHolidOver { get; set; }





        public short FloatingType { get; set; }


        [TimeValidation(SourcePropertyName = "MaxDayOver")]
        [SettingMetadata(MaxValueWarning = 2400, DefaultValue = "24:00")]
        public string MaxDayOverFormatted { get; set; }

        public int MaxDayOver { get; set; }

        [TimeValidation(SourcePropertyName = "MaxHolidOver")]
        [SettingMetadata(MaxValueWarning = 100, DefaultValue = "24:00")]
        public string MaxHolidOverTimeFormatted { get; set; }

        public int MaxHolidOver { get; set; }

        [TimeValidation(SourcePropertyName = "Holiday_KasrBh")]
        [SettingMetadata(MaxValueWarning = 1200, MinValueWarning = 400, DefaultValue = "07:20")]
        public string HolidayKasrBhTimeFormatted { get; set; }

        public int Holiday_KasrBh { get; set; }

        public int? HospitalProductivityId { get; set; }

        /// <summary>
        /// MJobran is checked by TimeSpanValidation with DigitNumber 3 and RJobran by
        /// TimeValidation, though both share MaxValueWarning 800 and a default of 00:00.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "MJobran", DigitNumber = 3)]
        [SettingMetadata(MaxValueWarning = 800, DefaultValue = "00:00")]
        public string MJobranTimeFormatted { get; set; }

        public int MJobran { get; set; }

        [TimeValidation(SourcePropertyName = "RJobran")]
        [SettingMetadata(MaxValueWarning = 800, DefaultValue = "00:00")]
        public string RJobranTimeFormatted { get; set; }
        public int RJobran { get; set; }

        public int MonthOfKhedmat { get; set; }

        public int HardWorkPercent { get; set; }

        public bool? HasUnusualTurnShift { get; set; }

        public int MaxHardWorkMors { get; set; }

        /// <summary>
        /// The three milk-feeding pairs put ColumnName on the string side, and all three ints are
        /// nullable, so the time and either end of the date range may each be absent.
        /// </summary>
        [TimeValidation(SourcePropertyName = "MilkFeedingTime")]
        [ColumnName("MilkFeedingTime")]
        public string MilkFeedingTimeFormatted { get; set; }

        public int? MilkFeedingTime { get; set; }

        [PersianDateValidation(SourcePropertyName = "MilkFeedingStartDate")]
        [ColumnName("MilkFeedingStartDate")]
        public string MilkFeedingStartDateFormatted { get; set; }
        public int? MilkFeedingStartDate { get; set; }

        [ColumnName("MilkFeedingEndDate")]
        [PersianDateValidation(SourcePropertyName = "MilkFeedingEndDate")]
        public string MilkFeedingEndDateFormatted { get; set; }

        public int? MilkFeedingEndDate { get; set; }


        public bool FloatingState { get; set; }

        public bool DalnoroPayroll { get; set; }

        public bool MilkTimeEz { get; set; }
        #endregion

        #endregion
    }
}
