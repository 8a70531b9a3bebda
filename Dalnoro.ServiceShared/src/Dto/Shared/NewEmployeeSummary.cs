/*
 * Holds a flat, behaviour-free set of employee fields: identifiers, name parts, integer dates and
 * numeric codes, each code next to a separately set title string that nothing here derives or
 * checks.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeSummary
    {
        public long Emp_No { get; set; }

        public long Pers_No { get; set; }

        public string Name { get; set; }

        public string Family { get; set; }

        public string NationalId { get; set; }

        public int Emp_Date { get; set; }

        /// <summary>
        /// Nullable, so a missing end date stays distinct from 0, which is what an unset Emp_Date
        /// reads as.
        /// </summary>
        public int? End_Date { get; set; }

        public int? Pos_No { get; set; }

        public string PositionTitle { get; set; }

        public int Sec_No { get; set; }

        public string SectionTitle { get; set; }

        public int Grade_No { get; set; }

        public string GradeTitle { get; set; }

        public int Emp_Type { get; set; }

        public string EmpTypeTitle { get; set; }

        public byte Gender { get; set; }

        public bool IsCut { get; set; }

        public bool Sys_Active { get; set; }

        public string NameFamily { get; set; }

        public string FamilyName { get; set; }

        public int BranchCode { get; set; }
    }
}
