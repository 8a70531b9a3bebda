using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The web side of DtoGrpShift: the same fields by name, so the mapping profiles copy them both ways.
    /// </summary>
    [Serializable]
    public class GrpShiftModel
    {
        public int Id { get; set; }
        public short Grp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// Day1 to Day31 hold one nullable value per day of the month. Unlike EmpShifModel they
        /// carry no Shift suffix, so code that builds these names must use "Day" plus the number.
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
        /// Nullable here but not in EmpShifModel, so code moving values between the two must choose
        /// a value for null.
        /// </summary>
        public int? Days { get; set; }
    }
}
