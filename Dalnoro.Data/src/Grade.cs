/*
 * Entity for an employee grade with a number, title and Sequence value, linked to both Employee
 * and ViewEmployee records. The constructor starts both lists empty.
 */
namespace Dalnoro.Data
{
    using System.Collections.Generic;

    public class Grade : EntityBaseType
    {
        public Grade()
        {
            this.vwEmployees = new List<ViewEmployee>();
            this.Employees = new List<Employee>();
        }

        public int Grade_No { get; set; }
        public string Title { get; set; }
        public short Sequence { get; set; }
        public const string TableName = "Grades";
        public virtual List<ViewEmployee> vwEmployees { get; set; }
        public virtual List<Employee> Employees { get; set; }
    }
}
