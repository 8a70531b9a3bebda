/*
 * Carries one request record between the mobile client and the server, with its approval and
 * review state. Most members are plain settable values; PersianEndDate and DurationStr are
 * computed on each read. DurationStr hands StartDate, StartTime, EndTime, EndDate, CardNo, IsDay,
 * EmpNo and CurSection to the inherited CreateLeaveDuration, so those must be set before it is
 * read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DtoMobile;
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileRequestResponse : BaseCls
    {
        public int RequestId{get; set;}
        /// <summary>
        /// ActionId, CardNo, EmpNo and StartDate carry Required, so DataAnnotations validation
        /// checks them.
        /// </summary>
        [Required]
        public DalnoroDefinitions.WF.ActionEnum ActionId { get; set; }
        [Required]
        public short CardNo { get; set; }
        public bool IsDay{get; set; }
        public string  CardTitle{ get; set; }
        [Required]
        public int EmpNo{get; set; }
        public int WF_SubstituteEmp_No;
        public string Name { get; set; }
        public string Family{get; set; }
        public int WF_SpecialKartabl;
#region "درخواست"
        public DateTime SubmittingDate{get; set; }
        [Required]
        public DateTime StartDate { get; set; }
        public int PersianStartDate{get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Null when EndDate has no value, otherwise GetPersianDatePart4NullOut applied to EndDate;
        /// it has no setter.
        /// </summary>
        public int? PersianEndDate { get { DateTime? t = EndDate; int? d = null; if (!t.HasValue) { return d; } else { t = EndDate; return t.Value.GetPersianDatePart4NullOut(); } } }

        public int? StartTime { get; set; }
        public string StartTimeStr { get; set; }
        public int? EndTime { get; set; }
        public int Duration { get; set; }
        public string DurationStr
        {
            // Reading this property has a side effect: StartTimeStr goes to the helper by ref and
            // whatever comes back is written into StartTimeStr.
            get
            {
                string r = StartTimeStr;
                string m, t, e;
                // m starts as the start time in text form, t as empty and e as the end time text;
                // the helper may replace any of them, but only m is returned.
                int s = this.GetStartTime();
                m = s.ToString();
                t = string.Empty;
                e = this.GetEndTimeStr();
                CreateLeaveDuration(false, EmpNo, CurSection, StartDate, ref r, Convert.ToString(StartTime), (object)EndTime, ref m, ref t, ref e, CardNo, IsDay, EndDate, "", "");
                StartTimeStr = r;
                return m;
                }
        }
        public bool? IsFinalApproved{get; set; }
        public DalnoroDefinitions.WF.AcceptCodeEnum AcceptCode{get; set; }
        public string Description{get; set; }
        public bool IsFirstTimeShift{get; set; }
        public int ManagerEmp_No{get; set; }
        public string ManagerName { get; set; }
        public string ManagerFamily{get; set; }
        public string Source { get; set; }
        public string Distination { get; set; }
        public short? DeviceWent{get; set; }
        public string DeviceWentTitle { get; set; }
        public short? DeviceBack{get; set; }
        public string DeviceBackTitle { get; set; }
        public bool? LocationStatus{get; set; }
        public double? TransferCost { get; set; }
        //for mission
        public string MissionTools { get; set; }
        public string MissionTamin{get; set; }
        public int? EZReasonId { get; set; }
        public string EZReasonTitle { get; set; }
        public int? TakerEmpNo { get; set; }
        public string TakerName{get; set; }
        public string TakerFamily { get; set; }
#endregion
        public AccessToApprove AccessToApprove { get; set; }
        /// <summary>
        /// Also passed to CreateLeaveDuration when DurationStr is read, so set it before reading
        /// that property.
        /// </summary>
        public int CurSection { get; set; }
        public int WF_CardType { get; set; }
        public string ReviewDescription { get; set; }
        public bool ReviewShowToPersonal { get; set; }
        public DateTime ReviewDate { get; set; }
        public int ApplicationId { get; set; }
        public int? MamCntr1 { get; set; }
        public int? MamCntr2 { get; set; }
    }
}
