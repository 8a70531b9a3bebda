/*
 * Serializable DtoBase record of one person's identity, section, group, type, dates, grade and
 * position fields, each carried with both its number and its title text; only FullName stays out
 * of the contract.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
   [DataContract()]
    public class  DtoEmployeeReportInformation:DtoBase
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public string NationalId { get; set; } 

        /// <summary>
        /// Not serialized; rebuilt on each read by joining Name and Family with one space, so Name
        /// "X" and Family "Y" give "X Y", and a null part becomes empty, leaving a stray space.
        /// </summary>
        [IgnoreDataMember]
        public string FullName
        {
            get
            {
                return string.Format("{0} {1}", this.Name, this.Family); 
            }
        }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }

        /// <summary>
        /// Nullable, unlike Sec_No, so a record may carry no Grp_No; End_Date and Pos_No follow the
        /// same pattern.
        /// </summary>
        [DataMember]
        public short? Grp_No { get; set; }

        [DataMember]
        public string GroupTitle { get; set; }

        [DataMember]
        public int Emp_Type { get; set; }

        [DataMember]
        public string EmpTypeTitle { get; set; }

        /// <summary>
        /// Held as a plain int rather than a DateTime, so sender and receiver must agree on its
        /// encoding.
        /// </summary>
        [DataMember]
        public int Emp_Date { get; set; }

        [DataMember]
        public int? End_Date { get; set; }

        [DataMember]
        public bool IsCut { get; set; } 

        [DataMember]
        public short Is_Uniq { get; set; }

        [DataMember]
        public int Grade_No { get; set; }

        [DataMember]
        public string GradeTitlte { get; set; }

        [DataMember]
        public int? Pos_No { get; set; }

        [DataMember]
        public string PositionTitle { get; set; }
    }
}
