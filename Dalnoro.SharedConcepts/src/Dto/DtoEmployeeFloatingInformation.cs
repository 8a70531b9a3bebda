/*
 * Carries an employee's floating-time settings as a data contract extending
 * DtoEmployeeSummaryInformation; every property here is marked [DataMember], so all six are
 * serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeFloatingInformation : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public int DelayFloatingTime { get; set; }

        [DataMember]
        public int HurryFloatingTime { get; set; }

        [DataMember]
        public int ExitFloatingTime { get; set; }

        [DataMember]
        public int MaxFloatingTime { get; set; }

        /// <summary>
        /// This is a short, unlike the int time fields, so it holds at most 32767.
        /// </summary>
        [DataMember]
        public short MaxFloatingCount { get; set; }

        [DataMember]
        public bool FloatingToMor { get; set; }

    }
}
