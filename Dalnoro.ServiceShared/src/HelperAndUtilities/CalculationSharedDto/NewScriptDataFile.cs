/*
 * Holds one record with a date, a time, a duration, a raw status code, an optional device number
 * and an optional first flag.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
   public class NewScriptDataFile
    {
        public int Date { get; set; }
        public short Time { get; set; }
        public short Duration { get; set; }
        /// <summary>
        /// The cast accepts any short, so a code with no named member still yields an enum value.
        /// </summary>
        public CardNumberEnumeration StatusEnum => (CardNumberEnumeration)Status;

        public short Status { get; set; }
        public short? DeviceNumber { get; set; }
        public bool? IsFirst { get; set; }
    }
}
