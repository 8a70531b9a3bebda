/*
 * Carries one month of per-group data as a plain settable record, identified by Id, Grp_No, Year
 * and Month, with thirty-one separate nullable day slots plus a Days count. The class holds no
 * logic, so no value is derived or validated here.
 */
using Dalnoro.ServiceShared.Dto;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewGrpShift
    {
        public int Id { get; set; }
        public short Grp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// Each DayN slot is a nullable short, so null can mean an unset day. Slots past a month's
        /// last day are not cleared by this class.
        /// </summary>
        public short? Day1 { get; set; }
        public short? Day2 { get; set; }
        public short? Day3 { get; set; }
        public short? Day4 { get; set; }
        public short? Day5 { get; set; }
        public short? Day6 { get; set; }
        public short? Day7 { get; set; }
        public short? Day8 { get; set; }
        public short? Day9 { get; set; }
        public short? Day10 { get; set; }
        public short? Day11 { get; set; }
        public short? Day12 { get; set; }
        public short? Day13 { get; set; }
        public short? Day14 { get; set; }
        public short? Day15 { get; set; }
        public short? Day16 { get; set; }
        public short? Day17 { get; set; }
        public short? Day18 { get; set; }
        public short? Day19 { get; set; }
        public short? Day20 { get; set; }
        public short? Day21 { get; set; }
        public short? Day22 { get; set; }
        public short? Day23 { get; set; }
        public short? Day24 { get; set; }
        public short? Day25 { get; set; }
        public short? Day26 { get; set; }
        public short? Day27 { get; set; }
        public short? Day28 { get; set; }
        public short? Day29 { get; set; }
        public short? Day30 { get; set; }
        public short? Day31 { get; set; }
        /// <summary>
        /// Days is stored on its own and is not computed from, or checked against, the DayN slots.
        /// </summary>
        public int Days { get; set; }
    }
}
