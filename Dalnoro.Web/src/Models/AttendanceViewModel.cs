/*
 * Holds one attendance record for web views: its ids, a visit card number, exit time and flag, a
 * deletion flag and the linked person. Each public property simply reads and writes a private
 * field hidden from the debugger. Three read-only properties render ExitDateTime as
 * Persian-calendar text, each in a different format.
 */
using System;
using System.Diagnostics;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;
using Support;

namespace Dalnoro.Web.Models
{
    public class AttendanceViewModel
    {
        /// <summary>
        /// Never-browsable fields keep debugger windows from listing each value twice, since the
        /// matching public property already shows it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int Attendance_Id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int Reception_Id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string NID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long? Visit_Card;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? Exit_DateTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool Is_Exit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _shouldBeDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PersonViewModel _person;

        public int Id { get => Attendance_Id; set => Attendance_Id = value; }

        public int ReceptionId { get => Reception_Id; set => Reception_Id = value; }

        public string NId { get => NID; set => NID = value; }

        public long? VisitCard { get => Visit_Card; set => Visit_Card = value; }

        public DateTime? ExitDateTime { get => Exit_DateTime; set => Exit_DateTime = value; }

        /// <summary>
        /// Builds a new PersianDateTime on every read, so the text follows ExitDateTime; the
        /// pattern gives year/month/day then 24-hour hours:minutes, using the shared format
        /// provider.
        /// </summary>
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime => (new PersianDateTime(ExitDateTime))
            .ToString("yyyy/MM/dd HH:mm", FormatProviderHolder.FormatProvider);

        /// <summary>
        /// Uses the same column name as the two sibling properties, so all three compete for one
        /// "DateAndTime" label; this one uses the library's short date-and-time format.
        /// </summary>
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime1 => (new PersianDateTime(ExitDateTime)).ToShortDateTimeString();

        /// <summary>
        /// Date only, with no time part.
        /// </summary>
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime2 => (new PersianDateTime(ExitDateTime)).ToShortDateString();

        public bool IsExit { get => Is_Exit; set => Is_Exit = value; }

        public bool ShouldBeDeleted { get => _shouldBeDeleted; set => _shouldBeDeleted = value; }

        public PersonViewModel Person { get => _person; set => _person = value; }
    }
}
