/*
 * Extends DtoMobileRequest with employee numbers, names, titles, section and device strings
 * describing one request; it holds no logic.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoRequestInfo : DtoMobileRequest
    {
        public int Emp_No { get; set; }
        public short Card_No { get; set; }
        public int CurEmp_No { get; set; }
        public string FullName { get; set; }
        public string Title { get; set; }
        public int ParallelApproveEmpNo { get; set; }
        public int ParallelSectionEmpNo { get; set; }
        public int SpecialKartabl { get; set; }
        public int SubstituteEmpNo { get; set; }
        public string Postion { get; set; }
        /// <summary>
        /// SubmittedDate is nullable, so consumers must handle the case where it has no value,
        /// unlike the other fields here.
        /// </summary>
        public DateTime? SubmittedDate { get; set; }
        public string ApprovalManager { get; set; }
        public string Section { get; set; }
        public string DeviceBackStr { get; set; }
        public string DeviceWentStr { get; set; }
    }
}
