using Dalnoro.Common;
using Dalnoro.Web.Properties;
using Support;
using System;

namespace Dalnoro.Web.Models
{
    public class ShiftSummaryInformationModel
    {
        /// <summary>
        /// یا در واقع شماره شیفت، که عددی است
        /// </summary>
        [ColumnName("ShiftCode")]
        public short Shift_No { get; set; }

        /// <summary>
        /// Lazily filled from Shift_No on the first read; later changes to Shift_No are not
        /// reflected once this is non-empty.
        /// </summary>
        private string _PersianShiftNo;
        public string PersianShiftNo
        {
            get
            {
                // An empty result is not treated as cached, so the conversion runs again on the
                // next read.
                if (!string.IsNullOrEmpty(_PersianShiftNo)) return _PersianShiftNo;
                _PersianShiftNo = Shift_No.ToCurrentCultureNumber();
                return _PersianShiftNo;
            }
        }

        /// <summary>
        /// عنوان شیفت
        /// </summary>
        [ColumnName("Title")]
        public string Title { get; set; }
        /// <summary>
        /// در حقیقت کد شیفت است که در قالب رشته نمایش داده می‌شود
        /// </summary>
        public string Shift_Id { get; set; }

        /// <summary>
        /// نوع شیفت
        /// </summary>
        [ColumnName("Type")]
        public short Shift_Type { get; set; }
        /// <summary>
        /// نوع شیفت به صورت متن
        /// </summary>
        public string ShiftTypeTitle { get; set; }

        /// <summary>
        /// Cached after the first read; changing Title, the formatted times or AddedDay afterwards
        /// does not update ShiftFullName.
        /// </summary>
        private string _ShiftFullName;
        /// <summary>
        /// نام کامل شیفت که شامل عنوان و ساعات شیفت است؛
        /// شیفت به همراه ساعات فعالیت
        /// </summary>
        public string ShiftFullName
        {
            get
            {
                if (!string.IsNullOrEmpty(_ShiftFullName)) return _ShiftFullName;
                // Uses only the normal-day start and end text; the Thursday and Ramadan times
                // never appear in the full name.
                _ShiftFullName = $"{Title} {Resources.From} {StartTimeFormatted} {Resources.Until} {EndTimeFormatted}";
                // The suffix is added only for a positive AddedDay, so zero or negative values
                // give just the title and times, e.g. AddedDay 1 appends ", 1" and the next-day
                // text.
                if (AddedDay > 0) _ShiftFullName += ", " + $"{AddedDay} {Resources.NextDay}";
                return _ShiftFullName;
            }
        }

        /// <summary>
        /// ساعت ورود در روزهای عادی شیفت
        /// </summary>
        [TimeValidation(SourcePropertyName = "Start_Time")]
        [ColumnName("ShiftStartTimeInNormalDays")]
        public string StartTimeFormatted { get; set; }
        /// <summary>
        /// Source value for StartTimeFormatted, linked by the SourcePropertyName on its validation
        /// attribute; renaming either side breaks that link.
        /// </summary>
        public Int32 Start_Time { get; set; }
        /// <summary>
        /// ساعت ورود پنجشنبه‌های این شیفت
        /// </summary>
        [TimeValidation(SourcePropertyName = "Start_Time5")]
        [ColumnName("ShiftStartTimeInThursday")]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string StartTime5Formatted { get; set; }
        /// <summary>
        /// The Thursday and Ramadan times default to "00:00" in their formatted form and are
        /// required, unlike the normal-day times.
        /// </summary>
        public Int32 Start_Time5 { get; set; }
        /// <summary>
        /// ساعت ورود در روزهای عادی ماه مبارک رمضان (در صورتیکه چنین چیزی تعریف شده باشد)
        /// </summary>
        [TimeValidation(SourcePropertyName = "Start_TimeRz")]
        [ColumnName("ShiftStartTimeInRamadanNormalDays")]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string StartTimeRzFormatted { get; set; }
        public Int32 Start_TimeRz { get; set; }
        /// <summary>
        /// ساعت ورود پنجشنبه‌های ماه مبارک رمضان (در صورتیکه چنین چیزی تعریف شده باشد)
        /// </summary>
        [TimeValidation(SourcePropertyName = "Start_Time5Rz")]
        [ColumnName("ShiftStartTimeInRamadanThursdays")]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string StartTime5RzFormatted { get; set; }
        public Int32 Start_Time5Rz { get; set; }
        /// <summary>
        /// ساعت خروج در روزهای عادی شیفت مورد نظر
        /// </summary>
        [TimeValidation(SourcePropertyName = "End_Time")]
        [ColumnName("ShiftEndTimeInNormalDays")]
        public string EndTimeFormatted { get; set; }
        public Int32 End_Time { get; set; }
        /// <summary>
        /// ساعت خروج پنجشنبه‌های این شیفت
        /// </summary>
        [TimeValidation(SourcePropertyName = "End_Time5")]
        [ColumnName("ShiftEndTimeInThursdays")]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string EndTime5Formatted { get; set; }
        public Int32 End_Time5 { get; set; }
        /// <summary>
        /// ساعت خروج در روزهای عادی ماه مبارک رمضان (در صورتیکه چنین چیزی تعریف شده باشد)
        /// </summary>
        [TimeValidation(SourcePropertyName = "End_TimeRz")]
        [ColumnName("ShiftEndTimeInRamadanNormalDays")]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string EndTimeRzFormatted { get; set; }
        public Int32 End_TimeRz { get; set; }
        /// <summary>
        /// ساعت خروج پنجشنبه‌های ماه مبارک رمضان (در صورتیکه چنین چیزی تعریف شده باشد)
        /// </summary>
        [TimeValidation(SourcePropertyName = "End_Time5Rz")]
        [ColumnName("ShiftEndTimeInRamadanThursdays")]
        [SettingMetadata(DefaultValue = "00:00")]
        [RequiredValidation("")]
        public string EndTime5RzFormatted { get; set; }
        public Int32 End_Time5Rz { get; set; }

        /// <summary>
        /// مدت شیفت
        /// </summary>
        [TimeSpanValidation(SourcePropertyName = "Shift_Time")]
        [ColumnName("ShiftDuringTimeInNormalDays")]
        public string ShiftTimeFormatted { get; set; }
        /// <summary>
        /// Validated as a time span rather than a time of day, so it holds a length instead of a
        /// clock time.
        /// </summary>
        public Int32 Shift_Time { get; set; }
        /// <summary>
        /// آیا خروج در مورد این شیفت در روز جدیدی انجام می‌شود
        /// </summary>
        public Int32 AddedDay { get; set; }
        /// <summary>
        /// آیا خروج در مورد پنجشنبه‌های این شیفت در روز جدیدی انجام می‌شود
        /// </summary>
        public Int32? AddedDay5 { get; set; }
        /// <summary>
        /// آیا خروج در مورد روزهای عادی ماه مبارک رمضان (در صورتیکه چنین چیزی تعریف شده باشد) در روز جدیدی انجام می‌شود
        /// </summary>
        public Int32? AddedDayRz { get; set; }
        /// <summary>
        /// آیا خروج در مورد پنجشنبه‌های ماه مبارک رمضان (در صورتیکه چنین چیزی تعریف شده باشد) در روز جدیدی انجام می‌شود
        /// </summary>
        public Int32? AddedDay5Rz { get; set; }
    }
}
