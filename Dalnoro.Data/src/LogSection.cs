/*
 * Holds one logged change with no behaviour of its own. It records who made the change, in which
 * application, and when. A SearchDate is kept beside ChangeDate. The properties after the blank
 * line hold the values of the section row keyed by Sec_No.
 */
using Dalnoro.ServiceShared;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Dalnoro.Data
{
    public class LogSection : EntityBaseType 
    {
        public int Id { get;  set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get;  set; }
        public string Username { get;  set; }
        public string AdditionalInformation { get;  set; }
        public DateTime ChangeDate { get;  set; }
        public DateTime SearchDate { get; set; }
        public short ChangeType { get;  set; }

        public int Sec_No { get;  set; }
        public string Title { get;  set; }
        public string LocalTel { get;  set; }
        /// <summary>
        /// TFather, ManagerEmp_No and the other nullable links may be null. Non-nullable ints such
        /// as RadehId and WF_LimitOverTime read as 0 when unset.
        /// </summary>
        public int? TFather { get;  set; }
        public int BranchCode { get;  set; }
        public int? ManagerEmp_No { get;  set; }
        public int RadehId { get;  set; }
        public int? WF_SubstituteEmp_No { get;  set; }
        public bool? WF_SetManager { get;  set; }
        public bool? WF_SetConferment { get;  set; }
        public int WF_LimitOverTime { get;  set; }
        public int? WF_ParallelApproveEmp_No { get;  set; }
        public DateTime? WF_ParallelApproveStartDate { get;  set; }
        /// <summary>
        /// NonCorp and ShiftAccess default to false. WF_SetManager and WF_SetConferment can also be
        /// null.
        /// </summary>
        public bool NonCorp { get;  set; }
        public bool ShiftAccess { get;  set; }

    }

}
