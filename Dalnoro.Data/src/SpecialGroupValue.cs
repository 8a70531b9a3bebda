/*
 * Describes one value within a group, linked back to its group and to five lists of employee
 * views; the constructor fills each list with an empty one.
 */
namespace Dalnoro.Data
{
    using System;
    using System.Collections.Generic;
    
    public class SpecialGroupValue : EntityBaseType
    {
        public SpecialGroupValue()
        {
            // Each of the five lists gets its own instance, so adding to one never shows up in
            // another.
            this.vwEmployeesSpecialGroup1 = new List<ViewEmployee>();
            this.vwEmployeesSpecialGroup2 = new List<ViewEmployee>();
            this.vwEmployees = new List<ViewEmployee>();
            this.vwEmployeesSpecialGroup4 = new List<ViewEmployee>();
            this.vwEmployeesSpecialGroup5 = new List<ViewEmployee>();
        }
        public int Id { get; set; }
        public string Value { get; set; }
        public int SpecialGroupsCode { get; set; }
        /// <summary>
        /// Nullable, so a value can exist without this serial.
        /// </summary>
        public Nullable<int> DataConvertSerial { get; set; }
        public virtual SpecialGroup SpecialGroup { get; set; }
        public virtual List<ViewEmployee> vwEmployeesSpecialGroup1 { get; set; }
        public virtual List<ViewEmployee> vwEmployeesSpecialGroup2 { get; set; }
        public virtual List<ViewEmployee> vwEmployees { get; set; }
        public virtual List<ViewEmployee> vwEmployeesSpecialGroup4 { get; set; }
        public virtual List<ViewEmployee> vwEmployeesSpecialGroup5 { get; set; }
    }   
}
