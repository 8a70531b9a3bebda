/*
 * Holds a wider, behaviour-free employee record than the summary type: the same identifiers, codes
 * and titles plus contact details, birth date, notification flags, five optional group numbers
 * with value strings, and device user settings. Every property is an independent auto-property, so
 * no field is derived from or validated against another.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeWithTitle
    {
        public long Emp_No { get; set; }

        public long Pers_No { get; set; }

        public string Name { get; set; }

        public string Family { get; set; }

        public string NationalId { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public string Tel { get; set; }

        public int Emp_Date { get; set; }

        public int? End_Date { get; set; }

        public int? Birth_Date { get; set; }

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

        public string Cut_Reason { get; set; }

        public short InformWay { get; set; }

        public bool InformGh { get; set; }

        public bool InformMorMam { get; set; }

        public bool InformIO { get; set; }

        public bool Sys_Active { get; set; }

        public bool Is_Janbaz { get; set; }

        /// <summary>
        /// Each of the five group numbers is nullable and sits beside its own SpecialGroupNValue
        /// string; nothing ties a null number to an empty value.
        /// </summary>
        public int? Grp1_No { get; set; }

        public int? Grp2_No { get; set; }

        public int? Grp3_No { get; set; }

        public int? Grp4_No { get; set; }

        public int? Grp5_No { get; set; }

        public string SpecialGroup1Value { get; set; }

        public string SpecialGroup2Value { get; set; }

        public string SpecialGroup3Value { get; set; }

        public string SpecialGroup4Value { get; set; }

        public string SpecialGroup5Value { get; set; }

        public string UserDevicePassword { get; set; }

        public short UserDevicePrivilage { get; set; }

        public bool UserDeviceEnabled { get; set; }

        public int UserDeviceAuth { get; set; }

        /// <summary>
        /// Nullable, so a missing card id stays distinct from 0.
        /// </summary>
        public long? UserDeviceCardId { get; set; }

        /// <summary>
        /// Set separately from Name and Family; assigning those two does not update either combined
        /// string, so callers must fill all four.
        /// </summary>
        public string NameFamily { get; set; }

        public string FamilyName { get; set; }

        public int BranchCode { get; set; }
    }
}
