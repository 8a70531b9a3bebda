/*
 * Holds one employee's part-time record tied to Emp_No, Year and Month, with time split into
 * separate Hour and Minute integers and integer values for Sabet, R_Mamoor, Lunch, Diner and
 * Breakfast.
 */
using Dalnoro.Common;
using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل پاره وقت
    /// </summary>
    [Serializable]
    public class PartTimeModel
    {
        /// <summary>
        /// آیدی
        /// </summary>
        public int Id { get; set; } 
        public int Emp_No { get; set; } 
        public int Year { get; set; } 
        public int Month { get; set; } 
        public int Hour { get; set; } 
        public int Minute { get; set; } 
        public int Sabet { get; set; } 
        public int R_Mamoor { get; set; } 
        public int Lunch { get; set; } 
        public int Diner { get; set; } 
        public int Breakfast { get; set; } 

        /// <summary>
        /// The Employee object sits beside the Emp_No key and is the only property here marked
        /// IgnoreMapping.
        /// </summary>
        [IgnoreMapping]
        public EmployeeModel Employee { get; set; }
    }
}
