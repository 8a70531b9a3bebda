/*
 * Holds one record with the same members as NewScriptDataFile, each of the same type, keeping the
 * raw status code beside its enum view.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class ScriptDataFile
    {
        public int Date { get; set; }
        public short Time { get; set; }
        public short Duration { get; set; }
        /// <summary>
        /// Recomputed from Status on each read; an unnamed code casts without error.
        /// </summary>
        public CardNumberEnumeration StatusEnum => (CardNumberEnumeration)Status;

        public short Status { get; set; }
        public short? DeviceNumber { get; set; }
        public bool? IsFirst { get; set; }
    }
}
