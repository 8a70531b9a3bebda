using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    public partial class DtoShiftOverTime
    {
        /// <summary>The days the window's end lies after its start day (ShiftOverTime.EndAddedDay).</summary>
        [DataMember]
        public int EndAddedDay { get; set; }
    }
}
