/*
 * Holds one month of per-branch calendar data as a serializable transfer object. It carries a year
 * and month, thirty-one numbered short day slots, a separate Days count, and the branch both as a
 * numeric code and as a nested DtoBranch. Every value passes through plain get/set properties with
 * no checks and no derived logic, so the object holds exactly what the caller or serializer puts
 * in. Only the properties marked DataMember travel over the wire, and the backing fields are
 * hidden from the debugger, so each value shows once, through its property.
 */
using System.Diagnostics;

namespace Dalnoro.SharedConcepts.Dto
{

    /// <summary>
    /// DataContractSerializer writes only the members that carry DataMember, so a new property left
    /// unmarked stays local and is never sent or received. Because no Order is given, members are
    /// written after any base-class members in ordinal name order. Day10 through Day19 therefore
    /// come before Day2, and a rename also moves a member's position on the wire.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class DtoCalen : DtoBase
    {

        #region Fields

        /// <summary>
        /// Each backing field is hidden from the debugger's variable windows, so a watch on the
        /// object lists Id, Year and the rest once, through the properties, rather than twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int year;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int month;

        /// <summary>
        /// The thirty-one day slots start at zero, as short fields do. Nothing ties them to Month
        /// or Year: for a thirty-day month, Day31 still exists and keeps whatever value it was
        /// given.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day5;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day6;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day7;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day8;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day9;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day10;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day11;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day12;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day13;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day14;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day15;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day16;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day17;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day18;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day19;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day20;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day21;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day22;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day23;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day24;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day25;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day26;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day27;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day28;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day29;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day30;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short day31;

        /// <summary>
        /// days is stored on its own and is not computed from the slots. Setting Day5 leaves Days
        /// unchanged, so a caller that needs the two to agree must set both.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int days;

        /// <summary>
        /// branchCode and branch are stored separately and never synchronized. Assigning a
        /// DtoBranch leaves BranchCode as it was, and setting BranchCode leaves Branch as it was.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int branchCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DtoBranch branch;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The constructor does nothing, so a new instance has zero for every number and null for
        /// Branch. On deserialization, DataContractSerializer creates the object without running
        /// any constructor, so defaults added here would not apply to received instances.
        /// </summary>
        public DtoCalen()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// DataMember has no Name here, so the property name itself becomes the element name.
        /// Renaming Id or any other marked property changes the contract that sender and receiver
        /// must share.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        /// <summary>
        /// Month and Year are plain ints with no range check, so a value such as 13 or 0 is stored
        /// and serialized unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Month
        {
            get { return month; }
            set { month = value; }
        }

        /// <summary>
        /// Day1 through Day31 are separate properties rather than an array, so code that walks a
        /// month has to reach each slot by its own name, pairing day number 1 with Day1 up to 31
        /// with Day31.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public short Day1
        {
            get { return day1; }
            set { day1 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day2
        {
            get { return day2; }
            set { day2 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day3
        {
            get { return day3; }
            set { day3 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day4
        {
            get { return day4; }
            set { day4 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day5
        {
            get { return day5; }
            set { day5 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day6
        {
            get { return day6; }
            set { day6 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day7
        {
            get { return day7; }
            set { day7 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day8
        {
            get { return day8; }
            set { day8 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day9
        {
            get { return day9; }
            set { day9 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day10
        {
            get { return day10; }
            set { day10 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day11
        {
            get { return day11; }
            set { day11 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day12
        {
            get { return day12; }
            set { day12 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day13
        {
            get { return day13; }
            set { day13 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day14
        {
            get { return day14; }
            set { day14 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day15
        {
            get { return day15; }
            set { day15 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day16
        {
            get { return day16; }
            set { day16 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day17
        {
            get { return day17; }
            set { day17 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day18
        {
            get { return day18; }
            set { day18 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day19
        {
            get { return day19; }
            set { day19 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day20
        {
            get { return day20; }
            set { day20 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day21
        {
            get { return day21; }
            set { day21 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day22
        {
            get { return day22; }
            set { day22 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day23
        {
            get { return day23; }
            set { day23 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day24
        {
            get { return day24; }
            set { day24 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day25
        {
            get { return day25; }
            set { day25 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day26
        {
            get { return day26; }
            set { day26 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day27
        {
            get { return day27; }
            set { day27 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day28
        {
            get { return day28; }
            set { day28 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day29
        {
            get { return day29; }
            set { day29 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public short Day30
        {
            get { return day30; }
            set { day30 = value; }
        }

        /// <summary>
        /// Day31 is the last slot. Like every slot it is a short, holding -32768 to 32767, so
        /// assigning an int result needs an explicit cast, and an unchecked cast of 40000 wraps to
        /// a negative number.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public short Day31
        {
            get { return day31; }
            set { day31 = value; }
        }

        /// <summary>
        /// Days accepts any int, and no member here compares it with the number of slots or with
        /// the month's length.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Days
        {
            get { return days; }
            set { days = value; }
        }

        /// <summary>
        /// BranchCode is serialized even when Branch is null, so a receiver can still identify the
        /// branch by its code alone.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int BranchCode
        {
            get { return branchCode; }
            set { branchCode = value; }
        }

        /// <summary>
        /// Branch is virtual, so a subclass can override how the branch is read or stored. The
        /// serializer reads and writes through this property, so such an override also decides what
        /// is sent and received. A null Branch is written as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public virtual DtoBranch Branch
        {
            get { return branch; }
            set { branch = value; }
        }

        #endregion Properties

    }

}
