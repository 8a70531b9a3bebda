/*
 * Holds one shift record and its intervals for MVC forms and views. Most timing values in
 * ShiftModel come as a pair: a string property whose name ends in Formatted, and an int property.
 * The Formatted property's validation attribute names its int partner through SourcePropertyName.
 * ColumnName takes its label key from Properties.Resources, and SettingMetadata gives every
 * Formatted field a default in hh:mm shape. ShiftPartModel and ShiftRestPartModel describe
 * intervals that carry a short Shift_No and a Shift back-reference, while ShiftModel holds them in
 * its ShiftParts and ShiftRestParts lists.
 */
using Support;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Every scalar field below is left without IgnoreMapping, while the navigation and list
    /// properties at the end carry it. A new field follows the same split.
    /// </summary>
    [Serializable]
    public class ShiftModel
    {
        public ShiftModel()
        {
        }

        public bool IsNewForm { get; set; }

        /// <summary>
        /// ClientRange(1, short.MaxValue) admits 1 through 32767. A new instance holds the default
        /// 0, which lies outside that range, so a value has to be set before the range passes.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.Code))]
        [RequiredValidation("")]
        [ClientRange(1, short.MaxValue)]
        [ClientInteger]
        public short Shift_No { get; set; }
        public short NextShiftNo { get; set; }

        [ColumnName(nameof(Properties.Resources.Title))]
        [RequiredValidation("")]
        public string Title { get; set; }

        /// <summary>
        /// Unlike Title and Shift_No, this string has no RequiredValidation, so it may stay empty.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.Id))]
        public string Shift_Id { get; set; }

        /// <summary>
        /// RequiredValidation sits on a non-nullable short here, so the property always holds a
        /// number, 0 by default.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.Type))]
        [RequiredValidation("")]
        public short Shift_Type { get; set; }
        public int? HpShiftId { get; set; }

        /// <summary>
        /// Clock-style start and end fields use TimeValidation. The duration-style fields from
        /// ShiftTimeFormatted onward use TimeSpanValidation with DigitNumber = 2, so a new variant
        /// should follow the attribute of its neighbours.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.StartHour))]
        [TimeValidation(SourcePropertyName = nameof(Start_Time))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string StartTimeFormatted { get; set; }
        /// <summary>
        /// The attribute above names this property through nameof. If it is renamed without
        /// updating the attribute, the code no longer compiles, which keeps the pair linked.
        /// </summary>
        public int Start_Time { get; set; }

        /// <summary>
        /// Each timing quantity appears four times, with suffixes none, 5, Rz and 5Rz. The resource
        /// keys of this block name Thursday, Ramadan normal days and Ramadan Thursdays. A change to
        /// one variant usually has to be repeated in the other three.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.ShiftStartTimeInThursday))]
        [TimeValidation(SourcePropertyName = nameof(Start_Time5))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string StartTime5Formatted { get; set; }
        public int Start_Time5 { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftStartTimeInRamadanNormalDays))]
        [TimeValidation(SourcePropertyName = nameof(Start_TimeRz))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string StartTimeRzFormatted { get; set; }
        public int Start_TimeRz { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftStartTimeInRamadanThursdays))]
        [TimeValidation(SourcePropertyName = nameof(Start_Time5Rz))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string StartTime5RzFormatted { get; set; }
        public int Start_Time5Rz { get; set; }

        [ColumnName(nameof(Properties.Resources.EndHour))]
        [TimeValidation(SourcePropertyName = nameof(End_Time))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string EndTimeFormatted { get; set; }
        public int End_Time { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftEndTimeInThursdays))]
        [TimeValidation(SourcePropertyName = nameof(End_Time5))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string EndTime5Formatted { get; set; }
        public int End_Time5 { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftEndTimeInRamadanNormalDays))]
        [TimeValidation(SourcePropertyName = nameof(End_TimeRz))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string EndTimeRzFormatted { get; set; }
        public int End_TimeRz { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftEndTimeInRamadanThursdays))]
        [TimeValidation(SourcePropertyName = nameof(End_Time5Rz))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string EndTime5RzFormatted { get; set; }
        public int End_Time5Rz { get; set; }

        /// <summary>
        /// The four duration fields in this group carry no RequiredValidation, unlike the start and
        /// end times above.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.DissociationDuration))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_Time), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftTimeFormatted { get; set; }
        public int Shift_Time { get; set; }
        /// <summary>
        /// No Formatted property or attribute names this int, so no validation attribute in this
        /// class reads or fills it.
        /// </summary>
        public int ShiftTimeTotalMinutes { get; set; }

        [ColumnName(nameof(Properties.Resources.DissociationDurationInThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_Time5), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftTime5Formatted { get; set; }
        public int Shift_Time5 { get; set; }

        [ColumnName(nameof(Properties.Resources.DissociationDurationInRamadanNormalDays))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_TimeRz), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftTimeRzFormatted { get; set; }
        public int Shift_TimeRz { get; set; }

        [ColumnName(nameof(Properties.Resources.DissociationDurationInRamadanThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_Time5Rz), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftTime5RzFormatted { get; set; }
        public int Shift_Time5Rz { get; set; }

        /// <summary>
        /// Same four-variant layout as the durations above, again without RequiredValidation.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.ShiftLength))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_Length), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftLengthFormatted { get; set; }
        public int Shift_Length { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftLengthInThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_Length5), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftLength5Formatted { get; set; }
        public int Shift_Length5 { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftLengthRz))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_LengthRz), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftLengthRzFormatted { get; set; }
        public int Shift_LengthRz { get; set; }

        [ColumnName(nameof(Properties.Resources.ShiftLength5Rz))]
        [TimeSpanValidation(SourcePropertyName = nameof(Shift_Length5Rz), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "00:00")]
        public string ShiftLength5RzFormatted { get; set; }
        public int Shift_Length5Rz { get; set; }

        /// <summary>
        /// The defaults differ by variant. For Gh and Bh, the base and Rz fields default to 07:20
        /// and the 5 and 5Rz fields to 04:00. All four Bim fields use 07:20.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.KasrGhInADay))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Gh), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrGhFormatted { get; set; }
        public int Kasr_Gh { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrGhInThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Gh5), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "04:00")]
        public string KasrGh5Formatted { get; set; }
        public int Kasr_Gh5 { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrGhInRamadanNormalDays))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_GhRz), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrGhRzFormatted { get; set; }
        public int Kasr_GhRz { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrGhInRamadanThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Gh5Rz), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "04:00")]
        public string KasrGh5RzFormatted { get; set; }
        public int Kasr_Gh5Rz { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrBh))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Bh), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrBhFormatted { get; set; }
        public int Kasr_Bh { get; set; }

        /// <summary>
        /// The Thursday variants of Bh keep the shorter 04:00 default, matching Gh5.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.KasrBhInThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Bh5), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "04:00")]
        public string KasrBh5Formatted { get; set; }
        public int Kasr_Bh5 { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrBhRzInRamadanNormalDays))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_BhRz), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrBhRzFormatted { get; set; }
        public int Kasr_BhRz { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrBh5RzInRamadanThursdays))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Bh5Rz), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "04:00")]
        public string KasrBh5RzFormatted { get; set; }
        public int Kasr_Bh5Rz { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrBimInADay))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Bim), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrBimFormatted { get; set; }
        public int Kasr_Bim { get; set; }

        /// <summary>
        /// Unlike Gh5 and Bh5, the Thursday Bim variants default to 07:20 like the base field.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.KasrBim5InThursday))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Bim5), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrBim5Formatted { get; set; }
        public int Kasr_Bim5 { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrBimRzInRamadanNormalDays))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_BimRz), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrBimRzFormatted { get; set; }
        public int Kasr_BimRz { get; set; }

        [ColumnName(nameof(Properties.Resources.KasrBim5RzInRamadanThursdays))]
        [TimeSpanValidation(SourcePropertyName = nameof(Kasr_Bim5Rz), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "07:20")]
        public string KasrBim5RzFormatted { get; set; }
        public int Kasr_Bim5Rz { get; set; }

        /// <summary>
        /// MaxPrevOver, MaxBainOver and MaxAfterOver share the 08:00 default and ValueWarning = 0.
        /// Only MaxBainOver lacks RequiredValidation, so it can be left blank while the other two
        /// cannot.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.MaxPrevOver))]
        [TimeSpanValidation(SourcePropertyName = nameof(MaxPrevOver), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "08:00", ValueWarning = 0)]
        public string MaxPrevOverFormatted { get; set; }
        public int MaxPrevOver { get; set; }

        [ColumnName(nameof(Properties.Resources.MaxBainOver))]
        [TimeSpanValidation(SourcePropertyName = nameof(MaxBainOver), DigitNumber = 2)]
        [SettingMetadata(DefaultValue = "08:00", ValueWarning = 0)]
        public string MaxBainOverFormatted { get; set; }
        public int MaxBainOver { get; set; }

        [ColumnName(nameof(Properties.Resources.MaxAfterOver))]
        [TimeSpanValidation(SourcePropertyName = nameof(MaxAfterOver), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "08:00", ValueWarning = 0)]
        public string MaxAfterOverFormatted { get; set; }
        public int MaxAfterOver { get; set; }

        /// <summary>
        /// The three Min fields use TimeValidation, while the matching Max fields use
        /// TimeSpanValidation. MinBainOver is again the one without RequiredValidation, and only
        /// MinPrevOver sets MinValueWarning.
        /// </summary>
        [TimeValidation(SourcePropertyName = nameof(MinPrevOver))]
        [ColumnName(nameof(Properties.Resources.MinPrevOver))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00", MinValueWarning = 0)]
        public string MinPrevOverFormatted { get; set; }
        public int MinPrevOver { get; set; }

        [TimeValidation(SourcePropertyName = nameof(MinBainOver))]
        [ColumnName(nameof(Properties.Resources.MinBainOver))]
        [SettingMetadata(DefaultValue = "00:00")]
        public string MinBainOverFormatted { get; set; }
        public int MinBainOver { get; set; }

        [TimeValidation(SourcePropertyName = nameof(MinAfterOver))]
        [ColumnName(nameof(Properties.Resources.MinAfterOver))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string MinAfterOverFormatted { get; set; }
        public int MinAfterOver { get; set; }

        /// <summary>
        /// This is the only default above 23:59, and it sits under TimeSpanValidation. Every field
        /// using TimeValidation defaults to 00:00.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = nameof(MaxShiftOver), DigitNumber = 2)]
        [ColumnName(nameof(Properties.Resources.MaxShiftOver))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "24:00")]
        public string MaxShiftOverFormatted { get; set; }
        public int MaxShiftOver { get; set; }

        /// <summary>
        /// Plain int with no attributes. The Branch object it goes with is excluded from mapping,
        /// so only this code travels with the scalar fields.
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        /// DelayTime and HurryTime use TimeValidation in ShiftModel, the same attribute
        /// ShiftPartModel uses for its own DelayTime and HurryTime.
        /// </summary>
        [TimeValidation(SourcePropertyName = nameof(DelayTime))]
        [ColumnName(nameof(Properties.Resources.AllowedDelay))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string DelayTimeFormatted { get; set; }
        public int DelayTime { get; set; }

        [ColumnName(nameof(Properties.Resources.AllowedHurry))]
        [TimeValidation(SourcePropertyName = nameof(HurryTime))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string HurryTimeFormatted { get; set; }
        public int HurryTime { get; set; }

        /// <summary>
        /// MaxAbsS and MaxMorS share the 08:00 default and MinValueWarning = 400.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.KasrkarMoreThanXConvertToAbsent))]
        [TimeSpanValidation(SourcePropertyName = nameof(MaxAbsS), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "08:00", MinValueWarning = 400)]
        public string MaxAbsSFormatted { get; set; }
        public int MaxAbsS { get; set; }

        [ColumnName(nameof(Properties.Resources.MaxMorS))]
        [TimeSpanValidation(SourcePropertyName = nameof(MaxMorS), DigitNumber = 2)]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "08:00", MinValueWarning = 400)]
        public string MaxMorSFormatted { get; set; }
        public int MaxMorS { get; set; }

        /// <summary>
        /// The four AddedDay fields share the DayCount label, so side-by-side columns show the same
        /// header. They are nullable ints limited to 0 through 9 by ClientRange, and null stays
        /// distinct from an entered 0.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.DayCount))]
        [ClientRange(0, 9)]
        [SettingMetadata(DefaultValue = "")]
        [ClientInteger]
        public int? AddedDay { get; set; }

        [ColumnName(nameof(Properties.Resources.DayCount))]
        [ClientRange(0, 9)]
        [SettingMetadata(DefaultValue = "")]
        [ClientInteger]
        public int? AddedDay5 { get; set; }

        [ColumnName(nameof(Properties.Resources.DayCount))]
        [ClientRange(0, 9)]
        [SettingMetadata(DefaultValue = "")]
        [ClientInteger]
        public int? AddedDayRz { get; set; }

        [ColumnName(nameof(Properties.Resources.DayCount))]
        [ClientRange(0, 9)]
        [SettingMetadata(DefaultValue = "")]
        [ClientInteger]
        public int? AddedDay5Rz { get; set; }

        [ColumnName(nameof(Properties.Resources.Active))]
        public bool SysActive { get; set; }

        /// <summary>
        /// These flags are stored separately. Nothing in this class derives HasShiftParts or
        /// HasShiftRestParts from the ShiftParts or ShiftRestParts lists, so code that fills or
        /// clears those lists has to set the flags itself.
        /// </summary>
        public bool AfterOverTimeType { get; set; }
        public bool HasShiftParts { get; set; }
        public bool HasShiftRestParts { get; set; }

        /// <summary>
        /// Excluded from mapping like the lists below, and linked to the scalar BranchCode above.
        /// </summary>
        [IgnoreMapping]
        public BranchModel Branch { get; set; }

        [IgnoreMapping]
        public List<DailyWorkModel> DailyWorks { get; set; }
        /// <summary>
        /// Karkerds, Karkerds1 and Karkerds2 share the KarkardModel element type and are told apart
        /// only by their names.
        /// </summary>
        [IgnoreMapping]
        public List<KarkardModel> Karkerds { get; set; }

        [IgnoreMapping]
        public List<KarkardModel> Karkerds1 { get; set; }
        [IgnoreMapping]
        public List<KarkardModel> Karkerds2 { get; set; }

        /// <summary>
        /// Each ShiftPartModel in this list also holds a Shift reference back to this model, so the
        /// object graph is cyclic in memory.
        /// </summary>
        [IgnoreMapping]
        public List<ShiftPartModel> ShiftParts { get; set; }

        [IgnoreMapping]
        public List<ShiftRestPartModel> ShiftRestParts { get; set; }
        /// <summary>
        /// These two strings have no attributes and are not tied to ShiftParts or ShiftRestParts in
        /// this class. Keeping them consistent with the lists is the caller's job.
        /// </summary>
        public string DissociationIntervalsInJsonFormat { get; set; }
        public string ShiftRestIntervalsInJsonFormat { get; set; }
    }

    /// <summary>
    /// Describes one interval of a shift for one DayType, with its own start, end and allowed delay
    /// and hurry.
    /// </summary>
    [Serializable]
    public class ShiftPartModel
    {
        public ShiftPartModel()
        {

        }

        public int Id { get; set; }
        /// <summary>
        /// Same short type as ShiftModel.Shift_No.
        /// </summary>
        public short Shift_No { get; set; }
        public short DayType { get; set; }

        /// <summary>
        /// The part's start and end use TimeSpanValidation, while ShiftModel's start and end use
        /// TimeValidation. Neither carries RequiredValidation here.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.StartHour))]
        [TimeSpanValidation(SourcePropertyName = nameof(Start_Time), DigitNumber = 2)]
        public string StartTimeFormatted { get; set; }
        public int Start_Time { get; set; }

        [ColumnName(nameof(Properties.Resources.EndHour))]
        [TimeSpanValidation(SourcePropertyName = nameof(End_Time), DigitNumber = 2)]
        public string EndTimeFormatted { get; set; }
        public int End_Time { get; set; }

        /// <summary>
        /// Plain string with no int partner or validation attribute.
        /// </summary>
        public string ShiftPartTime { get; set; }

        /// <summary>
        /// Per-part delay and hurry mirror the ShiftModel fields, including TimeValidation, but
        /// here they are optional.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.AllowedDelay))]
        [TimeValidation(SourcePropertyName = nameof(DelayTime))]
        public string DelayTimeFormatted { get; set; }
        public int DelayTime { get; set; }


        [ColumnName(nameof(Properties.Resources.AllowedHurry))]
        [TimeValidation(SourcePropertyName = nameof(HurryTime))]
        public string HurryTimeFormatted { get; set; }
        public int HurryTime { get; set; }

        /// <summary>
        /// Carries no IgnoreMapping, unlike Shift below.
        /// </summary>
        public RangeSliderModel RangeSliderModel { get; set; }

        /// <summary>
        /// Back-reference to the owning shift. It is excluded from mapping, so only Shift_No links
        /// a mapped part to its shift.
        /// </summary>
        [IgnoreMapping]
        public ShiftModel Shift { get; set; }
    }


    /// <summary>
    /// Same start, end, DayType and Shift_No layout as ShiftPartModel, but with no delay or hurry
    /// fields. DayType is declared before Shift_No here.
    /// </summary>
    [Serializable]
    public class ShiftRestPartModel
    {
        public ShiftRestPartModel()
        {

        }

        public int Id { get; set; }
        public short DayType { get; set; }
        public short Shift_No { get; set; }

        [ColumnName(nameof(Properties.Resources.StartHour))]
        [TimeSpanValidation(SourcePropertyName = nameof(Start_Time), DigitNumber = 2)]
        public string StartTimeFormatted { get; set; }
        public int Start_Time { get; set; }

        [ColumnName(nameof(Properties.Resources.EndHour))]
        [TimeSpanValidation(SourcePropertyName = nameof(End_Time), DigitNumber = 2)]
        public string EndTimeFormatted { get; set; }
        public int End_Time { get; set; }

        /// <summary>
        /// ShiftRestPartTime is a plain string with no int partner, like ShiftPartTime in
        /// ShiftPartModel.
        /// </summary>
        public RangeSliderModel RangeSliderModel { get; set; }
        public string ShiftRestPartTime { get; set; }

        /// <summary>
        /// Excluded from mapping, and the counterpart of ShiftModel.ShiftRestParts.
        /// </summary>
        [IgnoreMapping]
        public ShiftModel Shift { get; set; }
    }
}
