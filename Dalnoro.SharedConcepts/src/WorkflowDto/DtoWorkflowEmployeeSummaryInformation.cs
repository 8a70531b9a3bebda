/*
 * Holds a summary of one employee for workflow use as a DataContract type. Every stored property
 * is a DataMember. The one computed property is left out of serialization and is rebuilt on the
 * receiving side from the members that do travel. Beyond that concatenation the class has no
 * behaviour, so callers fill the properties directly.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoWorkflowEmployeeSummaryInformation
    {

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        /// <summary>
        /// Set independently of Name and Family, and nothing here keeps the three in step. Only
        /// this member feeds EmpNoAndFullName.
        /// </summary>
        [DataMember]
        public string NameFamily { get; set; }

        [DataMember]
        public string FamilyName { get; set; }

        /// <summary>
        /// Marked IgnoreDataMember because it is derived and has no setter. The serializer skips
        /// it, so anything reading the serialized form will not see this value.
        /// </summary>
        [IgnoreDataMember]
        public string EmpNoAndFullName
        {
            get
            {
                // For example, Emp_No 42 with NameFamily "A B" gives "42 A B". A null NameFamily
                // still yields "42 " because string concatenation treats null as empty.
                return Emp_No.ToString() + " " + NameFamily;
            }
        }

        [DataMember]
        public string NationalId { get; set; }

        [DataMember]
        public string Tel { get; set; }

        [DataMember]
        public string MobileNumber { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public int Emp_Date { get; set; }

        [DataMember]
        public int? End_Date { get; set; }

        [DataMember]
        public int MaxHolidOver { get; set; }

        [DataMember]
        public int MaxDayOver { get; set; }

        [DataMember]
        public int? WF_SpecialKartabl { get; set; }

        [DataMember]
        public byte Gender { get; set; }

        [DataMember]
        public bool IsCut { get; set; }

        [DataMember]
        public bool Sys_Active { get; set; }

        [DataMember]
        public short Is_Uniq { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public short Fix_Kar { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }

        [DataMember]
        public int Emp_Type { get; set; }

        [DataMember]
        public string EmpTypeTitle { get; set; }

        [DataMember]
        public int Grade_No { get; set; }

        [DataMember]
        public string GradeTitle { get; set; }

        [DataMember]
        public int? Pos_No { get; set; }

        [DataMember]
        public string PositionTitle { get; set; }

        [DataMember]
        public short? Grp_No { get; set; }

        [DataMember]
        public string GroupTitle { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool HasPersonnelPhoto { get; set; }

        [DataMember]
        public bool HasTemplate { get; set; }

        [DataMember]
        public long? UserDeviceCardId { get; set; }
    }
}
