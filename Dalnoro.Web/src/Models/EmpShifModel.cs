using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The web side of DtoEmpShift: the same fields by name, so the mapping profiles copy them both ways.
    /// </summary>
    [Serializable]
    public class EmpShifModel
    {
        public Int32 Id { get; set; }
        public Int32 Emp_No { get; set; }
        public Int32 Year { get; set; }
        public Int32 Month { get; set; }
        /// <summary>
        /// Day1Shift to Day31Shift hold one nullable shift per day of the month; null means no
        /// shift is set for that day. The names must stay as they are for the by-name mapping to
        /// DtoEmpShift.
        /// </summary>
        public Int16? Day1Shift { get; set; }
        public Int16? Day2Shift { get; set; }
        public Int16? Day3Shift { get; set; }
        public Int16? Day4Shift { get; set; }
        public Int16? Day5Shift { get; set; }
        public Int16? Day6Shift { get; set; }
        public Int16? Day7Shift { get; set; }
        public Int16? Day8Shift { get; set; }
        public Int16? Day9Shift { get; set; }
        public Int16? Day10Shift { get; set; }
        public Int16? Day11Shift { get; set; }
        public Int16? Day12Shift { get; set; }
        public Int16? Day13Shift { get; set; }
        public Int16? Day14Shift { get; set; }
        public Int16? Day15Shift { get; set; }
        public Int16? Day16Shift { get; set; }
        public Int16? Day17Shift { get; set; }
        public Int16? Day18Shift { get; set; }
        public Int16? Day19Shift { get; set; }
        public Int16? Day20Shift { get; set; }
        public Int16? Day21Shift { get; set; }
        public Int16? Day22Shift { get; set; }
        public Int16? Day23Shift { get; set; }
        public Int16? Day24Shift { get; set; }
        public Int16? Day25Shift { get; set; }
        public Int16? Day26Shift { get; set; }
        public Int16? Day27Shift { get; set; }
        public Int16? Day28Shift { get; set; }
        public Int16? Day29Shift { get; set; }
        public Int16? Day30Shift { get; set; }
        public Int16? Day31Shift { get; set; }
        /// <summary>
        /// Not nullable here, unlike GrpShiftModel.Days.
        /// </summary>
        public Int32 Days { get; set; }
    }
}
