namespace Dalnoro.ServiceShared.Dto.Shared
{
    /// <summary>
    /// One branch's calendar for one Persian year and month: D1 to D31 hold each day's status,
    /// Days the length of the month.
    /// </summary>
    public class NewCalen
    {
        public int Id { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public short D1 { get; set; }
        public short D2 { get; set; }
        public short D3 { get; set; }
        public short D4 { get; set; }
        public short D5 { get; set; }
        public short D6 { get; set; }
        public short D7 { get; set; }
        public short D8 { get; set; }
        public short D9 { get; set; }
        public short D10 { get; set; }
        public short D11 { get; set; }
        public short D12 { get; set; }
        public short D13 { get; set; }
        public short D14 { get; set; }
        public short D15 { get; set; }
        public short D16 { get; set; }
        public short D17 { get; set; }
        public short D18 { get; set; }
        public short D19 { get; set; }
        public short D20 { get; set; }
        public short D21 { get; set; }
        public short D22 { get; set; }
        public short D23 { get; set; }
        public short D24 { get; set; }
        public short D25 { get; set; }
        public short D26 { get; set; }
        public short D27 { get; set; }
        public short D28 { get; set; }
        public short D29 { get; set; }
        public short D30 { get; set; }
        public short D31 { get; set; }

        public int Days { get; set; }

        public int BranchCode { get; set; }

        /// <summary>
        /// The length of the month under the name the calendar component reads; it is Days.
        /// </summary>
        public int DaysOfMonth
        {
            get { return Days; }
            set { Days = value; }
        }
    }
}
