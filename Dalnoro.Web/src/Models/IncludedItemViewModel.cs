/*
 * Describes one item brought in under a reception, with its title, count, description, optional
 * image bytes, exit and deletion flags, and exit time. The exit time is shown as Persian-calendar
 * text, and the model links to the related person and reception view models.
 */
using System;
using Support;
using MD.PersianDateTime;
using Dalnoro.Web.Models.ViewModels;

namespace Dalnoro.Web.Models
{

    public class IncludedItemViewModel
    {
        public int Id { get; set; }

        public int ReceptionId { get; set; }

        /// <summary>
        /// NId is labelled with the ProductManager column name, not with its own name.
        /// </summary>
        [ColumnName("ProductManager")]
        public string NId { get; set; }

        [ColumnName("Title")]
        public string Title { get; set; }
        [ColumnName("Count")]
        public int Count { get; set; }

        [ColumnName("Description")]
        public string Description { get; set; }

        public byte[] Image { get; set; }

        public bool IsExit { get; set; }

        public bool ShouldBeDeleted { get; set; }

        public DateTime? ExitDateTime { get; set; }
        /// <summary>
        /// These are the same three exit-time renderings as on the guest-car model. Each is
        /// recomputed from ExitDateTime on every read and all share the DateAndTime column name.
        /// </summary>
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime => new PersianDateTime(ExitDateTime).ToString("yyyy/MM/dd HH:mm", FormatProviderHolder.FormatProvider);

        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime1 => new PersianDateTime(ExitDateTime).ToShortDateTimeString();
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime2 => new PersianDateTime(ExitDateTime).ToShortDateString();



        public PersonViewModel Person { get; set; }

        public ReceptionViewModel Reception { get; set; }
    }
}
