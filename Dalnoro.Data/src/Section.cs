/*
 * Describes one record of the "Sections" table: its numbers, title, contact details, branch and
 * workflow settings, plus links to the parent section, child sections, branch, employees and
 * gates. Only the constructor has logic, and it prepares the collection links so they can be
 * filled at once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Dalnoro.Common;

namespace Dalnoro.Data
{
    /// <summary>
    /// SectionInf
    /// </summary>
    public class Section : EntityBaseType
    {
        public const string TableName = "Sections";

        #region Constructor Method

        public Section()
        {
            // Each list starts empty, so a new section can take children, employees and gates
            // without a null check; single links such as ParentSection start null.
            ChildSections = new List<Section>();
            ViewEmployees = new List<ViewEmployee>();
            Employees = new List<Employee>();
            Gates = new List<Gate>();
        }

        #endregion

        #region Properties
        public int Sec_No { get; set; }

        public string Title { get; set; }

        public string LocalTel { get; set; }

        /// <summary>
        /// Nullable, so a section may be stored with no parent number.
        /// </summary>
        public int? TFather { get; set; }

        public int BranchCode { get; set; }

        public int? ManagerEmp_No { get; set; }

        public int RadehId { get; set; }

        public int? WF_SubstituteEmp_No { get; set; }

        public bool? WF_SetManager { get; set; }

        public bool? WF_SetConferment { get; set; }


        /// <summary>
        /// Unlike the nullable workflow fields, this one is never null and is 0 when unset.
        /// </summary>
        public int WF_LimitOverTime { get; set; }


        public int? WF_ParallelApproveEmp_No { get; set; }


        public DateTime? WF_ParallelApproveStartDate { get; set; }

        /// <summary>
        /// Not nullable, so it is false unless set.
        /// </summary>
        public bool ShiftAccess { get; set; }

        public string CSec_No { get; set; }

        public string Address { get; set; }

        #endregion

        #region Navigation Properties

        public virtual List<Section> ChildSections { get; set; }
        public virtual Section ParentSection { get; set; }
        public virtual Branch Branch { get; set; }
        public virtual List<ViewEmployee> ViewEmployees { get; set; }
        public virtual ViewEmployee ViewEmployeeManager { get; set; }
        public virtual ViewEmployee ViewEmployeeWF_Substitute { get; set; }
        public virtual Radeh Radeh { get; set; }
        public virtual List<Employee> Employees { get; set; }
        public virtual Employee EmployeeWF_Substitude { get; set; }
        public virtual Employee ManagerEmployee { get; set; }
        public virtual List<Gate> Gates { get; set; }

        #endregion
    }
}
