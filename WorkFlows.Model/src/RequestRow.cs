using System;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;


namespace WorkFlows.Model
{
    /// <summary>
    /// Represents a Request row belongs to WF_Request table.
    /// An indication of an employee request.
    /// </summary>
    [Serializable]
    public class RequestRow: BaseCls
    {
        public RequestRow() { }

        /// <summary>
        /// Builds the row from a DataRow. A null row leaves every property at its default value.
        /// </summary>
        public RequestRow(DataRow requestInfo)
        {
            if (requestInfo == null) return;
            // The fields from RequestId through TakerEmpNo are read without a try/catch, so a
            // missing column or a failed conversion there throws out of the constructor. Most of
            // the fields after them are wrapped in try/catch and fall back to a default value
            // instead.
            RequestId = CastInt(requestInfo["RequestId"]);
            EmpNo = CastInt(requestInfo["EMP_NO"]);
            SubmittedDate = CastDateTimeNullable(requestInfo["SubmittingDate"]);
            CardNo = CastShort(requestInfo["Card_No"]);
            try
            {
                // If StartDate is missing, DBNull, or not convertible, it falls back to the
                // current local time instead of failing. A row with a bad start date therefore
                // looks as if it starts now.
                StartDate = Convert.ToDateTime(requestInfo["StartDate"]);
            }
            catch
            {
                StartDate = DateTime.Now;
            }
           
            try
            {
                // EndDate becomes null when the column is absent or the cast fails.
                EndDate = CastDateTimeNullable(requestInfo["EndDate"]);
            }
            catch
            {
                EndDate = null;
            }
            // Hours are read by stripping colons from the column text, so "08:30" becomes 830 and
            // "00:00" becomes 0; this relies on CastInt parsing the resulting digits.
            StartHour = CastInt(requestInfo["StartHour"].ToString().Replace(":", ""));
            EndHour = CastInt(requestInfo["EndHour"].ToString().Replace(":", ""));
            Duration = Convert.ToString(requestInfo["Duration"]);
            SubmittedByEmployeeId = CastDouble(requestInfo["SubmittedByEmployeeID"]);
            IsFinalApproved = CastBoolNullable(requestInfo["IsFinalApproved"]);
            ApprovalByManagerEmpNo = CastDouble(requestInfo["ApprovalByManagerEmp_No"]);
            ApprovalDate = CastDateTimeNullable(requestInfo["ApprovalDate"]);
            OperationsId = CastInt(requestInfo["OperationsID"]);
            Description = Convert.ToString(requestInfo["DESCRIPTION"]);
            CurSection = CastInt(requestInfo["CurSection"]);
            CurEmpNo = CastInt(requestInfo["CurEmp_NO"]);
            AcceptCode = CastInt(requestInfo["AcceptCode"]);
            TakerEmpNo = CastInt(requestInfo["TakerEmp_No"]);
            try
            {
                SectionParallelApproveEmp_No = CastInt(requestInfo["WF_ParallelApproveEmp_No"]);
            }
            catch
            {
                SectionParallelApproveEmp_No = 0;
            }

            try
            {
                SpecialKartabl = CastInt(requestInfo["SpecialKartabl"]);
            }
            catch
            {
                SpecialKartabl = 0;
            }
            try
            {
                SubstituteEmpNo = CastInt(requestInfo["SubstituteEmp_No"]);
            }
            catch
            {
                SubstituteEmpNo = 0;
            }
            try
            {
                // A missing or invalid IOStatus or RequestStatus becomes the enum value 0.
                IoStatus= (IoStatusEnum)CastInt(requestInfo["IOStatus"]);
            }
            catch
            {
                IoStatus = 0;
            }
            try
            {
                Status = (StatusEnum)CastInt(requestInfo["RequestStatus"]);
            }
            catch
            {
                Status = 0;
            }
            try
            {
                TransferCost = CastDouble(requestInfo["TransferCost"]);
            }
            catch
            {
                TransferCost = 0;
            }
            try
            {
                DeviceBackStr = requestInfo["DeviceBackStr"].ToString();
            }
            catch
            {
                DeviceBackStr = String.Empty;
            }
            try
            {
                DeviceWentStr = requestInfo["DeviceWentStr"].ToString();
            }
            catch
            {
                DeviceWentStr = String.Empty;
            }
            try
            {
                Section = Convert.ToString(requestInfo["Section"]);
            }
            catch
            {
                Section = string.Empty;
            }
            try
            {
                ManagerName = Convert.ToString(requestInfo["ManagerName"]);
            }
            catch
            {
                ManagerName = String.Empty;
            }
            try
            {
                TakerName = Convert.ToString(requestInfo["TakerName"]);
            }
            catch
            {
                TakerName = String.Empty;
            }
            try
            {
                ApprovalManager = Convert.ToString(requestInfo["ApprovalManager"]);
            }
            catch
            {
                ApprovalManager = String.Empty;
            }
            try
            {
                Postion = Convert.ToString(requestInfo["postion"]);
            }
            catch
            {
                Postion = String.Empty;
            }
            try
            {
                Source = requestInfo["Source"].ToString();
            }
            catch
            {
                Source = String.Empty;

            }
            try
            {
                Distination = requestInfo["Distination"].ToString();
            }
            catch
            {
                Distination = String.Empty;
            }
            try
            {
                DeviceBack = CastShort(requestInfo["DeviceBack"]);
            }
            catch
            {
                DeviceBack = 0;
            }
            try
            {
                LocationStatus = CastBool(requestInfo["LocationStatus"]);
            }
            catch
            {
                LocationStatus = false;
            }
            try
            {
                DeviceWent = CastShort(requestInfo["DeviceWent"]);
            }
            catch
            {
                DeviceWent = 0;
            }
            try
            {
                MoveUpCnt = CastInt(requestInfo["MoveUpCnt"]);
            }
            catch
            {
                MoveUpCnt = 0;
            }
            try
            {
                IsDay = CastBool(requestInfo["IsDay"]);
            }
            catch
            {
                IsDay = false;
            }
            try
            {
                CardType = CastShort(requestInfo["CARD_TYPE"]);
            }
            catch
            {
                CardType = 0;
            }
            try
            {
                FullName = requestInfo["FullName"].ToString();
            }
            catch
            {
                FullName = string.Empty;
            }
            // The title comes from cardTitle if that column exists; otherwise it is read from
            // TITLE, and if both are missing it is empty.
            try
            {
                Title = requestInfo["cardTitle"].ToString();
            }
            catch
            {
                try
                {
                    Title = requestInfo["TITLE"].ToString();
                }
                catch
                {
                    Title = string.Empty;
                }
            }
            try
            {
                WfCardType = CastInt(requestInfo["WF_CardType"]);
            }
            catch
            {
                WfCardType = 0;
            }

            try
            {
                IsFirstTimeShift = CastBool(requestInfo["IsFirstTimeShift"]);
            }
            catch
            {
                IsFirstTimeShift = false;
            }

            try
            {
                ActionId = CastInt(requestInfo["ActionId"]);
            }
            catch
            {
                ActionId = 0;
            }
            try
            {
                Email = requestInfo["Email"].ToString();
            }
            catch
            {
                Email = String.Empty;
            }
            try
            {
                Gender = CastShort(requestInfo["Gender"]);
            }
            catch
            {
                Gender = 0;
            }
            try
            {
                DutyTools = requestInfo["DutyTools"].ToString();
            }
            catch
            {
                DutyTools = String.Empty;
            }
            try
            {
                DutyTamin = requestInfo["DutyTamin"].ToString();
            }
            catch
            {
                DutyTamin = String.Empty;
            }
            try
            {
                EZReasonId = CastInt(requestInfo["EZReasonId"]);
            }
            catch
            {
                EZReasonId = 0;
            }
            try
            {
                ReserveText1 = requestInfo["ReserveText1"].ToString();
            }
            catch
            {
                ReserveText1 = String.Empty;
            }
            try
            {
                MamCntr1 = CastInt(requestInfo["MamCntr1"]);
            }
            catch
            {
                MamCntr1 = 0;
            }
            try
            {
                MamCntr2 = CastInt(requestInfo["MamCntr2"]);
            }
            catch
            {
                MamCntr2 = 0;
            }
        }
        public int TakerEmpNo { get; set; }
        /// <summary>
        /// Get-only, so it can only be set inside the constructor; it falls back to 0 when the
        /// WF_ParallelApproveEmp_No column is missing.
        /// </summary>
        public int SectionParallelApproveEmp_No { get; }
        public string TakerName { get; set; }
        public int SpecialKartabl { get; set; }
        public int RequestId { get; set; }
        public short CardType { get; set; }
        public string Postion { get; set; }

        /// <summary>
        /// EmpNo is an int here, while ApprovalByManagerEmpNo and SubmittedByEmployeeId are
        /// doubles; values from these fields need a conversion before they can be compared.
        /// </summary>
        public int EmpNo { get; set; }

        public DateTime? SubmittedDate { get; set; }

        public short CardNo { get; set; }

        /// <summary>
        /// The start date (MiladyDate in EmpDayInfo table) of the request
        /// Note that in case of short time (time less than one day, the StartDate and EndDate will have 
        /// the same date, in case of multiple days request, the start and end date wil be different.
        /// </summary>
        public DateTime StartDate { get; set; }
        
        /// <summary>
        /// EndTime of the request (MiladyDate in EmpDayInfo table). Note that in case of short time (time less than one day, the StartDate and EndDate will have 
        /// the same date, in case of multiple days request, the start and end date wil be different.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The time of the start of the request (the Timek in EmpDayInfo table). Note that 0 is a valid time which represents 12 midnights 
        /// </summary>
        public int StartHour { get; set; }
        /// <summary>
        /// The time  of the end of the request (the Timek in EmpDayInfo table). Note that 0 is a valid time which represents 12 midnights 
        /// </summary>
        public int EndHour { get; set; }


        /// <summary>
        /// Duration of the request
        /// </summary>
        public string Duration { get; set; }

        ///<summary>
        /// The id of the emplyee which has submitted the request (It might be different then EmpNo)
        ///</summary>
        public double SubmittedByEmployeeId { get; set; }
        
        /// <summary>
        /// Indicator that the request is final approved or not
        /// </summary>
        public bool? IsFinalApproved { get; set; }

        /// <summary>
        /// The empNo of the manager which approved the request or reject it. It may be zero (when noone approved of rejected the request
        /// </summary>
        public double ApprovalByManagerEmpNo { get; set; }
 
        /// <summary>
        /// The date of the approval or rejection of the request
        /// </summary>
        public DateTime? ApprovalDate { get; set; }

        /// <summary>
        /// The operation id of the request operation. In operation table there are ids for each kind of operation available for the employee.
        /// </summary>
        public int OperationsId { get; set; }

        /// <summary>
        /// Description about the content of the request. 
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The current section id of the request
        /// </summary>
        public int CurSection { get; set; }

        /// <summary>
        /// The io flag of the request (if it is an input or an output)
        /// </summary>
        public IoStatusEnum IoStatus { get; set; }

        /// <summary>
        /// The status of the request operation (Confirmed, Rejected, Cancelled or nothing)
        /// Possible values of this field are those in the StatusEnum enum
        /// </summary>
        public StatusEnum Status { get; set; }

        /// <summary>
        /// The title of the request. It is used for sent mail.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Number of the vehicle which has been used for going
        /// </summary>
        public short DeviceWent { get; set; }

        /// <summary>
        /// The text of the vehicle which has been used for going
        /// </summary>
        public string DeviceWentStr { get; set; }

        /// <summary>
        /// the indicator that source and destination are the same or not
        /// </summary>
        public bool LocationStatus { get; set; }

        /// <summary>
        /// Number of the vehicle which has been used for returning
        /// </summary>
        public short DeviceBack { get; set; }

        /// <summary>
        /// The text of the vehicle which has been used for returning
        /// </summary>
        public string DeviceBackStr { get; set; }

        /// <summary>
        /// The destination of the request operation
        /// </summary>
        public string Distination { get; set; }

        /// <summary>
        /// The source of the request operation
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// FullName of the employee which the request belongs to
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// The identifier that the request is in the morning or the evening
        /// </summary>
        public bool IsDay { get; set; }

        /// <summary>
        /// The current EmpNo of the person which the request sent to him/her to view it
        /// </summary>
        public int CurEmpNo { get; set; }

        /// <summary>
        /// The value of the request which indicates if it is accepted or not or is in the process of acceptation
        /// </summary>
        public int AcceptCode { get; set; }

        /// <summary>
        /// indicator of the number of steps the request has been moved upper (or has been rejected) by the person on whom the request has been sent
        /// </summary>
        public int MoveUpCnt { get; set; }

        /// <summary>
        /// The name and the family of the authorized manager of the section which is related to the request
        /// </summary>
        public string ManagerName { get; set; }

        /// <summary>
        /// The name of the current section which the request is in
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// The name and the family of the top boss of factory who has approved the request
        /// </summary>
        public string ApprovalManager { get; set; }

        /// <summary>
        /// The amount of costs if the requst is an streetcar request
        /// </summary>
        public double TransferCost { get; set; }

        /// <summary>
        ///  The flag indicating that the request it the first one submitted within the corresponding shift
        /// </summary>
        public bool IsFirstTimeShift { get; set; }

        /// <summary>
        /// The id of the action in WF_Actions table (this is the id of the row which has been bound to this request
        /// when submitting).
        /// </summary>
        public int ActionId { get; set; }

        /// <summary>
        /// The email of the employee
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The gender of the employre
        /// </summary>
        public short Gender { get; set; }

        public int SubstituteEmpNo { get; set; }
        public int WfCardType { get; set; }
        public string DutyTools { get; set; }
        public string DutyTamin { get; set; }
        public int EZReasonId { get; set; }
        public string ReserveText1 { get; set; }
        public int MamCntr1 { get; set; }
        public int MamCntr2 { get; set; }
    }
}
