/*
 * Carries one employee's request counts by kind (overtime, taradod, duty, leave and a total) with
 * name, section number and title as a serializable row; values come from the full constructor or
 * are set as properties after the empty one.
 */
using System;

namespace WorkFlows.Model
{
    ///<summary>
    /// represents the row of RequestByEpm view
    ///</summary> 
    [Serializable]
    public class RequestByEmpRow: BaseRow
    {
        public RequestByEmpRow() { }
        public RequestByEmpRow(double empNo, int totalCount, int overTimr, int  taradod, int duty, int leave, string name , string family, double secNo, string title)
        {

            EmpNo = empNo;
            TotalCount = totalCount;
            OverTime = overTimr;
            Taradod = taradod;
            Duty = duty;
            Leave = leave;
            Name = name;
            Family = family;
            SecNo = secNo;
            Title = title;
        }
        public double EmpNo { get; set; }
        public int TotalCount { get; set; }
        public int OverTime { get; set; }
        public int Taradod { get; set; }
        public int Duty { get; set; }
        public int Leave { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// Joins Name and Family with one space; C# concatenation treats a null part as empty, so a
        /// missing Family still leaves a trailing space.
        /// </summary>
        public string FullName { get {  return Name + " " + Family; } }
        public double SecNo { get; set; }
        public string Title { get; set; }
    }
}
