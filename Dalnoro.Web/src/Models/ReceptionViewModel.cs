/*
 * Holds one reception record for display: entry and optional exit times, the hosting employee and
 * section, guest details, guest cars, included items and attendances. The read-only string
 * properties build Persian-calendar text from the stored DateTime values on each read and keep no
 * state of their own.
 */
using MD.PersianDateTime;
using Support;
using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class ReceptionViewModel
    {
        public ReceptionViewModel()
        {
        }

        public int Id { get; set; }

        public int? RequestId { get; set; }

        [ColumnName("DateAndTime")]
        public DateTime EntryDateTime { get; set; }
        /// <summary>
        /// All six date string properties carry the same ColumnName value as EntryDateTime.
        /// </summary>
        [ColumnName("DateAndTime")]
        public string EntryPersianDateTime
        {
            // Uses an explicit yyyy/MM/dd HH:mm pattern with the shared FormatProviderHolder
            // provider, while the two variants below use the library's own short formats.
            get { return new PersianDateTime(this.EntryDateTime).ToString("yyyy/MM/dd HH:mm", FormatProviderHolder.FormatProvider); }
        }
        [ColumnName("DateAndTime")]
        public string EntryPersianDateTime1
        {
            // Gives the short date-and-time form, as opposed to the date-only form in
            // EntryPersianDateTime2.
            get { return new PersianDateTime(this.EntryDateTime).ToShortDateTimeString(); }
        }
        [ColumnName("DateAndTime")]
        public string EntryPersianDateTime2
        {
            get { return new PersianDateTime(this.EntryDateTime).ToShortDateString(); }
        }


        /// <summary>
        /// Nullable, unlike EntryDateTime; the three Exit strings below pass this value directly to
        /// PersianDateTime.
        /// </summary>
        public DateTime? ExitDateTime { get; set; }
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime
        {
            get { return new PersianDateTime(this.ExitDateTime).ToString("yyyy/MM/dd HH:mm", FormatProviderHolder.FormatProvider); }
        }
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime1
        {
            get { return new PersianDateTime(this.ExitDateTime).ToShortDateTimeString(); }
        }
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime2
        {
            get { return new PersianDateTime(this.ExitDateTime).ToShortDateString(); }
        }

        /// <summary>
        /// EmpNo and EmpFullName map to separate column names, Emp_No and Host.
        /// </summary>
        [ColumnName("Emp_No")]
        public int EmpNo { get; set; }
        [ColumnName("Host")]
        public string EmpFullName { get; set; }

        /// <summary>
        /// SecNo has no ColumnName attribute, while SectionTitle maps to SectionName.
        /// </summary>
        public int SecNo { get; set; }
        [ColumnName("SectionName")]
        public string SectionTitle { get; set; }

        [ColumnName("ReasonInvitation")]
        public string Reason { get; set; }

        [ColumnName("GuestCompanyName")]
        public string CompanyName { get; set; }
        [ColumnName("Description")]
        public string Description { get; set; }

        [ColumnName("CountHamrah")]
        public short NofAttendance { get; set; } //تعداد همراه

        [ColumnName("Car")]
        public bool HasCar { get; set; } // آیا پلاک اعلام می شود

        [ColumnName("Guest")]
        public string GuestName { get; set; }
        /// <summary>
        /// GuestNId has no ColumnName attribute, unlike GuestName.
        /// </summary>
        public string GuestNId { get; set; }
        /// <summary>
        /// The constructor initialises none of the three lists, so they stay null until assigned.
        /// </summary>
        public List<GuestCarViewModel> GuestCars { get; set; }

        public List<IncludedItemViewModel> IncludedItems { get; set; }

        public List<AttendanceViewModel> Attendances { get; set; }
    }
}
