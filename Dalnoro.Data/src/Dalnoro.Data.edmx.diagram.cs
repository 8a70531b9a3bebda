/*
 * Holds one employee's summary as settable properties on top of EntityBaseType, with no logic of
 * its own, so values are only stored and read back.
 */
namespace Dalnoro.Data
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;
    using System.Xml.Serialization;

    public class WorkflowEmployeeSummaryInformation : EntityBaseType
    {
        /// <summary>
        /// The empty constructor lets an instance be created without arguments and then filled
        /// through the setters.
        /// </summary>
        public WorkflowEmployeeSummaryInformation()
        {
        }
    
        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// NameFamily and FamilyName are not derived from Name and Family here, so each keeps
        /// whatever was last set, even if the two disagree.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public string NationalId { get; set; }
        public int Emp_Date { get; set; }
        /// <summary>
        /// Of the numeric properties, only End_Date, Pos_No and WF_SpecialKartabl are nullable, so
        /// readers must handle null there; the others default to zero.
        /// </summary>
        public Nullable<int> End_Date { get; set; }
        public byte Gender { get; set; }
        public bool IsCut { get; set; }
        public bool Sys_Active { get; set; }
        public short Is_Uniq { get; set; }
        public int Sec_No { get; set; }
        public short Fix_Kar { get; set; }
        public string Email { get; set; }
        public string Tel { get; set; }
        public string MobileNumber { get; set; }
        public string SectionTitle { get; set; }
        public int Emp_Type { get; set; }
        public string EmpTypeTitle { get; set; }
        public int Grade_No { get; set; }
        public string GradeTitle { get; set; }
        public Nullable<int> Pos_No { get; set; }
        public string PositionTitle { get; set; }
        public int BranchCode { get; set; }
        public Nullable<int> WF_SpecialKartabl { get; set; }
    }
}
