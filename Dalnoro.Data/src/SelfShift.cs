/*
 * Entity for a shift row exposed through SelfEntities.SelfShifts, holding a key, title and type,
 * eight independent boolean flags, a branch code and two pairs of integer start and end times.
 */
namespace Dalnoro.Data
{
    public class SelfShift : SelfEntityBaseType
    {
        public SelfShift()
        {
        }

        public short Shift_No { get; set; }
        public string Title { get; set; }
        public short Shift_Type { get; set; }
        public bool Term1 { get; set; }
        public bool Term2 { get; set; }
        public bool Term3 { get; set; }
        public bool Term4 { get; set; }
        public bool Term5 { get; set; }
        public bool Term6 { get; set; }
        public bool Term7 { get; set; }
        public bool Term8 { get; set; }
        public int BranchCode { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }
        public int Start_TimeRz { get; set; }
        public int End_TimeRz { get; set; }
        public byte SST { get; set; }
    }
}
