/*
 * Carries one employee-group record with names and section and group titles, plus a
 * Persian-calendar view of DateStandard that is worked out on first read and then kept.
 */
using MD.PersianDateTime;
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmpGrpExtended
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int Date { get; set; }
        public short NewGrp_No { get; set; }
        public int DayCount { get; set; }
        public DateTime DateStandard { get; set; }
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public int Sec_No { get; set; }
        public string SectionTitle { get; set; }
        public string GroupTitle { get; set; }
        /// <summary>
        /// Null means the Persian date has been neither computed nor set; once it is filled, later
        /// changes to DateStandard do not refresh it.
        /// </summary>
        private PersianDateTime? _DateStandardDatePersian;
        public PersianDateTime DateStandardDatePersian
        {
            get
            {
                if (!_DateStandardDatePersian.HasValue)
                    _DateStandardDatePersian = DateStandard.ToPersianDateTime();
                return _DateStandardDatePersian.Value;
            }
            set
            {
                _DateStandardDatePersian = value;
            }
        }

    }
}
