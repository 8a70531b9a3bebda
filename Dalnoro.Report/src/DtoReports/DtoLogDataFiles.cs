/*
 * Report row for a data-file change log entry that adds employee and section fields, plus display
 * text built from the base record. DataFileTypeTilte turns each ChangeType entry into a Persian
 * label and joins the labels. OldValue and NewValue pair a formatted time with a status title that
 * callers set. The two date properties reformat EditDate and IoDate through ToPersianDateFormat.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;

namespace Dalnoro.Report.DtoReports
{
    public class DtoLogDataFiles : DtoLogDataFile
    {
        public string Name { get; set; }
        public string Family { get; set; }
        public string NameFamily { get { return Name + " " + Family; } }
        public string FamilyName { get { return Family + " " + Name; } }
        public string FullName { get { return $"{NameFamily} ({Emp_No})"; } }
        public string NationalId { get; set; }
        public string SectionTitle { get; set; }
        /// <summary>
        /// Labels follow the order of ChangeType and repeat for duplicate entries; values without a
        /// case add nothing, so a list of only such values yields an empty string.
        /// </summary>
        public string DataFileTypeTilte
        {
            get
            {
                string title = string.Empty;
                foreach (var item in ChangeType)
                {
                    switch (item)
                    {
                        //اضافه کردن فیش
                        case ReportLogDataFileTypeEnumeration.Insert:
                            title += "اضافه،";
                            break;
                        // اصلاح مدت
                        case ReportLogDataFileTypeEnumeration.ChangeDuration:
                            title += "اصلاح مدت،";
                            break;
                        //حذف فیش ماه قبل
                        case ReportLogDataFileTypeEnumeration.ChangePrevDay:
                            title += "اصلاح تردد ماه قبل،";
                            break;
                        //اصلاح وضعیت
                        case ReportLogDataFileTypeEnumeration.ChangeStatus:
                            title += "اصلاح وضعیت،";
                            break;
                        //اصلاح زمان
                        case ReportLogDataFileTypeEnumeration.ChangeTime:
                            title += "اصلاح زمان،";
                            break;
                        // حذف فیش
                        case ReportLogDataFileTypeEnumeration.Delete:
                            title += "حذف،";
                            break;
                        default:
                            break;
                    }
                }

                // An empty title means no entry matched, so there is no separator to strip.
                if (title.Length == 0)
                    return title;
                // Each label ends with the Persian comma, so the last character is dropped: Insert
                // then Delete gives the two labels separated by one comma, with none at the end.
                return title.Remove(title.Length - 1, 1);
            }
        }
        /// <summary>
        /// Stays empty when OldTime has no value, even if OldStatusTitle is set; NewValue follows
        /// the same rule with NewTime.
        /// </summary>
        public string OldValue
        {
            get
            {
                string title = string.Empty;
                if( OldTime.HasValue)
                title = $"{OldTime.Value.ToTimeFormat()} {OldStatusTitle}";
                return title;
            }
        }
        public string NewValue
        {
            get
            {
                string title = string.Empty;
                if(NewTime.HasValue)
                title = $"{NewTime.Value.ToTimeFormat()} {NewStatusTitle}";
                return title;
            }
        }
        public string EditDatePersian { get { return EditDate.ToPersianDateFormat(); } }
        public string IoDatePersian { get { return IoDate.ToPersianDateFormat(); } }
        public string OldStatusTitle { get; set; }
        public string NewStatusTitle { get; set; }
        public string Application { get; set; }
    }
}
