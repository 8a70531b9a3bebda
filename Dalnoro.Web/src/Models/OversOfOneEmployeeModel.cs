/*
 * Serializable set of one employee's number, as both an int and a string, a full name, and start
 * and end dates as strings.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class OversOfOneEmployeeModel
    {
        public int EmpNo { get; set; }
        public string EmpNoString { get; set; }
        public string FullName { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
