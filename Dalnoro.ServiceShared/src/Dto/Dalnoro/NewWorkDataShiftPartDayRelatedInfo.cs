namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One work part of a shift day (start, end, delay and hurry times); the new-engine form of
    /// WorkDataShiftPartDayRelatedInfo.
    /// </summary>
    public class NewWorkDataShiftPartDayRelatedInfo
    {
        public int Id { get; set; }
        public short Shift_No { get; set; }
        public int Start_TimeStandardTime { get; set; }
        public int End_TimeStandardTime { get; set; }
        public int DelayTimeStandardTime { get; set; }
        public int HurryTimeStandardTime { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }
        public int DelayTime { get; set; }
        public int HurryTime { get; set; }
    }
}
