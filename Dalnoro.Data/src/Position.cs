/*
 * Represents a position with a number and a title, plus two lists of the employees linked to it:
 * one of Employee entities and one of ViewEmployee rows. The constructor fills both lists so that
 * items can be added to a new instance straight away.
 */
namespace Dalnoro.Data
{
    using System.Collections.Generic;

    public class Position : EntityBaseType
    {
        // Field
        private int _posNo;

        private string _title;

        private List<ViewEmployee> _vwEmployees;

        private List<Employee> _employees;
        public const string TableName = "Position";

        // Method 
        public Position()
        {
            // Both lists start empty rather than null, but the setters still accept null, so code
            // that replaces a list can bring the null case back.
            vwEmployees = new List<ViewEmployee>();
            Employees = new List<Employee>();
        }

        // Property

        public int Pos_No
        {
            get
            {
                return _posNo;
            }
            set
            {
                _posNo = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public virtual List<ViewEmployee> vwEmployees
        {
            get
            {
                return _vwEmployees;
            }
            set
            {
                _vwEmployees = value;
            }
        }

        public virtual List<Employee> Employees
        {
            get
            {
                return _employees;
            }
            set
            {
                _employees = value;
            }
        }
    }
}
