/*
 * Entity holding a start and end time with day offsets for a shift, reachable through the virtual
 * Shift navigation property, which Entity Framework can load lazily.
 */
namespace Dalnoro.Data
{
    public class ShiftOverTime : EntityBaseType
    {
        public ShiftOverTime()
        {
        }

        public int Id { get; set; }
        public short Shift_No { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public int AddedDay { get; set; }
        public bool Mojaz { get; set; }
        public int EndAddedDay { get; set; }

        public virtual Shift Shift { get; set; }
    }
}
