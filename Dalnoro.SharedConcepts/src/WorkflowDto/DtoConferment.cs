/*
 * Carries one record with two numbered people and their names, a section number and title, a
 * permit value, a date range, a deleted flag, an optional action id and a card type code. Every
 * property is a data member, so all of them are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoConferment
    {
        public DtoConferment()
        {
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int ManagerEmp_No { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public string EmployeeName { get; set; }

        [DataMember]
        public string EmployeeFamily { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public double PermitValue { get; set; }

        /// <summary>
        /// An unset DateTime keeps DateTime.MinValue, so a missing date serializes as that value
        /// rather than as an absent field.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        /// <summary>
        /// Nullable, so a missing action id serializes as null instead of zero.
        /// </summary>
        [DataMember]
        public int? ActionID { get; set; }

        [DataMember]
        public string Fdesc { get; set; }

        [DataMember]
        public short WF_CardType { get; set; }
    }
}
