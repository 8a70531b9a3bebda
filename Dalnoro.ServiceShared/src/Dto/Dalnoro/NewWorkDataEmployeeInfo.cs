namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Inherits the base employee fields from NewDalnoroEmployee, so changes to that base class
    /// change what this carrier exchanges.
    /// </summary>
    public class NewWorkDataEmployeeInfo : NewDalnoroEmployee
    {
        public int BranchCode { get; set; }
        public int JobExperienceGTime { get; set; }
        public NewHospitalProductivity HospitalProductivity { get; set; }
        
    }
    public class NewWorkDataEmployeeOtherInfo
    {
        /// <summary>
        /// Emp_No is a long here, wider than the int codes elsewhere.
        /// </summary>
        public long Emp_No { get; set; }
        public string GradeTitle { get; set; }
        public string PositionTitle { get; set; }
        public string SectionTitle { get; set; }
        public string EmpTypeTitle { get; set; }
        /// <summary>
        /// NameFamily and FamilyName are separate fields, and nothing here keeps them in step.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }



    }
}
