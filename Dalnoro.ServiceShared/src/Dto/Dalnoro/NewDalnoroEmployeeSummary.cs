/*
 * Plain data holder for one employee's summary with no behaviour of its own. It carries
 * identifiers, several forms of the name, the national ID, dates, gender and status flags.
 * Section, employment type, grade, position and group each have a numeric code paired with a title
 * string.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public partial class NewDalnoroEmployeeSummary
    {
        public long Emp_No { get; set; }

        public long Pers_No { get; set; }

        public string Name { get; set; }

        public string Family { get; set; }
        
        public string NameFamily { get; set; }

        public string FamilyName { get; set; }

        public string NationalId { get; set; }

        /// <summary>
        /// Dates are stored as integers rather than DateTime. End_Date is nullable, so an employee
        /// can have no end date.
        /// </summary>
        public int Emp_Date { get; set; }

        public int? End_Date { get; set; }

        public byte Gender { get; set; }

        public bool IsCut { get; set; }

        public short Is_Uniq { get; set; }

        public int Sec_No { get; set; }

        public string SectionTitle { get; set; }

        public int Emp_Type { get; set; }

        public string EmpTypeTitle { get; set; }

        public int Grade_No { get; set; }
        
        public string GradeTitle { get; set; }

        /// <summary>
        /// Position and group codes are nullable, unlike the section, type and grade codes, so
        /// these two may be absent.
        /// </summary>
        public int? Pos_No { get; set; }
        
        public string PositionTitle { get; set; }

        public short? Grp_No { get; set; }

        public string GroupTitle { get; set; }

        public int BranchCode { get; set; }

        public short Fix_Kar { get; set; }

        public bool Sys_Active { get; set; }
    }
}
