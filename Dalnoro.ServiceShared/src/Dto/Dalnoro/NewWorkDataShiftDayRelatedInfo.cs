namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One day of a shift as the work data carries it (times in standard form and in minutes of the
    /// day, overtime limits, its parts and rest parts); the new-engine form of WorkDataShiftDayRelatedInfo.
    /// </summary>
    public class NewWorkDataShiftDayRelatedInfo
    {
        public short Shift_No { get; set; }
        public int BShift_No { get; set; }
        public string Title { get; set; }
        public string Shift_Id { get; set; }
        public short Shift_Type { get; set; }
        public int MaxPrevOver { get; set; }
        public int MaxBainOver { get; set; }
        public int MaxAfterOver { get; set; }
        public int MinPrevOver { get; set; }
        public int MinBainOver { get; set; }
        public int MinAfterOver { get; set; }
        public int BranchCode { get; set; }
        public int DelayTime { get; set; }
        public int HurryTime { get; set; }
        public int MaxShiftOver { get; set; }
        public int MaxAbsS { get; set; }
        public int MaxMorS { get; set; }
        public bool SysActive { get; set; }
        /// <summary>
        /// Each *StandardTimeInDay value has an *InDay twin below that holds the same time in
        /// minutes of the day. They are independent properties, so update both together.
        /// </summary>
        public int Start_TimeStandardTimeInDay { get; set; }
        public int AddedDayStandardTimeInDay { get; set; }
        public int End_TimeStandardTimeInDay { get; set; }
        public int Shift_TimeStandardTimeInDay { get; set; }
        public int Shift_LengthStandardTimeInDay { get; set; }
        public int Kasr_GhStandardTimeInDay { get; set; }
        public int Kasr_BhStandardTimeInDay { get; set; }
        public int Kasr_BimStandardTimeInDay { get; set; }
        public int Start_TimeInDay { get; set; }
        public int AddedDayInDay { get; set; }
        public int End_TimeInDay { get; set; }
        public int Shift_TimeInDay { get; set; }
        public int Kasr_GhInDay { get; set; }
        public int Kasr_BhInDay { get; set; }
        public int Kasr_BimInDay { get; set; }
        public int Shift_LengthInDay { get; set; }
        /// <summary>
        /// Both arrays are null until assigned, so readers must check for null before iterating.
        /// </summary>
        public NewWorkDataShiftPartDayRelatedInfo[] ShiftParts { get; set; }
        public NewWorkDataShiftRestPartDayRelatedInfo[] ShiftRestParts { get; set; }
    }
}
