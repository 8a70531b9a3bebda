/*
 * Carries one workflow request as a flat record for data-contract serialization, with no logic of
 * its own. Every property is a plain auto-property marked DataMember, so every value set here is
 * written and read by the serializer; validation and meaning come from the code that fills and
 * reads it.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    /// <summary>
    /// With DataContract on the class, only members marked DataMember are serialized, so a new
    /// property added without that attribute would arrive at its default on the receiving side.
    /// </summary>
    [DataContract]
    public class DtoRequest
    {
        /// <summary>
        /// Non-nullable members such as this one read as 0 when the sender leaves them unset, which
        /// cannot be told apart from a real zero.
        /// </summary>
        [DataMember]
        public int RequestId { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public DateTime SubmittingDate { get; set; }
        [DataMember]
        public short Card_No { get; set; }
        /// <summary>
        /// StartDate always has a value, falling back to DateTime.MinValue, while EndDate below can
        /// be null to mean no value at all.
        /// </summary>
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public Nullable<DateTime> EndDate { get; set; }
        [DataMember]
        public Nullable<int> StartHour { get; set; }
        [DataMember]
        public Nullable<int> EndHour { get; set; }
        [DataMember]
        public Nullable<int> Duration { get; set; }
        [DataMember]
        public Nullable<int> SubmittedByEmployeeID { get; set; }
        [DataMember]
        public Nullable<bool> IsFinalApproved { get; set; }
        [DataMember]
        public Nullable<int> ApprovalByManagerEmp_No { get; set; }
        [DataMember]
        public Nullable<DateTime> ApprovalDate { get; set; }
        [DataMember]
        public Nullable<int> OperationsID { get; set; }
        /// <summary>
        /// String members may be null as well as empty, so readers should handle both cases.
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public int CurEmp_NO { get; set; }
        [DataMember]
        public string ManagerIdea { get; set; }
        [DataMember]
        public Nullable<short> AcceptCode { get; set; }
        [DataMember]
        public int CurSection { get; set; }
        [DataMember]
        public int MoveUpCnt { get; set; }
        [DataMember]
        public Nullable<int> Requested_Time { get; set; }
        [DataMember]
        public Nullable<bool> IsWardenCheck { get; set; }
        [DataMember]
        public Nullable<byte> RequestStatus { get; set; }
        [DataMember]
        public Nullable<byte> IOStatus { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public string Distination { get; set; }
        [DataMember]
        public Nullable<int> DeviceWent { get; set; }
        [DataMember]
        public Nullable<int> DeviceBack { get; set; }
        [DataMember]
        public Nullable<bool> LocationStatus { get; set; }
        /// <summary>
        /// Nullable numeric members such as this one distinguish a missing value (null) from an
        /// explicit 0.
        /// </summary>
        [DataMember]
        public Nullable<double> TransferCost { get; set; }
        [DataMember]
        public Nullable<Int16> IOTime { get; set; }
        [DataMember]
        public Nullable<Int16> Tolerance { get; set; }
        [DataMember]
        public int ActionId { get; set; }
        [DataMember]
        public bool IsFirstTimeShift { get; set; }
        [DataMember]
        public int PersianStartDate { get; set; }
        [DataMember]
        public string DutyTools { get; set; }
        [DataMember]
        public string DutyTamin { get; set; }
        [DataMember]
        public Nullable<int> TakerEmp_No { get; set; }
        [DataMember]
        public Nullable<bool> TakerIsApproved { get; set; }
        [DataMember]
        public Nullable<DateTime> TakerApprovedDate { get; set; }

        [DataMember]
        public Nullable<int> EzReasonId { get; set; }

        [DataMember]
        public Nullable<int> ApplicationId { get; set; }
        /// <summary>
        /// BranchCode is non-nullable, so an omitted value reads as 0.
        /// </summary>
        [DataMember]
        public int BranchCode { get; set; }
    }
}
