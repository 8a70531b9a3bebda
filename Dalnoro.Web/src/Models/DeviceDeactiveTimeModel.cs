/*
 * Holds one device deactivation window with each end kept as text and as an integer. Each text
 * property's TimeValidation names its integer partner.
 */
using System.Diagnostics.CodeAnalysis;
using Support;

namespace Dalnoro.Web.Models
{
    public class DeviceDeactiveTimeModel
    {
        public DeviceDeactiveTimeModel()
        {
            // Both text times start at "00:00", while StartTime and EndTime keep their default of
            // 0.
            StartTimeFormatted = "00:00";
            EndTimeFormatted = "00:00";
        }

        public int Id { get; set; }

        [TimeValidation(SourcePropertyName = nameof(StartTime))]
        public string StartTimeFormatted { get; set; }

        public int StartTime { get; set; }

        [TimeValidation(SourcePropertyName = nameof(EndTime))]
        public string EndTimeFormatted { get; set; }

        public int EndTime { get; set; }
    }
}
