namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One rest part of a shift day (start and end times); the new-engine form of
    /// WorkDataShiftRestPartDayRelatedInfo.
    /// </summary>
    public class NewWorkDataShiftRestPartDayRelatedInfo
    {
        public int Id { get; set; }
        public short Shift_No { get; set; }
        public int Start_TimeStandardTime { get; set; }
        public int End_TimeStandardTime { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }
    }
}
