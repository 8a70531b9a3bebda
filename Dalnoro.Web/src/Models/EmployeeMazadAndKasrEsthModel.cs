/*
 * Three data models each store a time as an int beside a string property holding the same time as
 * text, and the string's validation attribute names the int through SourcePropertyName. ColumnName
 * attributes map properties to column names, and some bool flags share the column name of the
 * value beside them. SettingMetadata gives text defaults of "00:00", or "000:00" where DigitNumber
 * is 3. Two models extend EmployeeSummaryInformationModel, and the shift and save models are
 * marked Serializable.
 */
using System;
using Support;

namespace Dalnoro.Web.Models
{
    public class EmployeeMazadAndKasrEsthModel : EmployeeSummaryInformationModel
    {
        public EmployeeMazadAndKasrEsthModel() { }

        [ColumnName("Ez_Type")]
        public short Ez_Type { get; set; }

        /// <summary>
        /// Has the same column name as Ez_Type, which pairs this flag with that value.
        /// </summary>
        [ColumnName("Ez_Type")]
        public bool EzTypeChanged { get; set; }

        [ColumnName("Kasr_EsthType")]
        public short Kasr_EsthType { get; set; }

        [ColumnName("Kasr_EsthType")]
        public bool KasrEsthTypeChanged { get; set; }

        [ColumnName("MazadMonthlyTime")]
        [TimeSpanValidation(SourcePropertyName = nameof(Mazad_Time), DigitNumber = 3)]
        [SettingMetadata(DefaultValue = "000:00")]
        public string MazadTimeFormatted { get; set; }

        public int Mazad_Time { get; set; }

        [TimeValidation(SourcePropertyName = nameof(Mazad_TimeR))]
        [SettingMetadata(DefaultValue = "00:00")]
        [ColumnName("MazadDailyTime")]
        public string MazadTimeRFormatted { get; set; }

        public int Mazad_TimeR { get; set; }

        /// <summary>
        /// Unlike the two Mazad columns above, this column is named after the int property itself,
        /// "Mazad_TimeRz".
        /// </summary>
        [ColumnName(nameof(Mazad_TimeRz))]
        [SettingMetadata(DefaultValue = "00:00")]
        [TimeValidation(SourcePropertyName = nameof(Mazad_TimeRz))]
        public string MazadTimeRzFormatted { get; set; }

        public int Mazad_TimeRz { get; set; }

        [TimeValidation(SourcePropertyName = nameof(Kasr_Esth))]
        [SettingMetadata(DefaultValue = "00:00")]
        [ColumnName(nameof(Kasr_Esth))]
        public string KasrEsthTimeFormatted { get; set; }

        public int Kasr_Esth { get; set; }

        [SettingMetadata(DefaultValue = "00:00")]
        [ColumnName(nameof(Holiday_KasrEsth))]
        [TimeValidation(SourcePropertyName = nameof(Holiday_KasrEsth))]
        public string HolidayKasrEsthTimeFormatted { get; set; }

        public int Holiday_KasrEsth { get; set; }

        /// <summary>
        /// Has the same column name as Holiday_KasrEsth and its text form, which pairs this flag
        /// with that value.
        /// </summary>
        [ColumnName(nameof(Holiday_KasrEsth))]
        public bool HolidayKasrEsthChanged { get; set; }

        [TimeValidation(SourcePropertyName = nameof(Holiday_KasrBh))]
        [SettingMetadata(DefaultValue = "00:00")]
        [ColumnName(nameof(Holiday_KasrBh))]
        public string HolidayKasrBhTimeFormatted { get; set; }

        public int Holiday_KasrBh { get; set; }

        [ColumnName(nameof(Holiday_KasrBh))]
        public bool HolidayKasrBhChanged { get; set; }
    }

    [Serializable]
    public class HpShiftModel
    {
        public HpShiftModel() { }

        [RequiredValidation("")]
        public int Id { get; set; }
        public string ShiftId { get; set; }


        [TimeValidation(SourcePropertyName = nameof(StartTime))]
        [RequiredValidation("")]
        [ColumnName("StartHour")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string StartTimeFormatted { get; set; }
        public int StartTime { get; set; }

        [ColumnName("EndHour")]
        [TimeValidation(SourcePropertyName = nameof(EndTime))]
        [RequiredValidation("")]
        [SettingMetadata(DefaultValue = "00:00")]
        public string EndTimeFormatted { get; set; }
        public int EndTime { get; set; }

        public int PTime { get; set; }

        /// <summary>
        /// These two are nullable, unlike the other int times, so a shift can leave them unset.
        /// </summary>
        public int? GSTime { get; set; }
        public int? GETime { get; set; }

        /// <summary>
        /// Takes three hour digits, as in the "000:00" default, and maps to the
        /// "DissociationDuration" column instead of a name built from ShiftTime.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = nameof(ShiftTime), DigitNumber = 3)]
        [SettingMetadata(DefaultValue = "000:00")]
        [ColumnName("DissociationDuration")]
        public string ShiftTimeFormatted { get; set; }
        public int ShiftTime { get; set; }


        public int AddedDay { get; set; }


    }

    [Serializable]
    public class EmployeeEstehSaveModel : EmployeeSummaryInformationModel
    {
        public EmployeeEstehSaveModel() { }

        /// <summary>
        /// Both save fields allow negative values and four hour digits, and neither has a
        /// SettingMetadata default.
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = nameof(Esteh_Save_Main), NegativeAbility = true, DigitNumber = 4)]
        public string EstehSaveMainTimeFormatted { get; set; }

        public int Esteh_Save_Main { get; set; }

        [TimeSpanValidation(SourcePropertyName = nameof(Esteh_Save), NegativeAbility = true, DigitNumber = 4)]
        public string EstehSaveTimeFormatted { get; set; }

        public int Esteh_Save { get; set; }

        public int Emp_Type { get; set; }

    }
}
