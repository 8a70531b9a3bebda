/*
 * Employee summary record exchanged as a data contract and derived from DtoBase, like the other
 * DTOs here. It carries number fields such as Sec_No, Grade_No and Emp_Type next to separate
 * string title fields, and nothing in the class ties a number to its title.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoLogEmployeeSummaryInformation : DtoBase
    {
        [DataMember]
        public int Id { get; set; }


        /// <summary>
        /// Emp_No is an int while Pers_No is a long, so the two cannot be treated as one value.
        /// </summary>
        [DataMember] public int Emp_No { get; set; }

        [DataMember] public long Pers_No { get; set; }

        [DataMember] public string Name { get; set; }

        [DataMember] public string Family { get; set; }

        [DataMember] public string NationalId { get; set; }

        /// <summary>
        /// Dates are held as ints; Emp_Date is non-nullable and reads as 0 if never set, while
        /// End_Date and Pos_No may be null.
        /// </summary>
        [DataMember] public int Emp_Date { get; set; }

        [DataMember] public int? End_Date { get; set; }

        [DataMember] public int? Pos_No { get; set; }

        [DataMember] public int Sec_No { get; set; }

        [DataMember] public int Grade_No { get; set; }

        [DataMember] public int Emp_Type { get; set; }

        [DataMember] public bool IsCut { get; set; }

        [DataMember] public short Fix_Kar { get; set; }

        [DataMember] public short Is_Uniq { get; set; }

        [DataMember] public byte Gender { get; set; }

        /// <summary>
        /// NameFamily and FamilyName are not derived from Name and Family here, so the sender has
        /// to fill them.
        /// </summary>
        [DataMember] public string NameFamily { get; set; }

        [DataMember] public string FamilyName { get; set; }

        [DataMember] public string SectionTitle { get; set; }

        [DataMember] public string EmpTypeTitle { get; set; }

        [DataMember] public string GradeTitle { get; set; }

        [DataMember] public string PositionTitle { get; set; }

        [DataMember] public int BranchCode { get; set; }
        /// <summary>
        /// P10 and P11 are plain strings with no format enforced by this class.
        /// </summary>
        [DataMember] public string P10 { get; set; }
        [DataMember] public string P11 { get; set; }
    }
}
