using System;

namespace WorkFlows.Model
{
    /// <summary>
    /// The parts of a request that decide whether a manager may approve it: who asked, for which card,
    /// when and how long, and which manager holds it now.
    /// </summary>
    public class RequestRowForAccept : BaseRow
    {
        public RequestRowForAccept()
        {
        }

        public RequestRowForAccept(RequestRow request)
        {
            RequestId = request.RequestId;
            EmpNo = request.EmpNo;
            CardNo = request.CardNo;
            StartDate = request.StartDate;
            EndDate = request.EndDate;
            StartHour = request.StartHour;
            EndHour = request.EndHour;
            Duration = request.Duration;
            DurationInt = ToMinutes(request.Duration);
            IsDay = request.IsDay;
            IsFinalApproved = request.IsFinalApproved;
            CurSection = request.CurSection;
            ManagerEmpNo = request.CurEmpNo;
            AcceptCode = request.AcceptCode;
            ActionId = request.ActionId;
            SpecialKartabl = request.SpecialKartabl;
            SubstituteEmpNo = request.SubstituteEmpNo;
            WfCardType = request.WfCardType;
            DutyTools = request.DutyTools;
            DutyTamin = request.DutyTamin;
        }

        public int RequestId { get; set; }
        public int EmpNo { get; set; }
        public short CardNo { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>HHmm.</summary>
        public int StartHour { get; set; }
        /// <summary>HHmm.</summary>
        public int EndHour { get; set; }
        /// <summary>HHmm as text.</summary>
        public string Duration { get; set; }
        /// <summary>The duration in minutes.</summary>
        public int DurationInt { get; set; }
        public bool IsDay { get; set; }
        public bool? IsFinalApproved { get; set; }
        public int CurSection { get; set; }
        /// <summary>The manager the request waits on.</summary>
        public int ManagerEmpNo { get; set; }
        public int AcceptCode { get; set; }
        public int ActionId { get; set; }
        public int SpecialKartabl { get; set; }
        public int SubstituteEmpNo { get; set; }
        public int WfCardType { get; set; }
        public string DutyTools { get; set; }
        public string DutyTamin { get; set; }

        /// <summary>An HHmm duration ("130" for 1:30) in minutes; anything else counts as 0.</summary>
        private static int ToMinutes(string duration)
        {
            int hhmm;
            return int.TryParse(duration, out hhmm) ? hhmm / 100 * 60 + hhmm % 100 : 0;
        }
    }
}
