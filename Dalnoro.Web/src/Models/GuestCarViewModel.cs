/*
 * Holds one guest vehicle recorded against a reception. The plate is kept both as text and as
 * nullable parts, alongside the car's color, brand, type, usage, description, exit and deletion
 * flags and exit time. Computed read-only properties render the exit time as Persian-calendar
 * strings and expose the enums as integers.
 */
using System;
using Support;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Web.Models
{
    public class GuestCarViewModel
    {
        public int Id { get; set; }

        public int ReceptionId { get; set; }

        [ColumnName("PlateText")]
        public string PlateText { get; set; }

        public int? First { get; set; }

        public string Middle { get; set; }

        public int? Third { get; set; }

        public short? Iran { get; set; }

        [ColumnName("CarColor")]
        public string Color { get; set; }
        [ColumnName("CarBrand")]
        public string Brand { get; set; }

        [ColumnName("CarType")]
        public CarTypeEnumeration? Type { get; set; }

        [ColumnName("Usage")]
        public CarUsageEnumeration? Usage { get; set; }

        [ColumnName("Description")]
        public string Description { get; set; }

        public bool IsExit { get; set; }

        public bool ShouldBeDeleted { get; set; }

        public DateTime? ExitDateTime { get; set; }
        /// <summary>
        /// Each of the three exit-time strings is rebuilt from ExitDateTime through PersianDateTime
        /// on every read, and all three share the DateAndTime column name. This one uses an
        /// explicit pattern with the shared format provider.
        /// </summary>
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime => new PersianDateTime(ExitDateTime).ToString("yyyy/MM/dd HH:mm", FormatProviderHolder.FormatProvider);
       
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime1 => new PersianDateTime(ExitDateTime).ToShortDateTimeString();
        [ColumnName("DateAndTime")]
        public string ExitPersianDateTime2 => new PersianDateTime(ExitDateTime).ToShortDateString();


        /// <summary>
        /// Reads Usage.Value, so it must only be read when Usage is set; a null Usage throws
        /// InvalidOperationException.
        /// </summary>
        public int UsageValue => (int)Usage.Value;

        /// <summary>
        /// Same rule as UsageValue: reading this while Type is null throws
        /// InvalidOperationException.
        /// </summary>
        public int TypeValue => (int)Type.Value;
    }
}
